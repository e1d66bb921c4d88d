using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Zenretro.Common;
using Zenretro.Common.FileSystemLogic;

/// <summary>
/// Editor for an insert-numbers action. It keeps the increment's sign matched to the From→To
/// direction and turns the From/To/digits/current fields into the action string.
/// </summary>
public class InsertNumbersPanel : ActionEditorPanel
{
    public InsertNumbersPanel()
    {
        InitializeComponent();
    }

    #region Member Variables

    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.GroupBox grpInsertNumbers;
    internal ConstrainedNumericUpDown numInsertNumbersIncr;
    internal System.Windows.Forms.Label lblInsertNumbersIncr;
    internal NumericTextBox numInsertNumbersTo;
    internal NumericTextBox numInsertNumbersFrom;
    internal System.Windows.Forms.ComboBox cboInsertNumbersDigits;
    internal System.Windows.Forms.CheckBox chkInsertNumbersDigits;
    internal StartingPositionPicker splInsertNumbers;
    internal System.Windows.Forms.Label lblInsertNumbersTo;
    internal System.Windows.Forms.Label lblInsertNumbersFrom;
    internal System.Windows.Forms.Label label17;
    internal System.Windows.Forms.ComboBox cboInsertNumbersArea;
    private Label lblErrorFrom;
    private ToolTip tooltip;
    internal System.Windows.Forms.CheckBox chkInsertNumbersCurrent;
    private TableLayoutPanel tableLayoutPanel9;

    #endregion

    /// <summary>
    /// A preview needs a chosen area.
    /// </summary>
    internal override bool CanShowPreview { get { return cboInsertNumbersArea.SelectedIndex >= 0; } }

    #region "  RefreshControls  "

    internal override void RefreshControls()
    {
        // Replays the digits checkbox handler so the combo's enabled state and the preview match
        // the checkbox.
        this.chkNumberOfDigits_CheckedChanged(null, null);
    }

    #endregion

    #region "  Control Events  "

    #region chkNumberOfDigits_CheckedChanged

    /// <summary>
    /// The digits combo is usable only while the checkbox is ticked. When it gets enabled with
    /// nothing selected, the first entry is picked so GetAction has an entry to read.
    /// </summary>
    internal void chkNumberOfDigits_CheckedChanged(object sender, EventArgs e)
    {
        if (chkInsertNumbersDigits.Checked)
        {
            cboInsertNumbersDigits.Enabled = true;
            if (cboInsertNumbersDigits.SelectedIndex < 0)
            {
                cboInsertNumbersDigits.SelectedIndex = 0;
            }
        }
        else
        {
            cboInsertNumbersDigits.Enabled = false;
        }
        this.ShowPreview(sender, e);
    }

    #endregion

    #region numInsertNumbers_TextHasChanged

