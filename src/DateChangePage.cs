/*
 * Edits one timestamp-changing action in a wizard: the user picks which file date to change and
 * how, either copying another timestamp or setting a custom date that can step by an increment
 * towards an end date. SetAction reads an action string back into the controls, and GetAction
 * builds the string from them, returning null until both lists have a selection. Choosing a date
 * in lstWhichDate refills lstChangeHow, and choosing an item there enables or disables the custom
 * date pickers and the increment control. Each handler saves AllowPreview, sets it false while it
 * changes controls, then restores it and calls ShowPreview once.
 */
using System.Windows.Forms;

public class DateChangePage : ActionEditorPanel
{
    public DateChangePage()
    {
        InitializeComponent();
        // Changes in the increment control run DatesIncrement_Changed, which corrects the step's
        // sign and relabels the start-date caption.
        dateChangingBy1.ValuesAltered += DatesIncrement_Changed;
    }

    private const string AccessedDateTimeText = "Accessed date & time";
    private const string CreatedDateTimeText = "Created date & time";
    private const string CustomDateTimeText = "Custom date & time";
    private const string ModifiedDateTimeText = "Modified date & time";

    /// <summary>
    /// An index of -1 means no date has been picked yet.
    /// </summary>
    internal override bool CanShowPreview => lstWhichDate.SelectedIndex >= 0;

    /// <summary>
    /// Reads SelectedItem, so it needs a selection. Text that contains neither the created nor the
    /// modified keyword falls through to LastAccessed, so this never yields Custom.
    /// </summary>
    private TimestampKind WhichDate => lstWhichDate.SelectedItem.ToString().Contains(StringTable.CreatedDateKeyword) ? TimestampKind.Created :
                                 (lstWhichDate.SelectedItem.ToString().Contains(StringTable.ModifiedDateKeyword) ? TimestampKind.Modified : TimestampKind.LastAccessed);
    /// <summary>
    /// Keywords are tested in the order created, modified, accessed, and the first match wins. An
    /// item with none of them, such as the custom option, maps to Custom.
    /// </summary>
    private TimestampKind ChangeHow => lstChangeHow.SelectedItem.ToString().Contains(StringTable.ChangeHowCreatedKeyword) ? TimestampKind.Created :
                                (lstChangeHow.SelectedItem.ToString().Contains(StringTable.ChangeHowModifiedKeyword) ? TimestampKind.Modified :
                                 (lstChangeHow.SelectedItem.ToString().Contains(StringTable.ChangeHowAccessedKeyword) ? TimestampKind.LastAccessed : TimestampKind.Custom));

    internal override void RefreshControls() { }

    private void DatesIncrement_Changed(object sender, System.EventArgs e)
    {
        bool wasAllowed = AllowPreview; AllowPreview = false;

        // The sign is corrected before the preview is rebuilt, so GetAction reads the corrected
        // increment.
        AdjustIncrementSign();

        // The start-date caption shows the "from" text while stepping is on, and the "to" text
        // otherwise.
        if (this.dateChangingBy1.chkDatesIncrement.Checked) this.lblChangeDatesFrom.Text = StringTable.DatesFromLabelText;
        else this.lblChangeDatesFrom.Text = StringTable.DatesToLabelText;
        AllowPreview = wasAllowed; ShowPreview(this, e);
    }

    internal override void Reset()
    {
        // When the index actually changes, lstWhichDate_SelectedIndexChanged runs and disables
        // lstChangeHow.
        lstWhichDate.SelectedIndex = -1;
        dateChangingBy1.chkDatesIncrement.Checked = false;
        dateChangingBy1.numDatesIncrement.Value = 1;
        dateChangingBy1.cboDatesIncrement.SelectedIndex = 0;
    }

