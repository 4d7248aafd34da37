/*
 * Runs an action and shows the given error text (with the exception's message) when it fails.
 */
using System;

namespace ArosLeader.ViewModel
{
    public static class ActionExtensions
    {
        public static void FuncAction(this Action action, string errorText)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                MessageOpers.ExceptionMessage(errorText, exception);
            }
        }
    }
}
