/*
 * Modal dialog with string prefixes to add or delete, and Boolean choices for price codes, codes,
 * names and full names. All of these are settable properties.
 */
using System;
using System.Windows.Forms;

namespace CommonDialogsInterfaces.RPath
{
    public interface ICodeOperationDialog : System.IDisposable
    {
        DialogResult ShowDialog();

        String AddPrefix { get; set; }

        String DelPrefix { get; set; }

        Boolean Insert_Prices_Codes { get; set; }

        Boolean Code { get; set; }

        Boolean Name { get; set; }

        Boolean FullName { get; set; }
    }
}
