/*
 * The rows of the local estimate layer as the grid sees them (IVM_Item0): a section, a line of a
 * section, a total, and the layer itself. Each stands over one row of the layer's work
 * (LocalEstimateLayer) and is what the marks hold for it; marking goes through 019's commands. The
 * grid's other views of a row (act, letter R, SUA, resources, coefficients and indexes, brushes,
 * images) are not kept: those members are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using ArosCore.Classes;
using ArosCore.Classes.Acts.Interfaces;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using CaltabexCommonWpf.BaseViewModel;
using ElneRa;
using ElneRa.Interfaces;
using IxleDor;
using IxleDor.Commands;
using MellaTix.DataProvider;

namespace BelsaTia.ViewModel
{
    public abstract class VmLayerItem : SimpleVM, IVM_Item0
    {
        protected VmLayerItem(VmLayer layer, VmLayerSection section, IEstimateRecord model, EnumItemType type, int markType)
        {
            Layer = layer ?? (VmLayer)this;
            Section = section;
            Model = model;
            Type = type;
            MarkType = markType;
            MarkUnMarkCommand = new MarkUnMarkCommand(this);
            MarkShiftCommand = new MarkShiftCommand(this);
            // Shift and a click on the row marks the range from the current row to it.
            RowInputBindings.Add(new MouseBinding(MarkShiftCommand, new MouseGesture(MouseAction.LeftClick, ModifierKeys.Shift)));
        }

        public ICommand MarkUnMarkCommand { get; private set; }

        public ICommand MarkShiftCommand { get; private set; }

        public IVM_Layer Layer { get; private set; }

        public IVM_Section Section { get; private set; }

        public IVM_Section RootSection
        {
            get { return Section ?? this as IVM_Section; }
        }

        public IEstimateRecord Model { get; private set; }

        public EnumItemType Type { get; private set; }

        public int MarkType { get; private set; }

        public abstract string DisplayName { get; }

        /// <summary>
        /// The place of the row among its section's lines (a section's among the sections), from 1.
        /// </summary>
        public int Npp
        {
            get { return (Section != null ? Section.Lines.IndexOf(this) : Layer.Items.IndexOf(this as IVM_Section)) + 1; }
        }

        public string DisplayNpp
        {
            get { return Npp > 0 ? Npp.ToString() : ""; }
        }

        /// <summary>
        /// The cells of the grid's main view that the row has (013's DgBasicAndIndexNames): its
        /// number and name; a line adds its quantity.
        /// </summary>
        public VmDisplayText DG_DisplayNpp => new VmDisplayText(DisplayNpp);

        public VmDisplayText DG_DisplayName => new VmDisplayText(DisplayName);

        public Guid Id
        {
            get { return Model.Id; }
        }

        public Guid VirtualId
        {
            get { return Model.Id; }
        }

        public bool IsMarked
        {
            get { return Layer.MarkedCollection.IsMarked(this); }
            set
            {
                if (value)
                    Layer.MarkedCollection.Mark(this);
                else
                    Layer.MarkedCollection.UnMark(this);
            }
        }

        public bool Visible { get; set; } = true;
        public bool VisibleCoefficientsAndIndexes { get; set; }
        public bool VisibleRecources { get; set; }
        public bool VisibleNrSpZu { get; set; }
        public bool VisibleInAct => false;
        public bool IsActRecord => false;
        public IEstimateActRecord ActModel { get; set; }
        public IEstimateRecord ActOrModel => Model;
        public ImageSource ShowHideNrSpZuImage => null;
        public ICommand ShowHideNrSpZu => null;
        public ImageSource ShowHideResourceImage => null;
        public ICommand ShowHideResources => null;
        public ImageSource ShowHideIndexesAndCoefficientsImage => null;
        public ICommand ShowHideIndexesAndCoefficients => null;
        public bool CanDelete => Type == EnumItemType.Section || Type == EnumItemType.Resource;
        public bool IsFixed => false;
        public IVmBasicAndIndexesDgProperties BasicAndIndexesDgProperties => null;
        public IVmSuaDgProperties SuaDgProperties => null;
        public IVmResourceDgProperties ResourceDgProperties => null;
        public IVmLetterRDgProperties LetterRDgProperties => null;
        public IVmElectroDgProperties ElectroDgProperties => null;
        public IVmActDgProperties ActDgProperties => null;
        public Brush DG_RowBackgroundBrush => null;
        public string DG_RowFontFamily => null;
        public Brush DG_RowForegroundBrush => null;
        public bool DG_Visible => Visible;
        public bool DG_IsSelectedRow { get; set; }
        public ICollection<InputBinding> CellInputBindings { get; } = new List<InputBinding>();
        public ICollection<InputBinding> RowInputBindings { get; } = new List<InputBinding>();

        public void UpdateDgProperties()
        {
            OnPropertyChanged("");
        }

        public void InvalidateDGProperties()
        {
            OnPropertyChanged("");
        }

        public void MakeVisible()
        {
            Visible = true;
        }

        public void MakeVisibleRecources(IVM_Item0 item)
        {
        }

        public void MakeVisibleCoefficientsAndIndexes(IVM_Item0 item)
        {
        }

        public void MakeVisibleNrSpZu(IVM_Item0 item)
        {
        }

        public void CheckVisible()
        {
        }

        public bool CheckRecordType(EnumFindRecordTypes type)
        {
            return false;
        }

        public bool CheckRecordType(params EnumFindRecordTypes[] types)
        {
            return false;
        }

        public bool HaveRecordsInSubTree(EnumFindRecordTypes[] types)
        {
            return false;
        }

        public bool HaveRecordsInSubTree(Predicate<IVM_Item0> predicate)
        {
            return GetAllRecords().Any(item => predicate(item));
        }

        /// <summary>
        /// The rows below this one, at every depth.
        /// </summary>
        public ICollection<IVM_Item0> GetAllRecords()
        {
            return GetRecords().SelectMany(item => new[] { item }.Concat(item.GetAllRecords())).ToList();
        }

        public virtual ICollection<IVM_Item0> GetRecords()
        {
            return new List<IVM_Item0>();
        }

        /// <summary>
        /// Tells the grid the mark of the row has changed.
        /// </summary>
        internal void OnMarkChanged()
        {
            OnPropertyChanged("IsMarked");
        }
    }

    public class VmLayerSection : VmLayerItem, IVM_Section
    {
        public VmLayerSection(VmLayer layer, IEstimateSection model)
            : base(layer, null, model, EnumItemType.Section, MarkTypes.MinSectionMarkType)
        {
            Total = new VmLayerTotal(layer, this, model);
        }

        public override string DisplayName
        {
            get { return Model is EstimateSection section ? section.Name : null; }
        }

        public bool IsExpanded { get; set; } = true;

        public IList<IVM_Item0> Lines { get; } = new List<IVM_Item0>();

        public IVM_Total Total { get; private set; }

        public bool IsSubsection
        {
            get { return false; }
        }

        public override ICollection<IVM_Item0> GetRecords()
        {
            return Lines.ToList();
        }
    }

    /// <summary>
    /// A line of a section: a resource, whose quantity can be typed.
    /// </summary>
    public class VmLayerLine : VmLayerItem
    {
        public VmLayerLine(VmLayer layer, VmLayerSection section, IEstimateRecord model, int markType)
            : base(layer, section, model, EnumItemType.Resource, markType)
        {
        }

        public override string DisplayName
        {
            get { return Model is IEstimateResource resource ? resource.Name : Model.TableName; }
        }

        public string Quantity
        {
            get { return Model is IEstimateResource resource ? resource.Quantity : null; }
            set { ((VmLayer)Layer).Work.SetQuantity(this, value); }
        }

        public VmDisplayText DG_DisplayVolume => new VmDisplayText(Quantity);

        public string DG_VolumeEditing
        {
            get { return Quantity; }
            set { Quantity = value; }
        }
    }

    /// <summary>
    /// The total of a section or of the layer. The calculator is a plain stand-in, so it lists no
    /// indexes, charges or endings.
    /// </summary>
    public class VmLayerTotal : VmLayerItem, IVM_Total
    {
        public VmLayerTotal(VmLayer layer, VmLayerSection section, IEstimateRecord model)
            : base(layer, section, model, section == null ? EnumItemType.TotalLayer : EnumItemType.Total, MarkTypes.InvisisbleMarkType)
        {
        }

        public override string DisplayName
        {
            get { return Section == null ? "Итого по смете" : "Итого по разделу"; }
        }

        public IList<IVM_Index> Indexes { get; } = new List<IVM_Index>();
        public IList<IVM_Charge> Charges { get; } = new List<IVM_Charge>();
        public IList<IVM_Ending> Endings { get; } = new List<IVM_Ending>();
        public ITotalInfo LastTotalInfo => null;
    }
}
