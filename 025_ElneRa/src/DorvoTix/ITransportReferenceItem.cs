/*
 * Defines a three-level tree for a transport-cost reference catalog: leaf items, groups that hold
 * child items, and a root that also acts as a tree-grid data context and a refreshable layer.
 * Every level exposes the same grid-cell properties through DgProperties, so a grid can bind all
 * rows the same way at any depth.
 */
using System;
using System.Collections.Generic;
using ArosCommon;
using ArosCommon.Interfaces;
using ElneRa;
using MellaTix.Columns;
using MellaTix.DataProvider;
using ElneRa.Filter;
using ElneRa.Refreshable;
using DorvoTix.Columns;
using ElneRa.Regions;

namespace DorvoTix
{
    public interface ITransportReferenceItem : IVM_DG_Properties
    {
        string Prefix { get; set; }
        string Code { get; set; }
        Guid Id { get; set; }
        string Name { get; set; }
        short TypeSystem { get; set; }
        string Unit { get; set; }
        IVmClassificatorTransportReferenceDgProperties DgProperties { get; }

        void MakeVisible();

        bool Visible { get; set; }
    }

    public interface IReferenceGroup : ITransportReferenceItem, IVM_DG_Properties
    {
        /// <summary>
        /// IsExpanded has no setter here, unlike IClassificatorGroup, so expansion can only be
        /// changed through the implementing type.
        /// </summary>
        bool IsExpanded { get; }
        List<ITransportReferenceItem> Items { get; }
        List<ITransportReferenceItem> AllItems { get; }
    }


    public interface ITransportReferenceRoot : 
        IReferenceGroup, 
        ITreeDataGridDataContext,
        IRefreshableLayer
    {
        List<IRegion> Regions { get; }
        List<IPricePeriod> PricePeriods { get; }
        IFindEngine CurrentFindEngine { get; }
        bool AutoFocusCurrentItem { get; set; }

        int ReferenceType { get; }

    }
}
