using System;
using System.Text;
using System.Windows.Forms;

public partial class TruncateTextControl : ActionEditorPanel
{
    public TruncateTextControl()
    {
        InitializeComponent();
    }

    internal override bool CanShowPreview
    {
        get
        {
            // The preview needs a chosen name part. Index -1 means nothing is selected.
            return cboDeleteTextArea.SelectedIndex >= 0;
        }
    }

    //============================
    // Set the controls to values that reflect on how the action will proceed if it is performed on the files
    // This will also enable or disable controls based on other control values
    //============================
    internal override void RefreshControls()
    {
        // Passing null sender and args reruns the enable/disable logic and then refreshes the
        // preview.
        chkDeleteTextAll_CheckedChanged(null, null);
    }

    //============================
    // Build the command that truncates the characters that the user has requested.
    //============================
    internal override string GetAction()
    {
        string strStartingCode = ActionEditorPanel.BuildStartingCode(splDeleteText);

        // If validations are not correct then return nothing
        if (!chkDeleteTextAll.Checked && (txtDeleteTextAll.Text == "" || Convert.ToInt32(txtDeleteTextAll.Text) == 0) || !ActionEditorPanel.StartingPositionIsValid(splDeleteText))
        {
            // Returns null when a count is required but blank or zero, or when the start position
            // fails validation. With "Delete all" checked the count box is ignored, so a blank box
            // does not block the action.
            return null;
        }

        StringBuilder sbCommand = new StringBuilder();
        sbCommand.Append("TT&%:$");
        sbCommand.Append(ActionEditorPanel.BuildAreaText(cboDeleteTextArea));
        sbCommand.Append(strStartingCode);

        if (chkDeleteTextAll.Checked)
        {
            sbCommand.Append("Wh*1000&%:$");
        }
        else
        {
            // The count is appended as typed. The box accepts only non-negative whole numbers of
            // up to three digits, so values run from 1 to 999 here.
            sbCommand.Append("Wh*" + txtDeleteTextAll.Text + "&%:$");
        }
        return sbCommand.ToString();
    }

    //============================
    // Reset all controls to their default values
    //============================
    internal override void Reset()
    {
        cboDeleteTextArea.SelectedIndex = 0;
        txtDeleteTextAll.Text = "1";
        // The End entry is removed from the position list, so truncation can only count from the
        // start.
        splDeleteText.RemoveDropDownItem(StartingPositionPicker.StartingPosition.End);
        splDeleteText.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
        splDeleteText.StartingPositionClear();
        chkDeleteTextAll.Checked = true;
    }

    //============================
    // Show a preview because the user has changed something
    //============================
    private void cboDeleteTextArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowPreview(null, null);
    }

    private void splDeleteText_StartingPostionList_Changed(object sender, EventArgs e)
    {
        ShowPreview(null, null);
    }

    //============================
    // Control whether the user is able to see and change the specific delete criteria
    //============================
    internal void chkDeleteTextAll_CheckedChanged(object sender, EventArgs e)
    {
        // Previews are held off while several controls change state, so the preview is built once
        // at the end.
        AllowPreview = false;

        if (chkDeleteTextAll.Checked)
        {
            lblDeleteTextAll1.Enabled = false;
            lblDeleteTextAll2.Enabled = false;
            txtDeleteTextAll.Enabled = false;
            splDeleteText.IsPositionEnabled = false;
        }
        else
        {
            lblDeleteTextAll1.Enabled = true;
            lblDeleteTextAll2.Enabled = true;
            txtDeleteTextAll.Enabled = true;
            splDeleteText.IsPositionEnabled = true;
        }

        AllowPreview = true;

        PreviewUpdated(sender, e);
    }

    //============================
    // Show a preview because the user has changed something
    //============================
    private void PreviewUpdated(object sender, EventArgs e)
    {
        // A count of "0" is cleared to blank. GetAction then treats it as missing instead of
        // emitting a zero length.
        if (txtDeleteTextAll.Text.Length == 0 || txtDeleteTextAll.Text == "0")
        {
            txtDeleteTextAll.Text = "";
        }
        ShowPreview(null, null);
    }
}