    /// <summary>
    /// Makes the increment's sign point from the start date towards the end date. For example, from
    /// 1 Jan to 10 Jan with an increment of -3 gives 3; from 10 Jan to 1 Jan with 2 gives -2; an
    /// increment of 0 becomes 1 or -1. Equal dates leave it untouched.
    /// </summary>
    private void AdjustIncrementSign()
    {
        // Does nothing when stepping is disabled or unchecked.
        if (!dateChangingBy1.chkDatesIncrement.Enabled || !dateChangingBy1.chkDatesIncrement.Checked) return;

        // Joins the date picker's day with the time picker's hour, minute and second; milliseconds
        // are dropped.
        var fromDate = datChangeDatesFromDate.Value.Date.AddHours(datChangeDatesFromTime.Value.Hour).AddMinutes(datChangeDatesFromTime.Value.Minute).AddSeconds(datChangeDatesFromTime.Value.Second);
        var toDate = dateChangingBy1.datDatesToDate.Value.Date.AddHours(dateChangingBy1.datDatesToTime.Value.Hour).AddMinutes(dateChangingBy1.datDatesToTime.Value.Minute).AddSeconds(dateChangingBy1.datDatesToTime.Value.Second);

        if (fromDate < toDate && dateChangingBy1.numDatesIncrement.Value <= 0)
        {
            // Abs first, then 0 is replaced by 1, so a forward range never ends up with a zero
            // step.
            dateChangingBy1.numDatesIncrement.Value = System.Math.Abs(dateChangingBy1.numDatesIncrement.Value); dateChangingBy1.numDatesIncrement.Value = dateChangingBy1.numDatesIncrement.Value == 0 ? 1 : dateChangingBy1.numDatesIncrement.Value;
        }
        else if (fromDate > toDate && dateChangingBy1.numDatesIncrement.Value >= 0)
        {
            dateChangingBy1.numDatesIncrement.Value = 0 - System.Math.Abs(dateChangingBy1.numDatesIncrement.Value); dateChangingBy1.numDatesIncrement.Value = dateChangingBy1.numDatesIncrement.Value == 0 ? -1 : dateChangingBy1.numDatesIncrement.Value;
        }
    }

    private void lstWhichDate_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        bool wasAllowed = AllowPreview; AllowPreview = false;

        if (lstWhichDate.SelectedIndex >= 0)
        {
            label1.Enabled = true; lstChangeHow.Enabled = true;
            // Two options for the chosen date are added, then the custom option. The switch needs
            // no Custom case, because WhichDate never returns it.
            lstChangeHow.Items.Clear();

            switch (WhichDate)
            {
                case TimestampKind.Created: lstChangeHow.Items.Add(StringTable.ChangeCreatedOptionA); lstChangeHow.Items.Add(StringTable.ChangeCreatedOptionB); break;
                case TimestampKind.Modified: lstChangeHow.Items.Add(StringTable.ChangeModifiedOptionA); lstChangeHow.Items.Add(StringTable.ChangeModifiedOptionB); break;
                case TimestampKind.LastAccessed: lstChangeHow.Items.Add(StringTable.ChangeAccessedOptionA); lstChangeHow.Items.Add(StringTable.ChangeAccessedOptionB); break;
            }
            lstChangeHow.Items.Add(StringTable.ChangeCustomOption);

            // Clearing the items left nothing selected, so this call disables the custom date
            // fields and the increment control.
            lstChangeHow_SelectedIndexChanged(sender, e);
            // Leaves nothing selected, so GetAction returns null, and the preview shows the names
            // before this step, until a way of changing the date is chosen.
            lstChangeHow.SelectedIndex = -1;
        }
        else
        {
            // With no date chosen, the second list is cleared of any selection and locked.
            label1.Enabled = false; lstChangeHow.SelectedIndex = -1; lstChangeHow.Enabled = false;
        }

