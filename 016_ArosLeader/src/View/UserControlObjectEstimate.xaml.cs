/*
 * The object estimate's view: the four header choices (variant, year, estimate kind, region) that
 * edit mode locks, and the element inside it that has the keyboard focus.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ArosLeader.View
{
    public partial class UserControlObjectEstimate : UserControl
    {
        public UserControlObjectEstimate()
        {
            InitializeComponent();
        }

        public UIElement FocusedUIElement
        {
            get { return FocusManager.GetFocusedElement(FocusManager.GetFocusScope(this)) as UIElement; }
        }
    }
}
