/*
 * The screens' message boxes.
 */
using System.Windows;

namespace ArosLeader.ViewModel
{
    public static class MessageDialogsManager
    {
        /// <summary>
        /// Shows the text with only an OK button; without a caption argument, the title stays
        /// empty.
        /// </summary>
        public static void ShowOk(string text, string caption = "")
        {
            MessageBox.Show(text, caption, MessageBoxButton.OK);
        }
    }
}
