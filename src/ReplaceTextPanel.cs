using System;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Find and replace: replaces the text found ("Fi*", where * ? and : are wildcards) with other text
/// ("Re*"), matching case or not ("Ma*"), the first occurrence only or all ("Oc*").
/// </summary>
public class ReplaceTextPanel : ActionEditorPanel
{
    internal GroupBox grpReplaceText;
    internal ComboBox cboReplaceArea;
    internal StartingPositionPicker splReplaceText;
    internal TextBox txtReplaceFind;
    internal TextBox txtReplaceReplace;
    internal CheckBox chkReplaceMatch;
    internal CheckBox chkReplaceOccurrence;
    private Label lblReplaceArea;
    private Label lblReplaceFind;
    private Label lblReplaceReplace;
    private System.ComponentModel.IContainer components = null;

    public ReplaceTextPanel()
    {
        InitializeComponent();
        // The replace rule searches from the start or a position, so the end position is not
        // offered.
        splReplaceText.RemoveDropDownItem(StartingPositionPicker.StartingPosition.End);
    }

    /// <summary>
    /// Only the area is checked here, so GetAction can still return null, for example while the
    /// find box is empty.
    /// </summary>
    internal override bool CanShowPreview => cboReplaceArea.SelectedIndex >= 0;

    internal override void Reset()
    {
        // Index 0 is the filename area, the first item added to the list.
        cboReplaceArea.SelectedIndex = 0;
        splReplaceText.RemoveDropDownItem(StartingPositionPicker.StartingPosition.End);
        splReplaceText.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
        splReplaceText.StartingPositionClear();
        txtReplaceFind.Text = "";
        txtReplaceReplace.Text = "";
        chkReplaceMatch.Checked = false;
        chkReplaceOccurrence.Checked = false;
    }

    /// <summary>
    /// Null while nothing is to be found or the position is incomplete.
    /// </summary>
    internal override string GetAction()
    {
        // The replace text may be empty, giving "Re*&%:$"; only the find text must not be.
        if (cboReplaceArea.SelectedIndex < 0 || txtReplaceFind.Text.Length == 0 || !StartingPositionIsValid(splReplaceText))
            return null;

        // After the "RT" rule code, each field is a two-letter tag, "*", its value and the "&%:$"
        // separator. With find "a*", replace "b" and both boxes unchecked, the action ends
        // "Fi*a*&%:$Re*b&%:$Ma*0&%:$Oc*0&%:$".
        StringBuilder action = new StringBuilder("RT&%:$");
        action.Append(BuildAreaText(cboReplaceArea));
        action.Append(BuildStartingCode(splReplaceText));
        action.Append("Fi*" + txtReplaceFind.Text + "&%:$");
        action.Append("Re*" + txtReplaceReplace.Text + "&%:$");
        action.Append("Ma*" + (chkReplaceMatch.Checked ? "1" : "0") + "&%:$");
        action.Append("Oc*" + (chkReplaceOccurrence.Checked ? "1" : "0") + "&%:$");
        return action.ToString();
    }

    /// <summary>
    /// Every input control raises this, so any change refreshes the preview.
    /// </summary>
    private void Control_Changed(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    private void txtReplaceFind_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The wildcards * ? and : may be typed here.
        StupidCharacter_KeyPress(sender, e);
    }

