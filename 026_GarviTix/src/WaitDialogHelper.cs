/*
 * Extension that sets an IWaitDialog's Message through a method call.
 */
namespace GarviTix
{
    public static class WaitDialogHelper
    {
        public static void SetMessage(this ArosCommon.IWaitDialog dialog, string message)
        {
            dialog.Message = message;
        }
    }
}
