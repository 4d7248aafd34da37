/*
 * The reference screens' message windows. A yes/no question gives its answer as a finished task
 * (and no dialog); any other kind shows the text for information.
 */
using System.Threading.Tasks;
using System.Windows;
using ArosCommon;

namespace ArosLeader.View.Reference
{
    public static class MessageWindow
    {
        public static (Task<bool?> taskResult, Window resultDialog) OpenMessageWindow(object owner, MessageSourceType source, MessageType type = MessageType.Info, string text = null)
        {
            if (type == MessageType.YesNo)
            {
                var answer = MessageBox.Show(text, "Вопрос", MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                return (Task.FromResult<bool?>(answer), null);
            }
            MessageBox.Show(text, "Сообщение", MessageBoxButton.OK, MessageBoxImage.Information);
            return (Task.FromResult<bool?>(true), null);
        }

        /// <summary>
        /// Shows the text for the sender, as the kind says.
        /// </summary>
        public static void OpenMessageWindow<T>(this (T sender, string result) source, string text = null, MessageType type = MessageType.Info)
        {
            OpenMessageWindow(source.sender, MessageSourceType.Vm, type, text);
        }
    }
}