    /// <summary>
    /// Shared by the From and To boxes. AllowPreview is static, so it is switched off while the
    /// nested handlers below run and restored on every exit path; otherwise previews would stay off
    /// everywhere.
    /// </summary>
    private void numInsertNumbers_TextHasChanged(object _sender, EventArgs _e)
    {
        bool allowPreview = ActionEditorPanel.AllowPreview;
        ActionEditorPanel.AllowPreview = false;

        // Without a From value nothing else can be used, so every dependent control is disabled.
        if (!this.numInsertNumbersFrom.NumericValue.HasValue)
        {
            this.chkInsertNumbersDigits.Enabled = false;
            this.cboInsertNumbersDigits.Enabled = false;
            this.chkInsertNumbersCurrent.Enabled = false;
            this.lblInsertNumbersIncr.Enabled = false;
            this.numInsertNumbersIncr.Enabled = false;
            ActionEditorPanel.AllowPreview = allowPreview;
            this.ShowPreview(_sender, _e);
            return;
        }

        // Nullable compare: a From value with an empty To counts as different, so "current" stays
        // offered.
        this.chkInsertNumbersCurrent.Enabled = this.numInsertNumbersFrom.NumericValue != this.numInsertNumbersTo.NumericValue;
        this.chkInsertNumbersDigits.Enabled = true;
        this.cboInsertNumbersDigits.Enabled = true;
        // The ShowPreview calls inside these two handlers run while AllowPreview is false.
        this.chkInsertNumbersCurrent_CheckedChanged(null, null);
        this.chkNumberOfDigits_CheckedChanged(null, null);

        if (!this.numInsertNumbersFrom.NumericValue.HasValue)
        {
            this.numInsertNumbersIncr.ResetText();
        }
        else
        {
            // Passing a NumericTextBox as sender makes numToFrom_ValueChanged skip its own
            // preview; this method shows it at the end.
            this.numToFrom_ValueChanged(this.numInsertNumbersTo, _e);
        }

        // The text of the old choice is kept so the same count can be reselected after the list is
        // rebuilt.
        string selectedDigits = (this.cboInsertNumbersDigits.SelectedItem == null) ? null : this.cboInsertNumbersDigits.SelectedItem.ToString();
        // Uses the shorter of the two texts, and a minus sign counts as a character. From "5", To
        // "120" gives 1; "-12" alone gives 3.
        int digits = this.numInsertNumbersFrom.Text.Length;
        if (this.numInsertNumbersTo.NumericValue.HasValue)
        {
            digits = Math.Min(digits, this.numInsertNumbersTo.Text.Length);
        }

        this.cboInsertNumbersDigits.Items.Clear();
        // Below 2 the list starts with the special first caption and counting resumes at 2.
        if (digits < 2)
        {
            this.cboInsertNumbersDigits.Items.Add(GlobalMembers.caption_InsertNumbers_Digits_first);
            digits = 2;
        }
        // Entries run up to 18, the same limit as the boxes' MaxTextLength. For digits = 3 that is
        // 16 entries, 3 through 18.
        for (int count = digits; count < 19; count++)
        {
            this.cboInsertNumbersDigits.Items.Add(GlobalMembers.caption_InsertNumbers_Digits_prefix + count + GlobalMembers.caption_InsertNumbers_Digits_suffix);
        }

        if (selectedDigits != null && this.cboInsertNumbersDigits.Items.Contains(selectedDigits))
        {
            this.cboInsertNumbersDigits.SelectedItem = selectedDigits;
        }
        else
        {
            this.cboInsertNumbersDigits.SelectedIndex = 0;
        }

        ActionEditorPanel.AllowPreview = allowPreview;
        this.ShowPreview(_sender, _e);
    }

    #endregion

    #region numToFrom_ValueChanged

    /// <summary>
    /// Called by the increment's ValueChanged and by the text handler. From &lt; To forces a
    /// positive step, From &gt; To a negative one, and equal values (two empty boxes included)
    /// force 0. From 10, To 1, step 3 gives -3.
    /// </summary>
    private void numToFrom_ValueChanged(object sender, EventArgs e)
    {
        bool allowPreview = ActionEditorPanel.AllowPreview;
        ActionEditorPanel.AllowPreview = false;

        long? fromValue = this.numInsertNumbersFrom.NumericValue;
        long? toValue = this.numInsertNumbersTo.NumericValue;
        decimal incrValue = this.numInsertNumbersIncr.Value;

        if (fromValue.HasValue && toValue.HasValue && (fromValue.Value < toValue.Value) && (incrValue <= 0))
        {
            // Setting Value raises ValueChanged and re-enters here. The new sign no longer matches
            // the branch condition, so the re-entry changes nothing. 0 becomes 1 and -4 becomes 4.
            this.numInsertNumbersIncr.Value = Math.Abs(this.numInsertNumbersIncr.Value);
            this.numInsertNumbersIncr.Value = ((this.numInsertNumbersIncr.Value == 0) ? 1 : this.numInsertNumbersIncr.Value);
        }
        else if (fromValue.HasValue && toValue.HasValue && (fromValue.Value > toValue.Value) && (incrValue >= 0))
        {
            // Mirror of the branch above: 0 becomes -1 and 4 becomes -4.
            this.numInsertNumbersIncr.Value = 0 - Math.Abs(this.numInsertNumbersIncr.Value);
            this.numInsertNumbersIncr.Value = ((this.numInsertNumbersIncr.Value == 0) ? -1 : this.numInsertNumbersIncr.Value);
        }
        else if (fromValue == toValue)
        {
            this.numInsertNumbersIncr.Value = 0;
        }

        ActionEditorPanel.AllowPreview = allowPreview;

        if (sender is NumericTextBox)
        {
            return;
        }
        this.ShowPreview(sender, e);
    }

    #endregion

    #region cboInsertNumbersArea_SelectedValueChanged

