/*
 * Contract for the updates form, shown modelessly through Show and disposable.
 */
using System;

namespace CommonDialogsInterfaces.Inform
{
    public interface IUpdatesFormDialog : System.IDisposable
    {
        void Show();
    }
}
