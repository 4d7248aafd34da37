/*
 * Child form whose only added state is one readable and writable text.
 */
namespace BriveTix
{
    public class SostavRabot : xArosDialogs.UnModal.Base_Child_Form
    {
        public string SostavText { get; set; }
    }
}
