/*
 * Declares a modal add-to-user-folder dialog. It also declares an interface whose Add_to_users
 * takes a Guid-to-string dictionary and a name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.Inform
{
    public interface IAddToUsersFolderDialog : System.IDisposable
    {
        DialogResult ShowDialog();
    }

    public interface IAros_Inform_Interface
    {
        void Add_to_users(Dictionary<Guid, String> lstgd, String Name);
    }
}