        AllowPreview = wasAllowed; ShowPreview(sender, e);
    }

    private void lstChangeHow_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        bool wasAllowed = AllowPreview; AllowPreview = false;

        // Nothing selected counts as not custom. This test is an exact string match, whereas
        // ChangeHow uses Contains.
        bool notCustom = lstChangeHow.SelectedItem == null || lstChangeHow.SelectedItem.ToString() != StringTable.CustomOptionText;
        lblChangeDatesFrom.Enabled = !notCustom;
        datChangeDatesFromDate.Enabled = !notCustom;
        datChangeDatesFromTime.Enabled = !notCustom;

        // The increment control is enabled exactly when the custom date fields are.
        dateChangingBy1.EnableMe(lblChangeDatesFrom.Enabled);
        AllowPreview = wasAllowed; ShowPreview(sender, e);
    }

    internal override void SetAction(string action)
    {
        // This first guess is replaced whenever one of the area keywords below is found in the
        // action.
        lstWhichDate.SelectedIndex = FindAreaSection(action);

        lstChangeHow.Items.Clear();
        if (action.Contains(StringTable.CreatedArea)) lstWhichDate.SelectedIndex = 0;
        else if (action.Contains(StringTable.ModifiedArea)) lstWhichDate.SelectedIndex = 1;
        else if (action.Contains(StringTable.AccessedArea)) lstWhichDate.SelectedIndex = 2;

        // The markers are tested in this order with Contains, and only the first match is applied.
        if (action.Contains(StringTable.SetToDatesTo))
        {
            SelectChangeHowItem(StringTable.ChangeHowItemForDatesTo);
        }
        else if (action.Contains(StringTable.SetToDatesToRelative))
        {
            SelectChangeHowItem(StringTable.ChangeHowItemForRelative);
        }
        else if (action.Contains(StringTable.MakeDatesSameAs))
        {
            SelectChangeHowItem(StringTable.ChangeHowItemForSameAs);
        }
        else if (action.Contains(StringTable.SetToDatesToCustom))
        {
            SelectChangeHowItem(StringTable.ChangeHowItemForCustom);
            datChangeDatesFromDate.Value = FindSectionAsDateTime(action, StringTable.CustomDateSection).Date;
            // The time is written as text under ukCulture, in the format the picker parses.
            datChangeDatesFromTime.Text = FindSectionAsDateTime(action, StringTable.CustomTimeSection).ToString(StringTable.CustomTimeTextFormat, WizardStepBinder.ukCulture);

            // The increment section's presence turns stepping on and restores its unit index, end
            // date and time, and value. Its absence turns stepping off.
            if (FindSection(action, StringTable.IncrementSection) != null)
            {
                dateChangingBy1.chkDatesIncrement.Checked = true;
                dateChangingBy1.cboDatesIncrement.SelectedIndex = FindSectionAsInt(action, StringTable.IncrementUnitSection);
                dateChangingBy1.datDatesToDate.Value = FindSectionAsDateTime(action, StringTable.IncrementToDateSection).Date;
                dateChangingBy1.datDatesToTime.Text = FindSectionAsDateTime(action, StringTable.IncrementToTimeSection).ToString(StringTable.DatesToTimeTextFormat, WizardStepBinder.ukCulture);
                // The value is restored as stored; its sign is not corrected here.
                dateChangingBy1.numDatesIncrement.Value = FindSectionAsInt(action, StringTable.IncrementValueSection);
            }
            else dateChangingBy1.chkDatesIncrement.Checked = false;
        }
    }

    /// <summary>
    /// Selects the first item whose text equals the given text exactly. With no match, the
    /// selection is left as it was.
    /// </summary>
    private void SelectChangeHowItem(string text)
    {
        for (int i = 0; i < lstChangeHow.Items.Count; i++)
        {
            if (lstChangeHow.Items[i].ToString() == text) { lstChangeHow.SelectedIndex = i; break; }
        }
    }

    internal override string GetAction()
    {
        // Both a target date and a way of changing it must be chosen before an action string is
        // produced.
        if (lstWhichDate.SelectedIndex < 0 || lstChangeHow.SelectedIndex < 0) return null;

        var sb = new System.Text.StringBuilder();

        // Order of the parts: page marker, target timestamp, then the source. The custom case
        // appends its date and time, and, when stepping is on, the increment, unit and end date.
        sb.Append(StringTable.SetTimestampsPage);
        switch (WhichDate)
        {
            case TimestampKind.Created: sb.Append(StringTable.TargetCreated); break;
            case TimestampKind.Modified: sb.Append(StringTable.TargetModified); break;
            case TimestampKind.LastAccessed: sb.Append(StringTable.TargetAccessed); break;
        }

        switch (ChangeHow)
        {
            case TimestampKind.Created: sb.Append(StringTable.SourceCreated); break;
            case TimestampKind.Modified: sb.Append(StringTable.SourceModified); break;
            case TimestampKind.LastAccessed: sb.Append(StringTable.SourceAccessed); break;
            case TimestampKind.Custom: sb.Append(StringTable.SourceCustom);
                sb.Append(StringTable.LargSep + datChangeDatesFromDate.Value.ToString(StringTable.ActionDateFormat, WizardStepBinder.ukCulture) + " " + datChangeDatesFromTime.Value.ToString(StringTable.ActionTimeFormat, WizardStepBinder.ukCulture) + StringTable.RightParenthesis);
                if (dateChangingBy1.chkDatesIncrement.Checked)
                {
                    sb.Append(StringTable.DatesRelative + dateChangingBy1.numDatesIncrement.Value + StringTable.DatesRelativeEnd);
                    // The unit is stored as the combo box index, which SetAction reads back into
                    // SelectedIndex.
                    sb.Append(StringTable.DatesRelativeUnits + dateChangingBy1.cboDatesIncrement.SelectedIndex + StringTable.DatesRelativeUnitsEnd);
                    sb.Append(StringTable.DateToTime + dateChangingBy1.datDatesToDate.Value.ToString(StringTable.DatesToDateFormat, WizardStepBinder.ukCulture) + " " + dateChangingBy1.datDatesToTime.Value.ToString(StringTable.DatesToTimeFormat, WizardStepBinder.ukCulture) + StringTable.DateToTimeEnd);
                }
                break;
        }

        return sb.ToString();
    }

    /// <summary>
    /// Date picker changes refresh the preview directly, without toggling AllowPreview or
    /// correcting the increment's sign.
    /// </summary>
    private void DatePicker_ValueChanged(object sender, System.EventArgs e) { ShowPreview(sender, e); }

    #region Windows Form Designer generated code
    
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Dispose resources used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Disposes the designer container only on an explicit dispose, then always defers to the
        // base class.
        if (disposing && components != null) components.Dispose(); base.Dispose(disposing);
    }
    
    internal System.Windows.Forms.GroupBox grpChangeTimestamps;
    internal System.Windows.Forms.DateTimePicker datChangeDatesFromTime;
    internal System.Windows.Forms.DateTimePicker datChangeDatesFromDate;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    internal System.Windows.Forms.Label lblChangeDatesFrom;
    internal System.Windows.Forms.ListBox lstWhichDate;
    internal DatesIncrementControl dateChangingBy1;
    internal System.Windows.Forms.ListBox lstChangeHow;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

    /// <summary>
    /// Lays out a two-column, seven-row table. The lstChangeHow items set here are replaced as soon
    /// as a date is chosen in lstWhichDate.
    /// </summary>
    private void InitializeComponent()
    {
        this.grpChangeTimestamps = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.label2 = new System.Windows.Forms.Label();
        this.dateChangingBy1 = new DatesIncrementControl();
        this.lstChangeHow = new System.Windows.Forms.ListBox();
        this.datChangeDatesFromTime = new System.Windows.Forms.DateTimePicker();
        this.lblChangeDatesFrom = new System.Windows.Forms.Label();
        this.datChangeDatesFromDate = new System.Windows.Forms.DateTimePicker();
        this.lstWhichDate = new System.Windows.Forms.ListBox();
        this.label1 = new System.Windows.Forms.Label();
        this.grpChangeTimestamps.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // grpChangeTimestamps
        // 
        this.grpChangeTimestamps.Controls.Add(this.tableLayoutPanel1);
        this.grpChangeTimestamps.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grpChangeTimestamps.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.grpChangeTimestamps.Location = new System.Drawing.Point(0, 0);
        this.grpChangeTimestamps.Name = "grpChangeTimestamps";
        this.grpChangeTimestamps.Size = new System.Drawing.Size(168, 300);
        this.grpChangeTimestamps.TabIndex = 6;
        this.grpChangeTimestamps.TabStop = false;
        this.grpChangeTimestamps.Tag = "472";
        this.grpChangeTimestamps.Text = "Timestamps";
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.dateChangingBy1, 0, 6);
        this.tableLayoutPanel1.Controls.Add(this.lstChangeHow, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.datChangeDatesFromTime, 1, 5);
        this.tableLayoutPanel1.Controls.Add(this.lblChangeDatesFrom, 0, 4);
        this.tableLayoutPanel1.Controls.Add(this.datChangeDatesFromDate, 0, 5);
        this.tableLayoutPanel1.Controls.Add(this.lstWhichDate, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 7;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.540529F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.68722F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.540528F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.68722F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.540528F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.810792F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.19318F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(162, 280);
        this.tableLayoutPanel1.TabIndex = 26;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.label2, 2);
        this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label2.Location = new System.Drawing.Point(3, 0);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(156, 18);
        this.label2.TabIndex = 21;
        this.label2.Text = "Change the:";
        this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // dateChangingBy1
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.dateChangingBy1, 2);
        this.dateChangingBy1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dateChangingBy1.Location = new System.Drawing.Point(4, 189);
        this.dateChangingBy1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
        this.dateChangingBy1.MinimumSize = new System.Drawing.Size(150, 86);
        this.dateChangingBy1.Name = "dateChangingBy1";
        this.dateChangingBy1.Size = new System.Drawing.Size(154, 87);
        this.dateChangingBy1.TabIndex = 24;
        // 
        // lstChangeHow
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.lstChangeHow, 2);
        this.lstChangeHow.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstChangeHow.FormattingEnabled = true;
        this.lstChangeHow.Items.AddRange(new object[] {
        "Set to dates to:",
        "Set to dates to a relative date:",
        "Make date the same as:"});
        this.lstChangeHow.Location = new System.Drawing.Point(3, 91);
        this.lstChangeHow.Name = "lstChangeHow";
        this.lstChangeHow.Size = new System.Drawing.Size(156, 43);
        this.lstChangeHow.TabIndex = 25;
        this.lstChangeHow.SelectedIndexChanged += new System.EventHandler(lstChangeHow_SelectedIndexChanged);
        // 
        // datChangeDatesFromTime
        // 
        this.datChangeDatesFromTime.CustomFormat = "hh:mm:ss tt";
        this.datChangeDatesFromTime.Dock = System.Windows.Forms.DockStyle.Fill;
        this.datChangeDatesFromTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.datChangeDatesFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
        this.datChangeDatesFromTime.Location = new System.Drawing.Point(84, 161);
        this.datChangeDatesFromTime.Name = "datChangeDatesFromTime";
        this.datChangeDatesFromTime.ShowUpDown = true;
        this.datChangeDatesFromTime.Size = new System.Drawing.Size(75, 21);
        this.datChangeDatesFromTime.TabIndex = 13;
        this.datChangeDatesFromTime.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
        // 
        // lblChangeDatesFrom
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.lblChangeDatesFrom, 2);
        this.lblChangeDatesFrom.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblChangeDatesFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblChangeDatesFrom.Location = new System.Drawing.Point(3, 140);
        this.lblChangeDatesFrom.Name = "lblChangeDatesFrom";
        this.lblChangeDatesFrom.Size = new System.Drawing.Size(156, 18);
        this.lblChangeDatesFrom.TabIndex = 23;
        this.lblChangeDatesFrom.Text = "to:";
        this.lblChangeDatesFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // datChangeDatesFromDate
        // 
        this.datChangeDatesFromDate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.datChangeDatesFromDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.datChangeDatesFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
        this.datChangeDatesFromDate.Location = new System.Drawing.Point(3, 161);
        this.datChangeDatesFromDate.Name = "datChangeDatesFromDate";
        this.datChangeDatesFromDate.Size = new System.Drawing.Size(75, 21);
        this.datChangeDatesFromDate.TabIndex = 12;
        this.datChangeDatesFromDate.ValueChanged += new System.EventHandler(this.DatePicker_ValueChanged);
        // 
        // lstWhichDate
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.lstWhichDate, 2);
        this.lstWhichDate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstWhichDate.FormattingEnabled = true;
        this.lstWhichDate.Items.AddRange(new object[] {
        "the file creation date to:",
        "the file modification date to:",
        "the file last access date to:"});
        this.lstWhichDate.Location = new System.Drawing.Point(3, 21);
        this.lstWhichDate.Name = "lstWhichDate";
        this.lstWhichDate.Size = new System.Drawing.Size(156, 43);
        this.lstWhichDate.TabIndex = 10;
        this.lstWhichDate.SelectedIndexChanged += new System.EventHandler(lstWhichDate_SelectedIndexChanged);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.label1, 2);
        this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.label1.Location = new System.Drawing.Point(3, 70);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(156, 18);
        this.label1.TabIndex = 22;
        this.label1.Text = "How should they be changed?";
        this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
        // 
        // Timestamps
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grpChangeTimestamps);
        this.Name = "DateChangePage";
        this.grpChangeTimestamps.ResumeLayout(false);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Custom is produced only by ChangeHow, for the custom option.
    /// </summary>
    private enum TimestampKind { Created, Modified, LastAccessed, Custom }
}
