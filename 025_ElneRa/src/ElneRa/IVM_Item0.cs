/*
 * Contract for one row of the estimate tree list. A row wraps an estimate record through the
 * read-only Model and also carries a settable act record; ActOrModel returns an IEstimateRecord.
 * It knows its layer, section and root section, holds visibility toggles for resource,
 * coefficient-and-index and NrSpZu sub-rows, each with an image and a command, and splits its
 * grid-cell state into several per-column property objects. The record-type and subtree queries
 * serve search and filtering.
 */
using System;
using System.Collections.Generic;
using ArosCommon;
using ArosCore.Interfaces.Records;
using ElneRa.Interfaces;
using System.ComponentModel;
using ArosCommon.Interfaces;
using System.Windows.Media;
using System.Windows.Input;
using MellaTix.DataProvider;

namespace ElneRa
{
    public interface IVM_Item0 : 
        IMarkType,
        IContextable,
        IViewModel, 
        IName,
        ICommentable, ArosCommon.Interfaces.IBoldable,
        ICellInputBindings,
        IRowInputBindings,
        INotifyPropertyChanged
    {
        EnumItemType Type { get; }
        int Npp { get; }
        bool Visible { get; set; }

        string DisplayNpp { get; }
        string DisplayName { get; }
        Guid Id { get; }
        Guid VirtualId { get; }

        bool IsMarked { get; set; }

        /// <summary>
        /// These three flags are settable, and the MakeVisible methods below take another item as
        /// their argument instead of acting only on this row.
        /// </summary>
        bool VisibleCoefficientsAndIndexes { get; set; }
        bool VisibleRecources { get; set; }
        bool VisibleNrSpZu { get; set; }


        IVM_Layer Layer { get; }
        IVM_Section Section  { get; }
        IVM_Section RootSection { get; }


        bool VisibleInAct { get; }
        bool IsActRecord { get; }

        IEstimateRecord Model { get; }
        ArosCore.Classes.Acts.Interfaces.IEstimateActRecord ActModel { get; set; }
        IEstimateRecord ActOrModel { get; }

        ImageSource ShowHideNrSpZuImage { get; }
        ICommand ShowHideNrSpZu { get; }
        ImageSource ShowHideResourceImage { get; }
        ICommand ShowHideResources { get; }
        ImageSource ShowHideIndexesAndCoefficientsImage { get; }
        ICommand ShowHideIndexesAndCoefficients { get; }

        bool CanDelete { get; }
        bool IsFixed { get; }

        IVmBasicAndIndexesDgProperties BasicAndIndexesDgProperties { get; }
        IVmSuaDgProperties SuaDgProperties { get; }
        IVmResourceDgProperties ResourceDgProperties { get; }
        IVmLetterRDgProperties LetterRDgProperties { get; }
        IVmElectroDgProperties ElectroDgProperties { get; }
        IVmActDgProperties ActDgProperties { get; }

        /// <summary>
        /// Refreshing and invalidating the grid properties are two separate calls.
        /// </summary>
        void UpdateDgProperties();

        Brush DG_RowBackgroundBrush { get; }
        String DG_RowFontFamily { get; }
        Brush DG_RowForegroundBrush { get; }

        void InvalidateDGProperties();

        bool DG_Visible { get; }
        bool DG_IsSelectedRow { get; set; }
        void MakeVisible();
        void MakeVisibleRecources(IVM_Item0 item);
        void MakeVisibleCoefficientsAndIndexes(IVM_Item0 item);
        void MakeVisibleNrSpZu(IVM_Item0 item);


        void CheckVisible();

        bool CheckRecordType(EnumFindRecordTypes type);
        /// <summary>
        /// The params overload tests several record types in one call.
        /// </summary>
        bool CheckRecordType(params EnumFindRecordTypes[] types);
        /// <summary>
        /// Subtree checks come in two forms: a fixed array of record types, or any predicate over
        /// rows.
        /// </summary>
        bool HaveRecordsInSubTree(EnumFindRecordTypes[] types);
        bool HaveRecordsInSubTree(Predicate<IVM_Item0> predicate);

        ICollection<IVM_Item0> GetAllRecords();
        ICollection<IVM_Item0> GetRecords();

      
    }
}
