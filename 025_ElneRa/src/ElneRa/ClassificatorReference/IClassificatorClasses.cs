/*
 * Defines the classificator reference tree and its pricing plan. Items know their parent, their
 * root and their depth. Groups add child lists and an expand-all command. The root also serves as
 * the tree-grid data context: it holds regions, price periods and a city, returns material costs,
 * and returns an IPlan for an item given region, city and price-period ids. A plan gathers
 * IPlanPrice lines and totals, and IVmClassificatorDgProperties supplies per-column cell state
 * that Update fills from an item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using ElneRa.Classificators;
using MellaTix.DataProvider;
using DorvoTix;
using DorvoTix.Columns;
using ElneRa.Regions;
using ElneRa.Filter;
using ElneRa.Refreshable;
using ElneRa;
using MellaTix.Columns;

namespace ElneRa.ClassificatorReference
{
    public interface IClassificatorGroup : IClassificatorItem, IVM_DG_Properties
    {
        /// <summary>
        /// Unlike IReferenceGroup, IsExpanded is settable here, and Expand offers a method form as
        /// well.
        /// </summary>
        bool IsExpanded { get; set; }
        List<IClassificatorItem> Items { get; }
        List<IClassificatorItem> AllItems { get; }

        ImageSource ExpandAllImageSource { get; }
        ICommand ExpandAllCommand { get; }
        void Expand();
    }

    public interface IClassificatorItem : IVM_DG_Properties
    {
        string Code { get; set; }
        Guid Id { get; set; }
        string Name { get; set; }
        int Type { get; set; }
        string Unit { get; set; }
        IVmClassificatorDgProperties DgProperties { get; }

        bool Visible { get; set; }
        void MakeVisible();

        /// <summary>
        /// Parent is typed as an item, not a group. Root is a separate property, so reaching the
        /// root needs no walk up through parents.
        /// </summary>
        IClassificatorItem Parent { get; }
        IClassificatorRoot Root { get; }

        int Level { get; }


    }

    public interface IClassificatorRoot : 
        IClassificatorGroup, 
        ITreeDataGridDataContext,
        IRefreshableLayer
    {
        List<IRegion> Regions { get; }
        List<IPricePeriod> PricePeriods { get; }
        /// <summary>
        /// The material is given by both its Guid and its code, and the region and price-period ids
        /// select the cost.
        /// </summary>
        MaterialCost GetCost(Guid materialid, String code, Guid idRegion, Guid idPricePeriod);
        ICity City { get; }

        /// <summary>
        /// A plan lookup needs region, city and price-period ids. CurrentRowPlan takes no arguments
        /// and sits beside the CurrentRow inherited from the data context.
        /// </summary>
        IPlan GetPlan(IClassificatorItem item, Guid idRegion, Guid idCity, Guid idPricePeriod);
        IPlan CurrentRowPlan { get; }

        IFindEngine CurrentFindEngine { get; }
        bool AutoFocusCurrentItem { get; set; }

        IVM_LayerColumns ColumnsProvider { get; }

    }

    /// <summary>
    /// TotalTransport, TotalLoading, TotalPrice, Sklad and Lenght are read-only results, while
    /// OptPrice, CoeffSklad, Franko, Type, Description and Prices can be set.
    /// </summary>
    public interface IPlan
    {
        double Sklad { get; }
        string Franko { get; set; }
        string Type { get; set; }
        double Lenght { get; }
        List<IPlanPrice> Prices { get; set; }
        double OptPrice { get; set; }
        double TotalTransport { get; }
        double TotalLoading { get; }
        double TotalPrice { get; }
        double CoeffSklad { get; set; }
        /// <summary>
        /// GetTotal takes opt as a parameter, so a total can be computed for a value other than the
        /// stored OptPrice.
        /// </summary>
        double GetTotal(double opt);
        string Description { get; set; }
    }

    /// <summary>
    /// Name and Charge are read-only, while DirectCost, Volume, PathLength and Type are settable.
    /// Type is an int code, as in IClassificatorItem.Type.
    /// </summary>
    public interface IPlanPrice
    {
        string Code { get; set; }
        string Name { get; }
        double Charge { get; }
        double DirectCost { get; set; }
        double Volume { get; set; }
        double PathLength { get; set; }
        int Type { get; set; }
    }

    /// <summary>
    /// Every column repeats one pattern: a display value, a flag for whether editing is allowed, a
    /// settable editing value and a merged flag. Code, name and unit also add a plain-text display
    /// string.
    /// </summary>
    public interface IVmClassificatorDgProperties
    {
        /// <summary>
        /// Update receives the item that these properties describe.
        /// </summary>
        void Update(IClassificatorItem item);

        VmDisplayText DG_DisplayCode { get; }
        String DG_DisplayCodeText { get; }
        bool DG_CanEditCode { get; }
        VmDisplayText DG_CodeEditing { get; set; }
        bool DgIsMergedCode { get; }

        VmDisplayText DG_DisplayName { get; }
        String DG_DisplayNameText { get; }
        bool DG_CanEditName { get; }
        VmDisplayText DG_NameEditing { get; set; }
        bool DgIsMergedDisplayName { get; }

        VmDisplayText DG_DisplayUnit { get; }
        String DG_DisplayUnitText { get; }
        bool DG_CanEditUnit { get; }
        VmDisplayText DG_UnitEditing { get; set; }
        bool DgIsMergedDisplayUnit { get; }

        VmDisplayText DG_DisplayGrossMass { get; }
        bool DG_CanEditGrossMass { get; }
        VmDisplayText DG_GrossMassEditing { get; set; }
        bool DgIsMergedGrossMass { get; }

        VmDisplayText DG_DisplayCargoClass { get; }
        bool DG_CanEditCargoClass { get; }
        VmDisplayText DG_CargoClassEditing { get; set; }
        bool DgIsMergedCargoClass { get; }

        VmDisplayText DG_DisplayRegions { get; }
        bool DG_CanEditRegions { get; }
        VmDisplayText DG_RegionsEditing { get; set; }
        bool DgIsMergedRegions { get; }

        /// <summary>
        /// The four Kvartal groups come in One and Too variants, each with an Opt and a plain
        /// column.
        /// </summary>
        VmDisplayText DG_DisplayKvartalOneOpt { get; }
        bool DG_CanEditKvartalOneOpt { get; }
        VmDisplayText DG_KvartalOneOptEditing { get; set; }
        bool DgIsMergedKvartalOneOpt { get; }

        VmDisplayText DG_DisplayKvartalOne { get; }
        bool DG_CanEditKvartalOne { get; }
        VmDisplayText DG_KvartalOneEditing { get; set; }
        bool DgIsMergedKvartalOne { get; }

        VmDisplayText DG_DisplayKvartalTooOpt { get; }
        bool DG_CanEditKvartalTooOpt { get; }
        VmDisplayText DG_KvartalTooOptEditing { get; set; }
        bool DgIsMergedKvartalTooOpt { get; }

        VmDisplayText DG_DisplayKvartalToo { get; }
        bool DG_CanEditKvartalToo { get; }
        VmDisplayText DG_KvartalTooEditing { get; set; }
        bool DgIsMergedKvartalToo { get; }
    }
}
