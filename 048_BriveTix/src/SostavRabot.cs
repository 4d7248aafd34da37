/*
 * Child form showing one readable and writable text, the composition of works.
 */
namespace BriveTix
{
    public class SostavRabot : xArosDialogs.UnModal.Base_Child_Form
    {
        private readonly System.Windows.Forms.TextBox _text = new System.Windows.Forms.TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = System.Windows.Forms.ScrollBars.Vertical, Dock = System.Windows.Forms.DockStyle.Fill
        };

        /// <summary>
        /// The text fills the form in place of the grid; only Close is offered.
        /// </summary>
        public SostavRabot()
        {
            Text = "Состав работ";
            FieldsPanel.Visible = grid.Visible = GridEmpty.Visible = PrintButton.Visible = false;
            Controls.Add(_text);
            _text.BringToFront();
            CloseButton.Click += (s, e) => Close();
        }

        public string SostavText { get { return _text.Text; } set { _text.Text = value; } }
    }
}
