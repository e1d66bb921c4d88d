/*
 * Edits one renaming rule made of free-form name text, an optional FROM/TO number range and a
 * choice to keep each item's current number. Every edit handler ends by calling the inherited
 * ShowPreview, and CanShowPreview allows a preview only when FROM holds a number. The checkbox is
 * enabled only while FROM has a number, and checking it swaps the FROM/TO labels and tooltips and
 * forbids a negative TO. GetAction reads all the controls and joins them into one tagged string.
 */
using System;
using System.Text;
using System.Windows.Forms;

public partial class EasyRenameControl : ActionEditorPanel
{
    public EasyRenameControl()
    {
        InitializeComponent();
    }


    /// <summary>
    /// An empty FROM box blocks the preview even when the free-form text is filled in.
    /// </summary>
    internal override bool CanShowPreview
    {
        get
        {
            return (numEasyRenameFrom.NumericValue != null);
        }
    }

    /// <summary>
    /// Replays the FROM handler with null arguments so the checkbox's enabled state matches the
    /// current FROM value and the preview is redrawn.
    /// </summary>
    internal override void RefreshControls()
    {
        numEasyRenameFrom_TextHasChanged(null,null);
    }

    private void txtEasyRenameFreeForm_TextChanged(object sender, EventArgs e)
    {
        // When a removal actually changes the text, this assignment raises TextChanged again, so
        // the handler runs nested before the later lines finish.
        txtEasyRenameFreeForm.Text = txtEasyRenameFreeForm.Text.Replace(StringTable.StripText1, "");
        txtEasyRenameFreeForm.Text = txtEasyRenameFreeForm.Text.Replace(StringTable.StripText2, "");
        txtEasyRenameFreeForm.Text = txtEasyRenameFreeForm.Text.Replace(StringTable.StripText3, "");
        ShowPreview(sender, e);
    }

    private void txtEasyRenameFreeForm_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Key filtering is shared with other panels through the base class's static handler.
        ActionEditorPanel.ReallyStupidCharacter_KeyPress(sender, e);
    }

    private void numEasyRenameTo_TextHasChanged(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    /// <summary>
    /// Internal so RefreshControls can call it, which passes null for both arguments.
    /// </summary>
    internal void numEasyRenameFrom_TextHasChanged(object sender, EventArgs e)
    {
        if (numEasyRenameFrom.NumericValue == null)
        {
            chkEasyRenameCurrent.Enabled = false;
        }
        else
        {
            chkEasyRenameCurrent.Enabled = true;
        }
        ShowPreview(sender, e);
    }


    private void chkEasyRenameCurrent_CheckedChanged(object sender, EventArgs e)
    {
        string toolTipText;

        // Checking switches both boxes to the current-number wording and tooltips, and stops TO
        // from taking negative values.
        if (chkEasyRenameCurrent.Checked)
        {
            toolTipText = StringTable.CurrentFromToolTip;
            toolTip.SetToolTip(lblEasyRenameFrom, toolTipText);
            toolTip.SetToolTip(numEasyRenameFrom.txtNumeric, toolTipText);
            lblEasyRenameFrom.Text = StringTable.CurrentFromLabel;
            toolTipText = StringTable.CurrentToToolTip;
            toolTip.SetToolTip(lblEasyRenameTo, toolTipText);
            toolTip.SetToolTip(numEasyRenameTo.txtNumeric, toolTipText);
            lblEasyRenameTo.Text = StringTable.CurrentToLabel;
            numEasyRenameTo.AllowNegative = false;
            numEasyRenameTo.Refresh();
        }
        else
        {
            toolTip.SetToolTip(lblEasyRenameFrom, "");
            toolTip.SetToolTip(numEasyRenameFrom.txtNumeric, "");
            lblEasyRenameFrom.Text = StringTable.FromLabel;
            toolTip.SetToolTip(lblEasyRenameTo, "");
            toolTip.SetToolTip(numEasyRenameTo.txtNumeric, "");
            lblEasyRenameTo.Text = StringTable.ToLabel;
            // Unchecking clears the tooltips with empty strings and allows negative TO values
            // again.
            numEasyRenameTo.AllowNegative = true;
        }
        ShowPreview(sender, e);
    }

    internal override void Reset()
    {
        // Leaves the free-form box empty, not at the designer's starting text.
        txtEasyRenameFreeForm.Text = "";
        chkEasyRenameCurrent.Checked = false;
        numEasyRenameFrom.Text = "1";
        numEasyRenameTo.Text = StringTable.DefaultToValue;
    }

    /// <summary>
    /// Builds the rule (the whole name, from its start) only when the range is usable; returns null and shows the red "!" when
    /// a TO value is given without a FROM value. A FROM with no TO is accepted.
    /// </summary>
    internal override string GetAction()
    {
        // For example, an empty FROM with TO of 5 returns null, while FROM of 3 with an empty TO
        // goes on to build the rule.
        if (numEasyRenameFrom.NumericValue == null && numEasyRenameTo.NumericValue != null)
        {
            lblRangeError.Visible = true;
            return null;
        }
        else
        {

            lblRangeError.Visible = false;

            StringBuilder builder = new StringBuilder();


            builder.Append(StringTable.ᣤᙂ + StringTable.EndOfString);
            builder.Append(StringTable.Filename_code);
            builder.Append(StringTable.BeginningLetter);
            // A null NumericValue concatenates as an empty string, so an empty TO box yields an
            // empty section rather than an error.
            builder.Append(StringTable.FromPropertyOpen + numEasyRenameFrom.NumericValue + StringTable.EndOfString);
            builder.Append(StringTable.ToPropertyOpen + numEasyRenameTo.NumericValue + StringTable.EndOfString);
            // The checkbox is written as Constant._cstNthAgain when checked and "0" otherwise.
            builder.Append(StringTable.UseCurrentPropertyOpen + ((chkEasyRenameCurrent.Checked) ? Constant._cstNthAgain : "0") + StringTable.UseCurrentPropertyClose);
            // The free-form text goes into the rule as typed; the text-changed handler and key
            // filter are the only screening it gets.
            builder.Append(StringTable.FreeFormPropertyOpen + txtEasyRenameFreeForm.Text + StringTable.FreeFormPropertyClose);

            return builder.ToString();
        }

    }

    protected override void Dispose(bool disposing)
    {
        // The container owns the tooltip, so disposing it releases the tooltip as well.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


}
