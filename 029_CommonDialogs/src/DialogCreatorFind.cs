/*
 * Creates search dialogs over the table named by an xArosFind.Types.Tables value. The five
 * overloads differ only in the context they supply, such as a parent control with a selected node
 * and parent id, a tree view with a zone callback and document filter, or an
 * ICurrentParentInformationForFind. Each overload forwards its arguments in the same order to the
 * matching FindDialog constructor and returns the dialog unshown.
 */
using System;
using System.Windows.Forms;
using ArosCommon.FindFilter;
using ZalviRix;
using CommonDialogsInterfaces.Find;
using static xArosFind.Types;

namespace CommonDialogs
{
    public class DialogCreatorFind : IDialogCreatorFind
    {
        public IFindDialog CreateFindDialog(string headerText, Tables tableTyp)
        {
            return new FindDialog(headerText, tableTyp);
        }

        public IFindDialog CreateFindDialog(string headerText, Tables tableTyp, Control father, Guid selectedNodeId,
            Guid idParent)
        {
            return new FindDialog(headerText, tableTyp, father, selectedNodeId, idParent);
        }

        public IFindDialog CreateFindDialog(string headerText, Tables tableTyp, TreeView treee, Func<int> currentZone,
            IFindFilter documentFilter)
        {
            // currentZone is a Func<int>, so the dialog reads the zone when it invokes the
            // delegate rather than receiving a value fixed at creation.
            return new FindDialog(headerText, tableTyp, treee, currentZone, documentFilter);
        }

        public IFindDialog CreateFindDialog(string headerText, Tables tableTyp,
            ICurrentParentInformationForFind currentParentInfo)
        {
            return new FindDialog(headerText, tableTyp, currentParentInfo);
        }

        public IFindDialog CreateFindDialog(string headerText, Tables tableTyp, Control father,
            ICurrentParentInformationForFind currentParentInfo, Func<int> currentZone)
        {
            return new FindDialog(headerText, tableTyp, father, currentParentInfo, currentZone);
        }
    }
}
