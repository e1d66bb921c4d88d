using System.Drawing;
using System.Windows.Forms;

namespace Zenretro.Common.Controls {
    /// <summary>
    /// A message with its caption: a question gets Yes and No buttons, anything else OK.
    /// </summary>
    public class InfoMessageForm : Form {
        internal readonly Label lblText;

        public InfoMessageForm(string caption, string text, MessageBoxIcon icon, bool flag) {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // GrowAndShrink fits the dialog to the label and buttons, so no fixed size is set.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            FlowLayoutPanel layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
            // A width of 400 with a height of 0 wraps long text at 400 pixels and lets the height
            // grow without limit.
            lblText = new Label { Text = text, AutoSize = true, MaximumSize = new Size(400, 0), Margin = new Padding(0, 0, 0, 12) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            if (icon == MessageBoxIcon.Question) {
                buttons.Controls.Add(new Button { Text = "&Yes", DialogResult = DialogResult.Yes });
                buttons.Controls.Add(new Button { Text = "&No", DialogResult = DialogResult.No });
                // For a question, Escape answers No, so dismissing the dialog is never taken as
                // Yes.
                CancelButton = (Button)buttons.Controls[1];
            } else {
                buttons.Controls.Add(new Button { Text = "OK", DialogResult = DialogResult.OK });
                // With a single button, Enter and Escape both give OK.
                CancelButton = (Button)buttons.Controls[0];
            }
            // Enter picks the first button: Yes for a question, otherwise OK.
            AcceptButton = (Button)buttons.Controls[0];
            layout.Controls.Add(lblText);
            layout.Controls.Add(buttons);
            Controls.Add(layout);
        }
    }
}
