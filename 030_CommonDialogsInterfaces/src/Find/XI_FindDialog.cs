/*
 * Declares the search dialog and its factory. The dialog opens modelessly through Show, so it
 * returns no DialogResult and its outcome reaches the caller through GoEvent. The factory
 * overloads differ in how they locate the search context: a parent control with ids, a tree view
 * with a zone callback and filter, or an ICurrentParentInformationForFind.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ArosCommon.FindFilter;
using ZalviRix;
using ZalviRix.Find;
using static xArosFind.Types;

namespace CommonDialogsInterfaces.Find
{
    public interface IFindDialog : IDisposable
    {
        void Show ();

        event GoEventHandler GoEvent;
        
    	System.Guid SetRoot { get; set; }

    	System.Data.DataTable GetDataTable { get; set; }

    	string LabelText { get; set; }
    }


    public interface IDialogCreatorFind
    {
        IFindDialog CreateFindDialog(String headerText, Tables tableTyp);

        IFindDialog CreateFindDialog(String headerText, Tables tableTyp, 
            Control father, Guid selectedNodeId, Guid idParent);

    	/// <summary>
    	/// currentZone is a callback, so the zone is obtained when the dialog calls it rather than
    	/// fixed at creation.
    	/// </summary>
    	IFindDialog CreateFindDialog(string headerText, Tables tableTyp, TreeView treee, Func<int> currentZone, 
            IFindFilter documentFilter);

        IFindDialog CreateFindDialog(string headerText, Tables tableTyp, ICurrentParentInformationForFind currentParentInfo);
   
        IFindDialog CreateFindDialog(string headerText, Tables tableTyp, 
            Control father, ICurrentParentInformationForFind currentParentInfo, Func<int> currentZone);
	}

}
