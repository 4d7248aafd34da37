/*
 * The view model of the "used in documents" window: the check's messages as one text.
 */
namespace ArosLeader.View.Reference
{
    public class ErrorShowWindowVm
    {
        private readonly ErrorShowData _errorShow;

        public ErrorShowWindowVm(ErrorShowData errorShow)
        {
            _errorShow = errorShow;
        }

        public string ErrorMessagesStr
        {
            get { return new string(_errorShow.ErrorMessages.ToArray()); }
        }
    }
}