    private void cboInsertNumbersArea_SelectedValueChanged(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    #endregion

    #region cboInsertNumbersDigits_SelectedValueChanged

    private void cboInsertNumbersDigits_SelectedValueChanged(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    #endregion

    #region splInsertNumbers_StartingPostionList_Changed (Event)

    private void splInsertNumbers_StartingPostionList_Changed(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    #endregion

    #region chkInsertNumbersCurrent_CheckedChanged

    /// <summary>
    /// Current mode swaps the From/To captions and tooltips and disables the increment. To may not
    /// be negative in this mode.
    /// </summary>
    private void chkInsertNumbersCurrent_CheckedChanged(object sender, EventArgs e)
    {
        if (chkInsertNumbersCurrent.Checked)
        {
            string tooltiptext = GlobalMembers.caption_UserControlInsertNumbers_lblInsertNumbersFrom_current;
            this.tooltip.SetToolTip(lblInsertNumbersFrom, tooltiptext);
            this.tooltip.SetToolTip(numInsertNumbersFrom.txtNumeric, tooltiptext);
            lblInsertNumbersFrom.Text = GlobalMembers.caption_UserControlInsertNumbers_lblInsertNumbersFrom_current;
            tooltiptext = GlobalMembers.caption_UserControlInsertNumbers_lblInsertNumbersTo_current;
            this.tooltip.SetToolTip(lblInsertNumbersTo, tooltiptext);
            this.tooltip.SetToolTip(numInsertNumbersTo.txtNumeric, tooltiptext);
            lblInsertNumbersTo.Text = GlobalMembers.caption_UserControlInsertNumbers_lblInsertNumbersTo_current;
            this.lblInsertNumbersIncr.Enabled = false;
            this.numInsertNumbersIncr.Enabled = false;
            this.numInsertNumbersTo.AllowNegative = false;
            this.numInsertNumbersTo.Refresh();
        }
        else
        {
            tooltip.SetToolTip(lblInsertNumbersFrom, "");
            tooltip.SetToolTip(numInsertNumbersFrom.txtNumeric, "");
            lblInsertNumbersFrom.Text = GlobalMembers.caption_UserControlInsertNumbers_lblInsertNumbersFrom;
            tooltip.SetToolTip(lblInsertNumbersTo, "");
            tooltip.SetToolTip(numInsertNumbersTo.txtNumeric, "");
            lblInsertNumbersTo.Text = GlobalMembers.caption_UserControlInsertNumbers_lblInsertNumbersTo;
            this.numInsertNumbersTo.AllowNegative = true;
            // A step only means something when To exists and differs from From.
            if (this.numInsertNumbersTo.NumericValue.HasValue &&
                (this.numInsertNumbersFrom.NumericValue != this.numInsertNumbersTo.NumericValue))
            {
                this.lblInsertNumbersIncr.Enabled = true;
                this.numInsertNumbersIncr.Enabled = true;
            }
            else
            {
                this.lblInsertNumbersIncr.Enabled = false;
                this.numInsertNumbersIncr.Enabled = false;
            }
        }
        this.ShowPreview(sender, e);
    }

    #endregion

    #endregion

    #region "  GetAction  "

    /// <summary>
    /// Returns null, and shows the red "!" beside From, while From is empty.
    /// </summary>
    internal override string GetAction()
    {

        StringBuilder action = new StringBuilder();
        if (numInsertNumbersFrom.Text == "")
        {
            lblErrorFrom.Visible = true;
            return null;
        }
        lblErrorFrom.Visible = false;

        action.Append(GlobalMembers.caption_InsertNumbers_Action);
        action.Append(ActionEditorPanel.BuildAreaText(cboInsertNumbersArea));
        action.Append(ActionEditorPanel.BuildStartingCode(this.splInsertNumbers));
        action.Append(GlobalMembers.caption_InsertNumbers_Action_from + this.numInsertNumbersFrom.Text + GlobalMembers.caption_InsertNumbers_Action_to);
        action.Append(GlobalMembers.caption_InsertNumbers_Action_incrementBy + this.numInsertNumbersIncr.Value + GlobalMembers.caption_InsertNumbers_Action_lastDigit);
        action.Append(GlobalMembers.caption_InsertNumbers_Action_until + this.numInsertNumbersTo.Text + GlobalMembers.caption_InsertNumbers_Action_finallDigit);
        if (chkInsertNumbersDigits.Checked)
        {
            // The count is taken from the first digit up to the next space in the entry text, so
            // entry captions need a space after the number.
            string dig = cboInsertNumbersDigits.SelectedItem.ToString();
            int pos = dig.IndexOfAny(new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' });
            action.Append(GlobalMembers.caption_InsertNumbers_Action_numOfDigits + dig.Substring(pos, dig.IndexOf(" ", pos) - pos) + GlobalMembers.caption_InsertNumbers_Action_2);
        }
        // The current flag is Constant._cstNthAgain when ticked, otherwise "0".
        action.Append(GlobalMembers.caption_InsertNumbers_Action_current + (this.chkInsertNumbersCurrent.Checked ? Constant._cstNthAgain : "0") + GlobalMembers.caption_InsertNumbers_Action_6);
        return action.ToString();
    }
    #endregion

    #region "  Reset  "

    /// <summary>
    /// Restores defaults: area 0, position End, From "1", To empty, step 0 with the step controls
    /// disabled.
    /// </summary>
    internal override void Reset()
    {
        this.cboInsertNumbersArea.SelectedIndex = 0;
        this.splInsertNumbers.SelectedPosition = StartingPositionPicker.StartingPosition.End;
        this.splInsertNumbers.StartingPositionClear();
        this.numInsertNumbersFrom.Text = "1";
        this.numInsertNumbersIncr.Value = 0;
        this.chkInsertNumbersDigits.Checked = false;
        this.cboInsertNumbersDigits.SelectedIndex = 0;
        this.lblInsertNumbersIncr.Enabled = false;
        this.numInsertNumbersIncr.Enabled = false;
        if (chkInsertNumbersCurrent.Checked)
        {
            this.numInsertNumbersFrom.Text = "1";
            this.numInsertNumbersTo.Text = "";
        }
        else
        {
            this.numInsertNumbersFrom.Text = "1";
            this.numInsertNumbersTo.Text = "";
        }
    }
    #endregion

    #region "  Disposer  "

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region "  Component Designer generated code"

    /// <summary>
    /// The increment's Minimum and Maximum have the same magnitude, so the Abs and negation in
    /// numToFrom_ValueChanged stay in range.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.grpInsertNumbers = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
        this.label17 = new System.Windows.Forms.Label();
        this.cboInsertNumbersDigits = new System.Windows.Forms.ComboBox();
        this.chkInsertNumbersCurrent = new System.Windows.Forms.CheckBox();
        this.chkInsertNumbersDigits = new System.Windows.Forms.CheckBox();
        this.lblInsertNumbersIncr = new System.Windows.Forms.Label();
        this.numInsertNumbersTo = new NumericTextBox();
        this.cboInsertNumbersArea = new System.Windows.Forms.ComboBox();
        this.numInsertNumbersFrom = new NumericTextBox();
        this.lblErrorFrom = new System.Windows.Forms.Label();
        this.splInsertNumbers = new StartingPositionPicker();
        this.lblInsertNumbersFrom = new System.Windows.Forms.Label();
        this.lblInsertNumbersTo = new System.Windows.Forms.Label();
        this.numInsertNumbersIncr = new ConstrainedNumericUpDown();
        this.tooltip = new ToolTip(this.components);
        this.grpInsertNumbers.SuspendLayout();
        this.tableLayoutPanel9.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numInsertNumbersIncr)).BeginInit();
        base.SuspendLayout();
        //grpInsertNumbers
        this.grpInsertNumbers.Controls.Add(this.tableLayoutPanel9);
        this.grpInsertNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpInsertNumbers.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.grpInsertNumbers.Location = new System.Drawing.Point(0, 0);
        this.grpInsertNumbers.Name = "grpInsertNumbers";
        this.grpInsertNumbers.Size = new System.Drawing.Size(168, 300);
        this.grpInsertNumbers.TabIndex = 4;
        this.grpInsertNumbers.TabStop = false;
        this.grpInsertNumbers.Tag = "Insert";
        this.grpInsertNumbers.Text = "Insert Numbers";
        //tableLayoutPanel9
        this.tableLayoutPanel9.ColumnCount = 3;
        this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.35821f));
        this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.64179f));
        this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28f));
        this.tableLayoutPanel9.Controls.Add(this.label17, 0, 0);
        this.tableLayoutPanel9.Controls.Add(this.cboInsertNumbersDigits, 0, 9);
        this.tableLayoutPanel9.Controls.Add(this.chkInsertNumbersCurrent, 0, 5);
        this.tableLayoutPanel9.Controls.Add(this.chkInsertNumbersDigits, 0, 8);
        this.tableLayoutPanel9.Controls.Add(this.lblInsertNumbersIncr, 0, 6);
        this.tableLayoutPanel9.Controls.Add(this.numInsertNumbersTo, 1, 4);
        this.tableLayoutPanel9.Controls.Add(this.cboInsertNumbersArea, 0, 1);
        this.tableLayoutPanel9.Controls.Add(this.numInsertNumbersFrom, 1, 3);
        this.tableLayoutPanel9.Controls.Add(this.lblErrorFrom, 2, 3);
        this.tableLayoutPanel9.Controls.Add(this.splInsertNumbers, 0, 2);
        this.tableLayoutPanel9.Controls.Add(this.lblInsertNumbersFrom, 0, 3);
        this.tableLayoutPanel9.Controls.Add(this.lblInsertNumbersTo, 0, 4);
        this.tableLayoutPanel9.Controls.Add(this.numInsertNumbersIncr, 0, 7);
        this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 17);
        this.tableLayoutPanel9.Name = "tableLayoutPanel9";
        this.tableLayoutPanel9.RowCount = 10;
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.093191f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.677421f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.56273f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.03584f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.677421f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.677421f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.734767f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.90322f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.602151f));
        this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.03584f));
        this.tableLayoutPanel9.Size = new System.Drawing.Size(162, 280);
        this.tableLayoutPanel9.TabIndex = 15;
        //label17
        this.tableLayoutPanel9.SetColumnSpan(this.label17, 3);
        this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label17.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.label17.Location = new System.Drawing.Point(3, 0);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(156, 17);
        this.label17.TabIndex = 0;
        this.label17.Text = "Batch Maestro can automatically insert sequential numbers, in increments of your choosing, to," + ControlChars.NewLine + "an area of your choice." + ControlChars.NewLine + "The numbers are inserted at the Starting Position.";
        //cboInsertNumbersDigits
        this.tableLayoutPanel9.SetColumnSpan(this.cboInsertNumbersDigits, 3);
        this.cboInsertNumbersDigits.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cboInsertNumbersDigits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboInsertNumbersDigits.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.cboInsertNumbersDigits.Location = new System.Drawing.Point(3, 254);
        this.cboInsertNumbersDigits.Name = "cboInsertNumbersDigits";
        this.cboInsertNumbersDigits.Size = new System.Drawing.Size(156, 21);
        this.cboInsertNumbersDigits.TabIndex = 11;
        this.tooltip.SetToolTip(this.cboInsertNumbersDigits, "Minimum three digits for Numners 0 - 99, Minimum four digits for Numbers 0 - 999, " + ControlChars.NewLine + "Minimum five digits for Numbers 0 - 9999 and so on." + ControlChars.NewLine + "Ex: 100 is required for Numbers 0 - 100 to have leading zeros.");
        this.cboInsertNumbersDigits.SelectedIndexChanged += new System.EventHandler(this.cboInsertNumbersDigits_SelectedValueChanged);
        //chkInsertNumbersCurrent
        this.chkInsertNumbersCurrent.AutoSize = true;
        this.tableLayoutPanel9.SetColumnSpan(this.chkInsertNumbersCurrent, 3);
        this.chkInsertNumbersCurrent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chkInsertNumbersCurrent.Location = new System.Drawing.Point(3, 151);
        this.chkInsertNumbersCurrent.Name = "chkInsertNumbersCurrent";
        this.chkInsertNumbersCurrent.Size = new System.Drawing.Size(156, 21);
        this.chkInsertNumbersCurrent.TabIndex = 7;
        this.chkInsertNumbersCurrent.Text = "Next Number in Current Batch";
        this.tooltip.SetToolTip(this.chkInsertNumbersCurrent, "Determines the first, last, and incrementing values from the last sequence used" + ControlChars.NewLine + "by Batch Maestro." + ControlChars.NewLine + "Next numbers will be Current Batch." + ControlChars.NewLine + "The starting number for each Batch Maestro session is recorded.");
        this.chkInsertNumbersCurrent.UseVisualStyleBackColor = true;
        this.chkInsertNumbersCurrent.CheckedChanged += new System.EventHandler(this.chkInsertNumbersCurrent_CheckedChanged);
        //chkInsertNumbersDigits
        this.tableLayoutPanel9.SetColumnSpan(this.chkInsertNumbersDigits, 3);
        this.chkInsertNumbersDigits.Dock = System.Windows.Forms.DockStyle.Fill;
        this.chkInsertNumbersDigits.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.chkInsertNumbersDigits.Location = new System.Drawing.Point(3, 230);
        this.chkInsertNumbersDigits.Name = "chkInsertNumbersDigits";
        this.chkInsertNumbersDigits.Size = new System.Drawing.Size(156, 18);
        this.chkInsertNumbersDigits.TabIndex = 10;
        this.chkInsertNumbersDigits.Text = "Number of Digits";
        this.tooltip.SetToolTip(this.chkInsertNumbersDigits, "Selecting the box allow to choose number of digits to display. The digits can be " + ControlChars.NewLine + "up to 18 long.");
        this.chkInsertNumbersDigits.CheckedChanged += new System.EventHandler(this.chkNumberOfDigits_CheckedChanged);
        //lblInsertNumbersIncr
        this.tableLayoutPanel9.SetColumnSpan(this.lblInsertNumbersIncr, 3);
        this.lblInsertNumbersIncr.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblInsertNumbersIncr.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.lblInsertNumbersIncr.Location = new System.Drawing.Point(3, 175);
        this.lblInsertNumbersIncr.Name = "lblInsertNumbersIncr";
        this.lblInsertNumbersIncr.Size = new System.Drawing.Size(156, 16);
        this.lblInsertNumbersIncr.TabIndex = 8;
        this.lblInsertNumbersIncr.Text = "Increment By";
        this.lblInsertNumbersIncr.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        //numInsertNumbersTo
        this.numInsertNumbersTo.AllowDecimal = false;
        this.numInsertNumbersTo.AllowNegative = true;
        this.numInsertNumbersTo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.numInsertNumbersTo.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.numInsertNumbersTo.Location = new System.Drawing.Point(41, 124);
        this.numInsertNumbersTo.MaxTextLength = 18;
        this.numInsertNumbersTo.Name = "numInsertNumbersTo";
        this.numInsertNumbersTo.NumericValue = ((long?)(null));
        this.numInsertNumbersTo.Size = new System.Drawing.Size(90, 21);
        this.numInsertNumbersTo.TabIndex = 6;
        this.tooltip.SetToolTip(this.numInsertNumbersTo, "");
        this.numInsertNumbersTo.TextHasChanged += new System.EventHandler(this.numInsertNumbers_TextHasChanged);
        //cboInsertNumbersArea
        this.tableLayoutPanel9.SetColumnSpan(this.cboInsertNumbersArea, 3);
        this.cboInsertNumbersArea.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cboInsertNumbersArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboInsertNumbersArea.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.cboInsertNumbersArea.Items.AddRange(new object[] { "BaseName before any Separator", "Ext Before Separator before Last Way", "Last Way" });
        this.cboInsertNumbersArea.Location = new System.Drawing.Point(3, 20);
        this.cboInsertNumbersArea.Name = "cboInsertNumbersArea";
        this.cboInsertNumbersArea.Size = new System.Drawing.Size(156, 21);
        this.cboInsertNumbersArea.TabIndex = 1;
        this.cboInsertNumbersArea.SelectedIndexChanged += new System.EventHandler(this.cboInsertNumbersArea_SelectedValueChanged);
        //numInsertNumbersFrom
        this.numInsertNumbersFrom.AllowDecimal = false;
        this.numInsertNumbersFrom.AllowNegative = true;
        this.numInsertNumbersFrom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.numInsertNumbersFrom.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.numInsertNumbersFrom.Location = new System.Drawing.Point(41, 96);
        this.numInsertNumbersFrom.MaxTextLength = 18;
        this.numInsertNumbersFrom.Name = "numInsertNumbersFrom";
        this.numInsertNumbersFrom.NumericValue = ((long?)(null));
        this.numInsertNumbersFrom.Size = new System.Drawing.Size(90, 22);
        this.numInsertNumbersFrom.TabIndex = 4;
        this.tooltip.SetToolTip(this.numInsertNumbersFrom, "");
        this.numInsertNumbersFrom.TextHasChanged += new System.EventHandler(this.numInsertNumbers_TextHasChanged);
        //lblErrorFrom
        this.lblErrorFrom.Font = new System.Drawing.Font("Verdana", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.lblErrorFrom.ForeColor = System.Drawing.Color.Red;
        this.lblErrorFrom.Location = new System.Drawing.Point(137, 93);
        this.lblErrorFrom.Name = "lblErrorFrom";
        this.lblErrorFrom.Size = new System.Drawing.Size(11, 21);
        this.lblErrorFrom.TabIndex = 14;
        this.lblErrorFrom.Text = "!";
        this.lblErrorFrom.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.lblErrorFrom.Visible = false;
        //splInsertNumbers
        this.tableLayoutPanel9.SetColumnSpan(this.splInsertNumbers, 3);
        this.splInsertNumbers.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splInsertNumbers.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.splInsertNumbers.Location = new System.Drawing.Point(3, 47);
        this.splInsertNumbers.DigitCount = 3;
        this.splInsertNumbers.MinimumSize = new System.Drawing.Size(144, 40);
        this.splInsertNumbers.Name = "splInsertNumbers";
        this.splInsertNumbers.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
        this.splInsertNumbers.Size = new System.Drawing.Size(156, 40);
        this.splInsertNumbers.PositionValue = ((int?)(null));
        this.splInsertNumbers.TabIndex = 2;
        this.splInsertNumbers.StartingPostionList_Changed += new System.EventHandler(this.splInsertNumbers_StartingPostionList_Changed);
        //lblInsertNumbersFrom
        this.lblInsertNumbersFrom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblInsertNumbersFrom.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.lblInsertNumbersFrom.Location = new System.Drawing.Point(3, 93);
        this.lblInsertNumbersFrom.Name = "lblInsertNumbersFrom";
        this.lblInsertNumbersFrom.Size = new System.Drawing.Size(32, 28);
        this.lblInsertNumbersFrom.TabIndex = 3;
        this.lblInsertNumbersFrom.Text = "From";
        this.lblInsertNumbersFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //lblInsertNumbersTo
        this.lblInsertNumbersTo.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblInsertNumbersTo.Font = new System.Drawing.Font("Verdana", 8.25f);
        this.lblInsertNumbersTo.Location = new System.Drawing.Point(3, 121);
        this.lblInsertNumbersTo.Name = "lblInsertNumbersTo";
        this.lblInsertNumbersTo.Size = new System.Drawing.Size(32, 27);
        this.lblInsertNumbersTo.TabIndex = 5;
        this.lblInsertNumbersTo.Text = "To";
        this.lblInsertNumbersTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        //numInsertNumbersIncr
        this.tableLayoutPanel9.SetColumnSpan(this.numInsertNumbersIncr, 3);
        this.numInsertNumbersIncr.Dock = System.Windows.Forms.DockStyle.Fill;
        this.numInsertNumbersIncr.Location = new System.Drawing.Point(3, 194);
        this.numInsertNumbersIncr.Maximum = new decimal(new int[] { -1486618625, 232830643, 0, 0 });
        this.numInsertNumbersIncr.Minimum = new decimal(new int[] { -1486618625, 232830643, 0, -2147483648 });
        this.numInsertNumbersIncr.Name = "numInsertNumbersIncr";
        this.numInsertNumbersIncr.Size = new System.Drawing.Size(156, 21);
        this.numInsertNumbersIncr.TabIndex = 9;
        this.tooltip.SetToolTip(this.numInsertNumbersIncr, "If absolute value of the increment is not large enough to" + ControlChars.NewLine + "request more digits, leading zeros are maintained " + ControlChars.NewLine + "in the inserted strings. " + ControlChars.NewLine + "Ex: numbers 00008, 00006, 00004, 00002 will produce " + ControlChars.NewLine + "4 sets of 2 leading zeros and 3 sets of 1 leading " + ControlChars.NewLine + "zero on the first 7 batch file renames. ");
        this.numInsertNumbersIncr.ValueChanged += new System.EventHandler(this.numToFrom_ValueChanged);
        //General
        this.tooltip.IsBalloon = true;
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(this.grpInsertNumbers);
        base.Name = "";
        this.grpInsertNumbers.ResumeLayout(false);
        this.tableLayoutPanel9.ResumeLayout(false);
        this.tableLayoutPanel9.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.numInsertNumbersIncr)).EndInit();
        base.ResumeLayout(false);
    }
    #endregion
}
