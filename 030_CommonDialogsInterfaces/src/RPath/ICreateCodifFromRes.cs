/*
 * Modal dialog exposing two settable strings, Mex_spr_name and Mat_Spr_Name.
 */
using System.Windows.Forms;

namespace CommonDialogsInterfaces.RPath
{
    public interface ICreateCodifFromRes : System.IDisposable
    {
        DialogResult ShowDialog();

        string Mex_spr_name { get; set; }

        string Mat_Spr_Name { get; set; }
    }
}