    private void txtReplaceReplace_KeyPress(object sender, KeyPressEventArgs e)
    {
        ReallyStupidCharacter_KeyPress(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        grpReplaceText = new GroupBox();
        lblReplaceArea = new Label();
        cboReplaceArea = new ComboBox();
        splReplaceText = new StartingPositionPicker();
        lblReplaceFind = new Label();
        txtReplaceFind = new TextBox();
        lblReplaceReplace = new Label();
        txtReplaceReplace = new TextBox();
        chkReplaceMatch = new CheckBox();
        chkReplaceOccurrence = new CheckBox();
        grpReplaceText.SuspendLayout();
        SuspendLayout();
        // 
        // grpReplaceText
        // 
        grpReplaceText.Controls.AddRange(new Control[] { lblReplaceArea, cboReplaceArea, splReplaceText, lblReplaceFind, txtReplaceFind, lblReplaceReplace, txtReplaceReplace, chkReplaceMatch, chkReplaceOccurrence });
        grpReplaceText.Dock = DockStyle.Fill;
        grpReplaceText.Font = new System.Drawing.Font("Tahoma", 8.25F);
        grpReplaceText.Name = nameof(grpReplaceText);
        grpReplaceText.Text = nameof(grpReplaceText);
        grpReplaceText.Tag = "RT";
        // 
        // area, position, texts and options, top to bottom
        // 
        lblReplaceArea.Location = new System.Drawing.Point(16, 20);
        lblReplaceArea.Size = new System.Drawing.Size(144, 16);
        lblReplaceArea.Text = nameof(lblReplaceArea);
        cboReplaceArea.DropDownStyle = ComboBoxStyle.DropDownList;
        cboReplaceArea.Items.AddRange(new object[] { StringTable.FilenameArea, StringTable.ExtensionArea, StringTable.AllArea });
        cboReplaceArea.Location = new System.Drawing.Point(16, 38);
        cboReplaceArea.Name = nameof(cboReplaceArea);
        cboReplaceArea.Size = new System.Drawing.Size(144, 21);
        cboReplaceArea.TabIndex = 0;
        cboReplaceArea.SelectedIndexChanged += Control_Changed;
        splReplaceText.DigitCount = 3;
        splReplaceText.Location = new System.Drawing.Point(16, 66);
        splReplaceText.Name = nameof(splReplaceText);
        splReplaceText.TabIndex = 1;
        splReplaceText.StartingPostionList_Changed += Control_Changed;
        lblReplaceFind.Location = new System.Drawing.Point(16, 112);
        lblReplaceFind.Size = new System.Drawing.Size(144, 16);
        lblReplaceFind.Text = nameof(lblReplaceFind);
        txtReplaceFind.Location = new System.Drawing.Point(16, 130);
        txtReplaceFind.Name = nameof(txtReplaceFind);
        txtReplaceFind.Size = new System.Drawing.Size(144, 21);
        txtReplaceFind.TabIndex = 2;
        txtReplaceFind.TextChanged += Control_Changed;
        txtReplaceFind.KeyPress += txtReplaceFind_KeyPress;
        lblReplaceReplace.Location = new System.Drawing.Point(16, 158);
        lblReplaceReplace.Size = new System.Drawing.Size(144, 16);
        lblReplaceReplace.Text = nameof(lblReplaceReplace);
        txtReplaceReplace.Location = new System.Drawing.Point(16, 176);
        txtReplaceReplace.Name = nameof(txtReplaceReplace);
        txtReplaceReplace.Size = new System.Drawing.Size(144, 21);
        txtReplaceReplace.TabIndex = 3;
        txtReplaceReplace.TextChanged += Control_Changed;
        txtReplaceReplace.KeyPress += txtReplaceReplace_KeyPress;
        chkReplaceMatch.Location = new System.Drawing.Point(16, 206);
        chkReplaceMatch.Name = nameof(chkReplaceMatch);
        chkReplaceMatch.Size = new System.Drawing.Size(144, 20);
        chkReplaceMatch.TabIndex = 4;
        chkReplaceMatch.Text = nameof(chkReplaceMatch);
        chkReplaceMatch.CheckedChanged += Control_Changed;
        chkReplaceOccurrence.Location = new System.Drawing.Point(16, 230);
        chkReplaceOccurrence.Name = nameof(chkReplaceOccurrence);
        chkReplaceOccurrence.Size = new System.Drawing.Size(144, 20);
        chkReplaceOccurrence.TabIndex = 5;
        chkReplaceOccurrence.Text = nameof(chkReplaceOccurrence);
        chkReplaceOccurrence.CheckedChanged += Control_Changed;
        // 
        // ReplaceTextPanel
        // 
        Controls.Add(grpReplaceText);
        Name = nameof(ReplaceTextPanel);
        Size = new System.Drawing.Size(168, 300);
        grpReplaceText.ResumeLayout(false);
        grpReplaceText.PerformLayout();
        ResumeLayout(false);
    }
}
