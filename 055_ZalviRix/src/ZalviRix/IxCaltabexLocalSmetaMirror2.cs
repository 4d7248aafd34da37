/*
 * Extends the estimate view with callbacks for a local estimate. New estimate, section and act
 * totals arrive as strings, with a section total keyed by its Guid. Other calls announce changes
 * of price level, method or classifier list, move to a record, finish a column edit and start drag
 * and drop in a named mode.
 */
using System;
using FenroTro.DaClipboard;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Data;
using System.Windows.Forms;
namespace ZalviRix
{
    public interface IxCaltabexLocalSmetaMirror2 : IzCaltabexEstimateMirror
    {
        void OnChangeEstimateSum(string sum);
        //Метод 2025
        void OnChangeSectionSum(Guid id,string sum);
        //Метод 2034
        void OnChangePriceLevel();
        //Метод 2036
        void OnChangeMethod();
        //Метод 2033
        void OnChangeCodificator();
        //Метод 2038
        void OnChangeCodificatorList();
        //Метод 2037
        void Goto(Guid id);
        //Метод 2032
        void EndColumnChanged(DataColumnChangeEventArgs e);
        // Метод 2035
        void OnChangeActSum(string sum);
        // Метод для перетаскивания 1200-010-1552
        void DoDragDrop(string mode);
    }
}
