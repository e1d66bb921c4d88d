using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public class InsertDatesControl : ActionEditorPanel
{
    public InsertDatesControl()
    {
        InitializeComponent();
    }

    private System.ComponentModel.IContainer components;
    internal System.Windows.Forms.GroupBox grpInsertDates;
    internal System.Windows.Forms.DateTimePicker datInsertDatesToTime;
    internal System.Windows.Forms.DateTimePicker datInsertDatesFromTime;
    internal System.Windows.Forms.Label label5;
    internal System.Windows.Forms.ComboBox cboInsertDatesFormat;
    internal ConstrainedNumericUpDown numInsertDatesIncr;
    internal System.Windows.Forms.ComboBox cboInsertDatesIncrement;
    internal System.Windows.Forms.CheckBox chkInsertDatesIncrement;
    internal StartingPositionPicker splInsertDates;
    internal System.Windows.Forms.DateTimePicker datInsertDatesToDate;
    internal System.Windows.Forms.DateTimePicker datInsertDatesFromDate;
    internal System.Windows.Forms.Label lblInsertDatesTo;
    internal System.Windows.Forms.Label lblInsertDatesFrom;
    internal System.Windows.Forms.Label label25;
    internal System.Windows.Forms.ComboBox cboInsertDatesArea;
    private System.Windows.Forms.TableLayoutPanel tlpMain;

    internal override bool CanShowPreview
    {
        get
        {
            // A SelectedIndex of -1 means no area is chosen, and a preview needs an area.
            return cboInsertDatesArea.SelectedIndex >= 0;
        }
    }

    internal override void RefreshControls()
    {
        // Reuses the checkbox handler with null arguments to resync the labels, the enabled states
        // and the increment's sign with the current values.
        chkInsertDatesIncrement_CheckedChanged(null, null);
    }

    internal override void Reset()
    {
        cboInsertDatesArea.SelectedIndex = 0;
        splInsertDates.SelectedPosition = StartingPositionPicker.StartingPosition.End;
        splInsertDates.StartingPositionClear();
        numInsertDatesIncr.Value = 1;
        cboInsertDatesIncrement.SelectedIndex = 0;
        cboInsertDatesFormat.SelectedIndex = 0;
        chkInsertDatesIncrement.Checked = false;
        datInsertDatesFromDate.Value = DateTime.Now.Date;
        datInsertDatesFromTime.Value = DateTime.Now;
        datInsertDatesToDate.Value = DateTime.Now.Date;
        datInsertDatesToTime.Value = DateTime.Now;
    }

    private void cboInsertDatesFormat_TextChanged(object sender, EventArgs e)
    {
        // Lowercase m means minutes and uppercase M means month, so only m counts here. This
        // branch only enables the To pickers. When the range is off, the checkbox handler keeps
        // them disabled.
        if (!cboInsertDatesFormat.Text.Contains("h") && !cboInsertDatesFormat.Text.Contains("H") && !cboInsertDatesFormat.Text.Contains("m") && !cboInsertDatesFormat.Text.Contains("s"))
        {
            datInsertDatesFromTime.Enabled = false;
            datInsertDatesToTime.Enabled = false;
        }
        else
        {
            datInsertDatesFromTime.Enabled = true;
            if (chkInsertDatesIncrement.Checked)
                datInsertDatesToTime.Enabled = true;
        }
        // Uppercase M is included here because it means month.
        if (!cboInsertDatesFormat.Text.Contains("y") && !cboInsertDatesFormat.Text.Contains("Y") && !cboInsertDatesFormat.Text.Contains("M") && !cboInsertDatesFormat.Text.Contains("d"))
        {
            datInsertDatesFromDate.Enabled = false;
            datInsertDatesToDate.Enabled = false;
        }
        else
        {
            datInsertDatesFromDate.Enabled = true;
            if (chkInsertDatesIncrement.Checked)
                datInsertDatesToDate.Enabled = true;
        }
        ShowPreview(null, null);
    }

    internal void chkInsertDatesIncrement_CheckedChanged(object sender, EventArgs e)
    {
        if (chkInsertDatesIncrement.Checked)
        {
            lblInsertDatesFrom.Text = StringTable.DateRange0;
            lblInsertDatesTo.Enabled = true;
            datInsertDatesToDate.Enabled = true;
            datInsertDatesToTime.Enabled = true;
            numInsertDatesIncr.Enabled = true;
            cboInsertDatesIncrement.Enabled = true;
        }
        else
        {
            lblInsertDatesFrom.Text = StringTable.DateFormat_HL;
            lblInsertDatesTo.Enabled = false;
            datInsertDatesToDate.Enabled = false;
            datInsertDatesToTime.Enabled = false;
            numInsertDatesIncr.Enabled = false;
            cboInsertDatesIncrement.Enabled = false;
        }
        // Preview is suspended while the format rules are reapplied. The call below then shows a
        // single preview.
        bool allowPreview = AllowPreview;
        AllowPreview = false;
        cboInsertDatesFormat_TextChanged(sender, e);
        AllowPreview = allowPreview;
        numInsertDates_ValueChanged(null, null);
    }

    private void numInsertDates_ValueChanged(object sender, EventArgs e)
    {
        if (chkInsertDatesIncrement.Checked && AllowPreview)
        {
            // Setting Value raises ValueChanged again. With AllowPreview off, those nested calls
            // skip this block.
            bool allowPreview = AllowPreview;
            AllowPreview = false;
            // Joins the date picker's day to the time picker's hour, minute and second, dropping
            // milliseconds.
            DateTime fromDate = datInsertDatesFromDate.Value.Date.AddHours(datInsertDatesFromTime.Value.Hour).AddMinutes(datInsertDatesFromTime.Value.Minute).AddSeconds(datInsertDatesFromTime.Value.Second);
            DateTime toDate = datInsertDatesToDate.Value.Date.AddHours(datInsertDatesToTime.Value.Hour).AddMinutes(datInsertDatesToTime.Value.Minute).AddSeconds(datInsertDatesToTime.Value.Second);
            // The increment's sign follows the range's direction, and zero becomes ±1. For
            // example, from the 2nd to the 1st with increment 3 gives -3. Equal ends leave the
            // value as it is.
            if (fromDate < toDate && numInsertDatesIncr.Value <= 0)
            {
                numInsertDatesIncr.Value = Math.Abs(numInsertDatesIncr.Value);
                if (numInsertDatesIncr.Value == 0)
                    numInsertDatesIncr.Value = 1;
            }
            else if (fromDate > toDate && numInsertDatesIncr.Value >= 0)
            {
                numInsertDatesIncr.Value = -Math.Abs(numInsertDatesIncr.Value);
                if (numInsertDatesIncr.Value == 0)
                    numInsertDatesIncr.Value = -1;
            }
            AllowPreview = allowPreview;
        }
        ShowPreview(sender, e);
    }

    internal override string GetAction()
    {
        string startingPositionCode = BuildStartingCode(splInsertDates);
        // && binds tighter than ||. A zero increment is rejected only while the range is on.
        if (chkInsertDatesIncrement.Checked && numInsertDatesIncr.Value == 0 || cboInsertDatesFormat.Text.Trim().Length == 0 || !StartingPositionIsValid(splInsertDates))
        {
            return null;
        }
        try
        {
            // Trial format on a fixed date. Any exception from an invalid format makes the action
            // null.
            new DateTime(2000, 1, 1).ToString(cboInsertDatesFormat.Text);
        }
        catch
        {
            return null;
        }
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append(StringTable.Action_InsertDates);
        stringBuilder.Append(BuildAreaText(cboInsertDatesArea));
        stringBuilder.Append(startingPositionCode);
        // The fixed culture keeps the stored date text the same whatever the user's regional
        // settings are.
        stringBuilder.Append(StringTable.InsertDatesFromDate + datInsertDatesFromDate.Value.ToString(StringTable.INTERNAL_ISOFormat, WizardStepBinder.ukCulture) + " " + datInsertDatesFromTime.Value.ToString(StringTable.INTERNAL_ISOTime, WizardStepBinder.ukCulture) + StringTable.EndOfString);
        stringBuilder.Append(StringTable.InsertDatesFormat + cboInsertDatesFormat.Text + StringTable.EndOfString);
        // Increment, unit and To date are written only while the range is on.
        if (chkInsertDatesIncrement.Checked)
        {
            stringBuilder.Append(StringTable.InsertDatesIncr + numInsertDatesIncr.Value + StringTable.EndOfString);
            // The unit is stored as its list index: 0 for Seconds through 6 for Years. Reordering
            // the items changes the meaning of saved actions.
            stringBuilder.Append(StringTable.UpDown + cboInsertDatesIncrement.SelectedIndex + StringTable.EndOfString);
            stringBuilder.Append(StringTable.InsertDatesToDate + datInsertDatesToDate.Value.ToString(StringTable.INTERNAL_ISOFormat, WizardStepBinder.ukCulture) + " " + datInsertDatesToTime.Value.ToString(StringTable.INTERNAL_ISOTime, WizardStepBinder.ukCulture) + StringTable.EndOfString);
        }
        return stringBuilder.ToString();
    }

    private void cboInsertDatesIncrement_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    private void splInsertDates_StartingPositionChanged(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    private void cboInsertDatesArea_SelectedIndexChanged(object sender, EventArgs e)
    {
        ShowPreview(sender, e);
    }

    private void cboInsertDatesFormat_KeyPress(object sender, KeyPressEventArgs e)
    {
        ReallyStupidCharacter_KeyPress(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.grpInsertDates = new System.Windows.Forms.GroupBox();
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.label25 = new System.Windows.Forms.Label();
        this.datInsertDatesToTime = new System.Windows.Forms.DateTimePicker();
        this.cboInsertDatesArea = new System.Windows.Forms.ComboBox();
        this.datInsertDatesToDate = new System.Windows.Forms.DateTimePicker();
        this.splInsertDates = new StartingPositionPicker();
        this.lblInsertDatesTo = new System.Windows.Forms.Label();
        this.label5 = new System.Windows.Forms.Label();
        this.cboInsertDatesFormat = new System.Windows.Forms.ComboBox();
        this.lblInsertDatesFrom = new System.Windows.Forms.Label();
        this.datInsertDatesFromDate = new System.Windows.Forms.DateTimePicker();
        this.datInsertDatesFromTime = new System.Windows.Forms.DateTimePicker();
        this.chkInsertDatesIncrement = new System.Windows.Forms.CheckBox();
        this.numInsertDatesIncr = new ConstrainedNumericUpDown();
        this.cboInsertDatesIncrement = new System.Windows.Forms.ComboBox();
        this.grpInsertDates.SuspendLayout();
        this.tlpMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.numInsertDatesIncr).BeginInit();
        this.SuspendLayout();
        this.grpInsertDates.Controls.Add(this.tlpMain);
        this.grpInsertDates.Dock = DockStyle.Fill;
        this.grpInsertDates.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.grpInsertDates.Location = new System.Drawing.Point(0, 0);
        this.grpInsertDates.Name = "grpInsertDates";
        this.grpInsertDates.Size = new Size(168, 300);
        this.grpInsertDates.TabIndex = 8;
        this.grpInsertDates.TabStop = false;
        this.grpInsertDates.Tag = HelpIndex.INSERT_DATES;
        this.grpInsertDates.Text = StringTable.InsertDates;
        this.tlpMain.ColumnCount = 2;
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
        this.tlpMain.Controls.Add(this.label25, 0, 0);
        this.tlpMain.Controls.Add(this.datInsertDatesToTime, 1, 10);
        this.tlpMain.Controls.Add(this.cboInsertDatesArea, 0, 1);
        this.tlpMain.Controls.Add(this.datInsertDatesToDate, 0, 10);
        this.tlpMain.Controls.Add(this.splInsertDates, 0, 2);
        this.tlpMain.Controls.Add(this.lblInsertDatesTo, 0, 9);
        this.tlpMain.Controls.Add(this.label5, 0, 3);
        this.tlpMain.Controls.Add(this.cboInsertDatesFormat, 0, 4);
        this.tlpMain.Controls.Add(this.lblInsertDatesFrom, 0, 5);
        this.tlpMain.Controls.Add(this.datInsertDatesFromDate, 0, 6);
        this.tlpMain.Controls.Add(this.datInsertDatesFromTime, 1, 6);
        this.tlpMain.Controls.Add(this.chkInsertDatesIncrement, 0, 7);
        this.tlpMain.Controls.Add(this.numInsertDatesIncr, 0, 8);
        this.tlpMain.Controls.Add(this.cboInsertDatesIncrement, 1, 8);
        this.tlpMain.Dock = DockStyle.Fill;
        this.tlpMain.Location = new System.Drawing.Point(3, 17);
        this.tlpMain.Name = "tlpMain";
        this.tlpMain.RowCount = 11;
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 6.428571f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 11.42857f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 17.5f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 4.642857f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 4.642857f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10.35714f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 10.71429f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 8.571428f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 9.285714f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 5.714286f));
        this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 9.090909f));
        this.tlpMain.Size = new Size(162, 280);
        this.tlpMain.TabIndex = 14;
        this.tlpMain.SetColumnSpan(this.label25, 2);
        this.label25.Dock = DockStyle.Fill;
        this.label25.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.label25.Location = new System.Drawing.Point(3, 0);
        this.label25.Name = "label25";
        this.label25.Size = new Size(156, 18);
        this.label25.TabIndex = 0;
        this.label25.Text = StringTable.Area;
        this.label25.TextAlign = ContentAlignment.BottomLeft;
        this.datInsertDatesToTime.CustomFormat = StringTable.INTERNAL_TimeFormat;
        this.datInsertDatesToTime.Dock = DockStyle.Fill;
        this.datInsertDatesToTime.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.datInsertDatesToTime.Format = DateTimePickerFormat.Custom;
        this.datInsertDatesToTime.Location = new System.Drawing.Point(84, 253);
        this.datInsertDatesToTime.Name = "datInsertDatesToTime";
        this.datInsertDatesToTime.ShowUpDown = true;
        this.datInsertDatesToTime.Size = new Size(75, 21);
        this.datInsertDatesToTime.TabIndex = 13;
        this.datInsertDatesToTime.ValueChanged += new EventHandler(numInsertDates_ValueChanged);
        this.tlpMain.SetColumnSpan(this.cboInsertDatesArea, 2);
        this.cboInsertDatesArea.Dock = DockStyle.Fill;
        this.cboInsertDatesArea.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboInsertDatesArea.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.cboInsertDatesArea.Items.AddRange(new object[]
        {
          StringTable.BasenameString,
          StringTable.Ext,
          StringTable.FullnameString
        });
        this.cboInsertDatesArea.Location = new System.Drawing.Point(3, 21);
        this.cboInsertDatesArea.Name = "cboInsertDatesArea";
        this.cboInsertDatesArea.Size = new Size(156, 21);
        this.cboInsertDatesArea.TabIndex = 1;
        this.cboInsertDatesArea.SelectedIndexChanged += new EventHandler(cboInsertDatesArea_SelectedIndexChanged);
        this.datInsertDatesToDate.Dock = DockStyle.Fill;
        this.datInsertDatesToDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.datInsertDatesToDate.Format = DateTimePickerFormat.Short;
        this.datInsertDatesToDate.Location = new System.Drawing.Point(3, 253);
        this.datInsertDatesToDate.Name = "datInsertDatesToDate";
        this.datInsertDatesToDate.Size = new Size(75, 21);
        this.datInsertDatesToDate.TabIndex = 12;
        this.datInsertDatesToDate.ValueChanged += new EventHandler(numInsertDates_ValueChanged);
        this.tlpMain.SetColumnSpan(this.splInsertDates, 2);
        this.splInsertDates.Dock = DockStyle.Fill;
        this.splInsertDates.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.splInsertDates.Location = new System.Drawing.Point(3, 53);
        this.splInsertDates.DigitCount = 3;
        this.splInsertDates.MinimumSize = new Size(144, 40);
        this.splInsertDates.Name = "splInsertDates";
        this.splInsertDates.SelectedPosition = StartingPositionPicker.StartingPosition.Start;
        this.splInsertDates.Size = new Size(156, 40);
        this.splInsertDates.PositionValue = null;
        this.splInsertDates.TabIndex = 2;
        this.splInsertDates.StartingPostionList_Changed += new EventHandler(splInsertDates_StartingPositionChanged);
        this.tlpMain.SetColumnSpan(this.lblInsertDatesTo, 2);
        this.lblInsertDatesTo.Dock = DockStyle.Fill;
        this.lblInsertDatesTo.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblInsertDatesTo.Location = new System.Drawing.Point(3, 234);
        this.lblInsertDatesTo.Name = "lblInsertDatesTo";
        this.lblInsertDatesTo.Size = new Size(156, 16);
        this.lblInsertDatesTo.TabIndex = 11;
        this.lblInsertDatesTo.Text = StringTable.InsertDatesTo;
        this.lblInsertDatesTo.TextAlign = ContentAlignment.BottomLeft;
        this.tlpMain.SetColumnSpan(this.label5, 2);
        this.label5.Dock = DockStyle.Fill;
        this.label5.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.label5.Location = new System.Drawing.Point(3, 99);
        this.label5.Name = "label5";
        this.label5.Size = new Size(156, 13);
        this.label5.TabIndex = 3;
        this.label5.Text = StringTable.InsertDatesFormatLabel;
        this.label5.TextAlign = ContentAlignment.BottomLeft;
        this.tlpMain.SetColumnSpan(this.cboInsertDatesFormat, 2);
        this.cboInsertDatesFormat.Dock = DockStyle.Fill;
        this.cboInsertDatesFormat.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.cboInsertDatesFormat.Items.AddRange(new object[]
        {
          StringTable.INTERNAL_ISOFormat,
          StringTable.yyMMddHHmmss,
          StringTable.yyyyMMddHHmmss,
          StringTable.yyMMdd_HHmmss,
          StringTable.yyyyMMdd_HHmmss,
          StringTable.ddMMyy_HHmm,
          StringTable.yyyy_MM_dd_HH_mm_ss
        });
        this.cboInsertDatesFormat.Location = new System.Drawing.Point(3, 115);
        this.cboInsertDatesFormat.Name = "cboInsertDatesFormat";
        this.cboInsertDatesFormat.Size = new Size(156, 21);
        this.cboInsertDatesFormat.TabIndex = 4;
        this.cboInsertDatesFormat.KeyPress += new KeyPressEventHandler(cboInsertDatesFormat_KeyPress);
        this.cboInsertDatesFormat.TextChanged += new EventHandler(cboInsertDatesFormat_TextChanged);
        this.tlpMain.SetColumnSpan(this.lblInsertDatesFrom, 2);
        this.lblInsertDatesFrom.Dock = DockStyle.Fill;
        this.lblInsertDatesFrom.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.lblInsertDatesFrom.Location = new System.Drawing.Point(3, 125);
        this.lblInsertDatesFrom.Name = "lblInsertDatesFrom";
        this.lblInsertDatesFrom.Size = new Size(156, 29);
        this.lblInsertDatesFrom.TabIndex = 5;
        this.lblInsertDatesFrom.Text = StringTable.DateFormat_HL;
        this.lblInsertDatesFrom.TextAlign = ContentAlignment.BottomLeft;
        this.datInsertDatesFromDate.Dock = DockStyle.Fill;
        this.datInsertDatesFromDate.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.datInsertDatesFromDate.Format = DateTimePickerFormat.Short;
        this.datInsertDatesFromDate.Location = new System.Drawing.Point(3, 157);
        this.datInsertDatesFromDate.Name = "datInsertDatesFromDate";
        this.datInsertDatesFromDate.Size = new Size(75, 21);
        this.datInsertDatesFromDate.TabIndex = 6;
        this.datInsertDatesFromDate.ValueChanged += new EventHandler(numInsertDates_ValueChanged);
        this.datInsertDatesFromTime.CustomFormat = StringTable.INTERNAL_TimeFormat;
        this.datInsertDatesFromTime.Dock = DockStyle.Fill;
        this.datInsertDatesFromTime.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.datInsertDatesFromTime.Format = DateTimePickerFormat.Custom;
        this.datInsertDatesFromTime.Location = new System.Drawing.Point(84, 157);
        this.datInsertDatesFromTime.Name = "datInsertDatesFromTime";
        this.datInsertDatesFromTime.ShowUpDown = true;
        this.datInsertDatesFromTime.Size = new Size(75, 21);
        this.datInsertDatesFromTime.TabIndex = 7;
        this.datInsertDatesFromTime.ValueChanged += new EventHandler(numInsertDates_ValueChanged);
        this.tlpMain.SetColumnSpan(this.chkInsertDatesIncrement, 2);
        this.chkInsertDatesIncrement.Dock = DockStyle.Fill;
        this.chkInsertDatesIncrement.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.chkInsertDatesIncrement.Location = new System.Drawing.Point(3, 187);
        this.chkInsertDatesIncrement.Name = "chkInsertDatesIncrement";
        this.chkInsertDatesIncrement.Size = new Size(156, 18);
        this.chkInsertDatesIncrement.TabIndex = 8;
        this.chkInsertDatesIncrement.Text = StringTable.DateRange1;
        this.chkInsertDatesIncrement.CheckedChanged += new EventHandler(chkInsertDatesIncrement_CheckedChanged);
        this.numInsertDatesIncr.Dock = DockStyle.Fill;
        this.numInsertDatesIncr.Location = new System.Drawing.Point(3, 211);
        this.numInsertDatesIncr.Maximum = new Decimal(new int[4]
        {
          999999999,
          0,
          0,
          0
        });
        this.numInsertDatesIncr.Minimum = new Decimal(new int[4]
        {
          999999999,
          0,
          0,
          int.MinValue
        });
        this.numInsertDatesIncr.Name = "numInsertDatesIncr";
        this.numInsertDatesIncr.Size = new Size(75, 21);
        this.numInsertDatesIncr.TabIndex = 9;
        this.numInsertDatesIncr.ValueChanged += new EventHandler(numInsertDates_ValueChanged);
        this.cboInsertDatesIncrement.Dock = DockStyle.Fill;
        this.cboInsertDatesIncrement.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboInsertDatesIncrement.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        this.cboInsertDatesIncrement.Items.AddRange(new object[]
        {
          StringTable.Seconds,
          StringTable.Minutes,
          StringTable.Hours,
          StringTable.Days,
          StringTable.Weeks,
          StringTable.Months,
          StringTable.Years
        });
        this.cboInsertDatesIncrement.Location = new System.Drawing.Point(84, 211);
        this.cboInsertDatesIncrement.Name = "cboInsertDatesIncrement";
        this.cboInsertDatesIncrement.Size = new Size(75, 21);
        this.cboInsertDatesIncrement.TabIndex = 10;
        this.cboInsertDatesIncrement.SelectedIndexChanged += new EventHandler(cboInsertDatesIncrement_SelectedIndexChanged);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.grpInsertDates);
        this.Name = "DateRename";
        this.grpInsertDates.ResumeLayout(false);
        this.tlpMain.ResumeLayout(false);
        ((ISupportInitialize)this.numInsertDatesIncr).EndInit();
        this.ResumeLayout(false);
    }
}
