/*
 * Keeps recently opened estimates: it lists them, records an estimate Guid as used, and exposes
 * UpdateRegistry.
 */
namespace ElneRa
{
    using BelsaTia.ViewModel;
    using System;
    using System.Collections.Generic;

    public interface ILastOpenedEstimatesInfo
    {
        IEnumerable<RecentLocalEstimateItem> GetItems();
        void UsedSmetaAdd(Guid guidSmeta);
        void UpdateRegistry();

       
    }
}
