/*
 * The composite estimate screens' messages: errors and warnings.
 */
using System;
using System.Windows;

namespace ArosLeader.ViewModel
{
    public static class MessageOpers
    {
        public static void ExceptionMessage(string text, Exception exception)
        {
            // A null exception shows the text alone; otherwise the exception's message goes on its
            // own line below the text.
            MessageBox.Show(exception == null ? text : text + Environment.NewLine + exception.Message, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void WarningMessage(string text)
        {
            // Only an OK button and a warning icon; the caller gets no result back.
            MessageBox.Show(text, "Внимание", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
