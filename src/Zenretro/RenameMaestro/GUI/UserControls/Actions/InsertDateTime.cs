/*
 * A WinForms panel that configures an insert-date-and-time rename step and turns the chosen
 * settings into a single action string. The user picks an area, a starting position, a .NET date
 * format string, a From date and time, and optionally a To value with a signed step and unit.
 * Changes to the format enable or disable the date and time pickers, and the increment checkbox
 * enables or disables the To controls. The step's sign is kept in line with the direction from
 * From to To, and every change ends in a call to ShowPreview. GetAction checks the settings and
 * either returns null or builds a string of fields separated by "&%:$".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Text;

namespace Zenretro.RenameMaestro.GUI.UserControls.Actions
{
    public class InsertDateTime : Zenretro.RenameMaestro.GUI.UserControls.Actions.ActionControl
    {
        private IContainer components;
        internal GroupBox grpInsertDates;

        internal DateTimePicker datInsertDatesToTime;
        internal DateTimePicker datInsertDatesFromTime;
        internal Label label5;
        internal ComboBox cboInsertDatesFormat;
        internal ZenretroNumericUpDown numInsertDatesIncr;
        internal ComboBox cboInsertDatesIncrement;
        internal CheckBox chkInsertDatesIncrement;
        internal StartingPostionList splInsertDates;
        internal DateTimePicker datInsertDatesToDate;
        internal DateTimePicker datInsertDatesFromDate;
        internal Label lblInsertDatesTo;
        internal Label lblInsertDatesFrom;
        internal Label label25;
        internal ComboBox cboInsertDatesArea;

        /// <summary>
        /// Guard flag. While it is false, numInsertDatesIncr_ValueChanged skips its sign correction
        /// but still calls ShowPreview.
        /// </summary>
        private bool allowPreview = true;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The format combo keeps the editable drop-down style, so users can type their own
        /// patterns. All four date and time pickers send ValueChanged to
        /// numInsertDatesIncr_ValueChanged, so any change to From or To checks the step's sign
        /// again. The step accepts values from -999999999 to 999999999.
        /// </summary>
        private void InitializeComponent()
        {
            grpInsertDates = new GroupBox();
            datInsertDatesToTime = new DateTimePicker();
            datInsertDatesFromTime = new DateTimePicker();
            label5 = new Label();
            cboInsertDatesFormat = new ComboBox();
            numInsertDatesIncr = new ZenretroNumericUpDown();
            cboInsertDatesIncrement = new ComboBox();
            chkInsertDatesIncrement = new CheckBox();
            splInsertDates = new StartingPostionList();
            datInsertDatesToDate = new DateTimePicker();
            datInsertDatesFromDate = new DateTimePicker();
            lblInsertDatesTo = new Label();
            lblInsertDatesFrom = new Label();
            label25 = new Label();
            cboInsertDatesArea = new ComboBox();
            grpInsertDates.SuspendLayout();
            ((ISupportInitialize)numInsertDatesIncr).BeginInit();
            SuspendLayout();
            // 
            // grpInsertDates
            // 
            grpInsertDates.Controls.Add(datInsertDatesToTime);
            grpInsertDates.Controls.Add(datInsertDatesFromTime);
            grpInsertDates.Controls.Add(label5);
            grpInsertDates.Controls.Add(cboInsertDatesFormat);
            grpInsertDates.Controls.Add(numInsertDatesIncr);
            grpInsertDates.Controls.Add(cboInsertDatesIncrement);
            grpInsertDates.Controls.Add(chkInsertDatesIncrement);
            grpInsertDates.Controls.Add(splInsertDates);
            grpInsertDates.Controls.Add(datInsertDatesToDate);
            grpInsertDates.Controls.Add(datInsertDatesFromDate);
            grpInsertDates.Controls.Add(lblInsertDatesTo);
            grpInsertDates.Controls.Add(lblInsertDatesFrom);
            grpInsertDates.Controls.Add(label25);
            grpInsertDates.Controls.Add(cboInsertDatesArea);
            grpInsertDates.Dock = DockStyle.Fill;
            grpInsertDates.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            grpInsertDates.Location = new System.Drawing.Point(0, 0);
            grpInsertDates.Name = "grpInsertDates";
            grpInsertDates.Size = new System.Drawing.Size(168, 300);
            grpInsertDates.TabIndex = 8;
            grpInsertDates.TabStop = false;
            grpInsertDates.Tag = "ID";
            grpInsertDates.Text = "Insert Dates && Times";
            // 
            // datInsertDatesToTime
            // 
            datInsertDatesToTime.CustomFormat = "HH:mm:ss";
            datInsertDatesToTime.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            datInsertDatesToTime.Format = DateTimePickerFormat.Custom;
            datInsertDatesToTime.Location = new System.Drawing.Point(89, 263);
            datInsertDatesToTime.Name = "datInsertDatesToTime";
            datInsertDatesToTime.ShowUpDown = true;
            datInsertDatesToTime.Size = new System.Drawing.Size(68, 21);
            datInsertDatesToTime.TabIndex = 13;
            datInsertDatesToTime.ValueChanged += new EventHandler(this.numInsertDatesIncr_ValueChanged);
            // 
            // datInsertDatesFromTime
            // 
            datInsertDatesFromTime.CustomFormat = "HH:mm:ss";
            datInsertDatesFromTime.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            datInsertDatesFromTime.Format = DateTimePickerFormat.Custom;
            datInsertDatesFromTime.Location = new System.Drawing.Point(89, 164);
            datInsertDatesFromTime.Name = "datInsertDatesFromTime";
            datInsertDatesFromTime.ShowUpDown = true;
            datInsertDatesFromTime.Size = new System.Drawing.Size(68, 21);
            datInsertDatesFromTime.TabIndex = 7;
            datInsertDatesFromTime.ValueChanged += new EventHandler(this.numInsertDatesIncr_ValueChanged);
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label5.Location = new System.Drawing.Point(6, 105);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(124, 16);
            label5.TabIndex = 3;
            label5.Text = "&Using the format";
            // 
            // cboInsertDatesFormat
            // 
            cboInsertDatesFormat.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cboInsertDatesFormat.Items.AddRange(new object[]{
            "dd MMM yyyy hh-mm-ss",
            "dd MMM yyyy hh mm",
            "dddd dd MMMM",
            "yyyy-MM-dd",
            "hh-mm-ss",
            "H-mm-ss",
            "  _dd_MM_yyyy_ "});
            cboInsertDatesFormat.Location = new System.Drawing.Point(6, 121);
            cboInsertDatesFormat.Name = "cboInsertDatesFormat";
            cboInsertDatesFormat.Size = new System.Drawing.Size(151, 21);
            cboInsertDatesFormat.TabIndex = 4;
            cboInsertDatesFormat.KeyPress += new KeyPressEventHandler(this.cboInsertDatesFormat_KeyPress);
            cboInsertDatesFormat.TextChanged += new EventHandler(this.cboInsertDatesFormat_TextChanged);
            // 
            // numInsertDatesIncr
            // 
            numInsertDatesIncr.Location = new System.Drawing.Point(7, 220);
            numInsertDatesIncr.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            numInsertDatesIncr.Minimum = new decimal(new int[] { 999999999, 0, 0, int.MinValue });
            numInsertDatesIncr.Name = "numInsertDatesIncr";
            numInsertDatesIncr.Size = new System.Drawing.Size(57, 21);
            numInsertDatesIncr.TabIndex = 9;
            numInsertDatesIncr.ValueChanged += new EventHandler(this.numInsertDatesIncr_ValueChanged);
            // 
            // cboInsertDatesIncrement
            // 
            cboInsertDatesIncrement.DropDownStyle = ComboBoxStyle.DropDownList;
            cboInsertDatesIncrement.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cboInsertDatesIncrement.Items.AddRange(new object[]{
            "Second(s)",
            "Minute(s)",
            "Hour(s)",
            "Day(s)",
            "Week(s)",
            "Month(s)",
            "Year(s)"});
            cboInsertDatesIncrement.Location = new System.Drawing.Point(70, 220);
            cboInsertDatesIncrement.Name = "cboInsertDatesIncrement";
            cboInsertDatesIncrement.Size = new System.Drawing.Size(87, 21);
            cboInsertDatesIncrement.TabIndex = 10;
            cboInsertDatesIncrement.SelectedIndexChanged += new EventHandler(this.cboInsertDatesIncrement_SelectedIndexChanged);
            // 
            // chkInsertDatesIncrement
            // 
            chkInsertDatesIncrement.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            chkInsertDatesIncrement.Location = new System.Drawing.Point(6, 200);
            chkInsertDatesIncrement.Name = "chkInsertDatesIncrement";
            chkInsertDatesIncrement.Size = new System.Drawing.Size(116, 20);
            chkInsertDatesIncrement.TabIndex = 8;
            chkInsertDatesIncrement.Text = "Chan&ging by";
            chkInsertDatesIncrement.CheckedChanged += new EventHandler(this.chkInsertDatesIncrement_CheckedChanged);
            // 
            // splInsertDates
            // 
            splInsertDates.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            splInsertDates.Location = new System.Drawing.Point(7, 59);
            splInsertDates.MaxLength = 3;
            splInsertDates.Name = "splInsertDates";
            splInsertDates.SelectedText = StartingPostionList.SelectedValue.Start;
            splInsertDates.Size = new System.Drawing.Size(158, 40);
            splInsertDates.StartingPosition = 1;
            splInsertDates.TabIndex = 2;
            splInsertDates.StartingPostionList_Changed += new EventHandler(this.splInsertDates_StartingPostionList_Changed);
            // 
            // datInsertDatesToDate
            // 
            datInsertDatesToDate.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            datInsertDatesToDate.Format = DateTimePickerFormat.Custom;
            datInsertDatesToDate.Location = new System.Drawing.Point(7, 263);
            datInsertDatesToDate.Name = "datInsertDatesToDate";
            datInsertDatesToDate.Size = new System.Drawing.Size(82, 21);
            datInsertDatesToDate.TabIndex = 12;
            datInsertDatesToDate.ValueChanged += new EventHandler(this.numInsertDatesIncr_ValueChanged);
            // 
            // datInsertDatesFromDate
            // 
            datInsertDatesFromDate.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            datInsertDatesFromDate.Format = DateTimePickerFormat.Short;
            datInsertDatesFromDate.Location = new System.Drawing.Point(7, 164);
            datInsertDatesFromDate.Name = "datInsertDatesFromDate";
            datInsertDatesFromDate.Size = new System.Drawing.Size(82, 21);
            datInsertDatesFromDate.TabIndex = 6;
            datInsertDatesFromDate.ValueChanged += new EventHandler(this.numInsertDatesIncr_ValueChanged);
            // 
            // lblInsertDatesTo
            // 
            lblInsertDatesTo.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblInsertDatesTo.Location = new System.Drawing.Point(6, 247);
            lblInsertDatesTo.Name = "lblInsertDatesTo";
            lblInsertDatesTo.Size = new System.Drawing.Size(124, 16);
            lblInsertDatesTo.TabIndex = 11;
            lblInsertDatesTo.Text = "&To";
            // 
            // lblInsertDatesFrom
            // 
            lblInsertDatesFrom.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lblInsertDatesFrom.Location = new System.Drawing.Point(6, 147);
            lblInsertDatesFrom.Name = "lblInsertDatesFrom";
            lblInsertDatesFrom.Size = new System.Drawing.Size(124, 16);
            lblInsertDatesFrom.TabIndex = 5;
            lblInsertDatesFrom.Text = "&From";
            // 
            // label25
            // 
            label25.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            label25.Location = new System.Drawing.Point(6, 16);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(128, 16);
            label25.TabIndex = 0;
            label25.Text = "&Insert into";
            // 
            // cboInsertDatesArea
            // 
            cboInsertDatesArea.DropDownStyle = ComboBoxStyle.DropDownList;
            cboInsertDatesArea.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            cboInsertDatesArea.Items.AddRange(new object[]{
            "Every name",
            "Every extension",
            "Name and extension"});
            cboInsertDatesArea.Location = new System.Drawing.Point(6, 32);
            cboInsertDatesArea.Name = "cboInsertDatesArea";
            cboInsertDatesArea.Size = new System.Drawing.Size(151, 21);
            cboInsertDatesArea.TabIndex = 1;
            cboInsertDatesArea.SelectedIndexChanged += new EventHandler(this.cboInsertDatesArea_SelectedIndexChanged);
            // 
            // InsertDateTime
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpInsertDates);
            Name = "InsertDateTime";
            grpInsertDates.ResumeLayout(false);
            ((ISupportInitialize)numInsertDatesIncr).EndInit();
            ResumeLayout(false);
        }

        public InsertDateTime()
        {
            InitializeComponent();
            // The To date picker uses the Custom format, so giving it the culture's short-date
            // pattern makes it look like the From picker, which uses Short.
            datInsertDatesFromDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            datInsertDatesFromTime.CustomFormat = "HH:mm:ss";
            datInsertDatesToDate.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            datInsertDatesToTime.CustomFormat = "HH:mm:ss";
        }

        private void cboInsertDatesFormat_TextChanged(object sender, EventArgs e)
        {
            // This is a plain character test. Time pickers stay enabled only if the text contains
            // h, H, m or s, and uppercase M counts as month, not minutes. For example,
            // "yyyy-MM-dd" turns both time pickers off and leaves the date pickers on.
            if (!cboInsertDatesFormat.Text.Contains("h") && !cboInsertDatesFormat.Text.Contains("H") && !cboInsertDatesFormat.Text.Contains("m") && !cboInsertDatesFormat.Text.Contains("s"))
            {
                datInsertDatesFromTime.Enabled = false;
                datInsertDatesToTime.Enabled = false;
            }
            else
            {
                datInsertDatesFromTime.Enabled = true;
                // The To pickers are only turned back on when the increment is checked, because
                // they have no use for a single date.
                if (chkInsertDatesIncrement.Checked) datInsertDatesToTime.Enabled = true;
            }

            if (!cboInsertDatesFormat.Text.Contains("y") && !cboInsertDatesFormat.Text.Contains("Y") && !cboInsertDatesFormat.Text.Contains("M") && !cboInsertDatesFormat.Text.Contains("d"))
            {
                datInsertDatesFromDate.Enabled = false;
                datInsertDatesToDate.Enabled = false;
            }
            else
            {
                datInsertDatesFromDate.Enabled = true;
                if (chkInsertDatesIncrement.Checked) datInsertDatesToDate.Enabled = true;
            }

            ShowPreview(null, null);
        }

        internal void chkInsertDatesIncrement_CheckedChanged(object sender, EventArgs e)
        {
            if (chkInsertDatesIncrement.Checked == true)
            {
                lblInsertDatesFrom.Text = "&From";
                lblInsertDatesTo.Enabled = true;
                datInsertDatesToDate.Enabled = true;
                datInsertDatesToTime.Enabled = true;
                numInsertDatesIncr.Enabled = true;
                cboInsertDatesIncrement.Enabled = true;
            }
            else
            {
                // With no increment there is only one value, so the From label is renamed to
                // describe it.
                lblInsertDatesFrom.Text = "Dat&e && Time";
                lblInsertDatesTo.Enabled = false;
                datInsertDatesToDate.Enabled = false;
                datInsertDatesToTime.Enabled = false;
                numInsertDatesIncr.Enabled = false;
                cboInsertDatesIncrement.Enabled = false;
            }

            // The format handler runs again under a cleared flag so that format-based disabling
            // still applies to the To pickers just enabled. The increment handler then runs to fix
            // the sign and refresh the preview.
            bool allowPreviewValue = this.allowPreview;
            this.allowPreview = false;
            cboInsertDatesFormat_TextChanged(sender, e);
            this.allowPreview = allowPreviewValue;
            numInsertDatesIncr_ValueChanged(null, null);
        }

        private void numInsertDatesIncr_ValueChanged(object sender, EventArgs e)
        {
            if (chkInsertDatesIncrement.Checked && allowPreview)
            {
                // Setting numInsertDatesIncr.Value raises this same handler again, so the flag is
                // cleared to stop it from running its corrections a second time.
                bool allowPreviewValue = this.allowPreview;
                this.allowPreview = false;

                DateTime minDateTime, maxDateTime;
                // Each bound takes the calendar date from one picker and the hour, minute and
                // second from the other. Milliseconds are dropped.
                minDateTime = datInsertDatesFromDate.Value.Date;
                minDateTime = minDateTime.AddHours(datInsertDatesFromTime.Value.Hour);
                minDateTime = minDateTime.AddMinutes(datInsertDatesFromTime.Value.Minute);
                minDateTime = minDateTime.AddSeconds(datInsertDatesFromTime.Value.Second);

                maxDateTime = datInsertDatesToDate.Value.Date;
                maxDateTime = maxDateTime.AddHours(datInsertDatesToTime.Value.Hour);
                maxDateTime = maxDateTime.AddMinutes(datInsertDatesToTime.Value.Minute);
                maxDateTime = maxDateTime.AddSeconds(datInsertDatesToTime.Value.Second);

                // The step follows the range direction. If From is before To, a step of -3 becomes
                // 3 and 0 becomes 1. If From is after To, 5 becomes -5 and 0 becomes -1. If they
                // are equal, the step is set to 0, which GetAction then rejects.
                if (minDateTime < maxDateTime && numInsertDatesIncr.Value <= 0)
                {
                    numInsertDatesIncr.Value = Math.Abs(numInsertDatesIncr.Value);
                    numInsertDatesIncr.Value = (numInsertDatesIncr.Value == 0) ? 1 : numInsertDatesIncr.Value;
                }
                else if (minDateTime > maxDateTime && numInsertDatesIncr.Value >= 0)
                {
                    numInsertDatesIncr.Value = 0 - Math.Abs(numInsertDatesIncr.Value);
                    numInsertDatesIncr.Value = numInsertDatesIncr.Value == 0 ? -1 : numInsertDatesIncr.Value;
                }
                else if (minDateTime == maxDateTime)
                {
                    numInsertDatesIncr.Value = 0;
                }

                this.allowPreview = allowPreviewValue;
            }

            ShowPreview(sender, e);
        }

        internal override string GetAction()
        {
            string strLeftRightMid = BuildStartingCode(splInsertDates);

            // Because && binds tighter than ||, the position check applies only to start codes
            // that begin with "spl*P" or "spl*M". A null result means the settings are incomplete.
            if ((chkInsertDatesIncrement.Checked && numInsertDatesIncr.Value == 0) ||
                cboInsertDatesFormat.Text.Trim().Length == 0 ||
                (strLeftRightMid.StartsWith("spl*P") || strLeftRightMid.StartsWith("spl*M")) &&
                BuildStartingPos(splInsertDates) <= 0) return null;

            try
            {
                // Formatting a fixed date is a trial run. A pattern that throws during formatting
                // makes the action null.
                DateTime testDate = new DateTime(2000, 1, 1);
                testDate.ToString(cboInsertDatesFormat.Text);
            }
            catch
            {
                return null;
            }

            StringBuilder insertDate = new StringBuilder();
            // The leading "ID" matches the group's Tag. Each field after it has the form key*value
            // and ends with "&%:$".
            insertDate.Append("ID&%:$");
            insertDate.Append(BuildAreaText(cboInsertDatesArea));
            insertDate.Append(strLeftRightMid);
            // Dates are always written as dd/MM/yyyy HH:mm:ss in Utility.ukCulture, so the string
            // does not depend on the user's own culture settings.
            insertDate.Append("Fr*" + datInsertDatesFromDate.Value.ToString("dd/MM/yyyy", Utility.ukCulture) + " " + datInsertDatesFromTime.Value.ToString("HH:mm:ss", Utility.ukCulture) + "&%:$");
            insertDate.Append("Fo*" + cboInsertDatesFormat.Text + "&%:$");

            if (chkInsertDatesIncrement.Checked)
            {
                // IncTyp is the unit's list index, from 0 for seconds to 6 for years. These three
                // fields appear only when the increment is checked.
                insertDate.Append("IncDig*" + numInsertDatesIncr.Value + "&%:$");
                insertDate.Append("IncTyp*" + cboInsertDatesIncrement.SelectedIndex + "&%:$");
                insertDate.Append("To*" + datInsertDatesToDate.Value.ToString("dd/MM/yyyy", Utility.ukCulture) + " " + datInsertDatesToTime.Value.ToString("HH:mm:ss", Utility.ukCulture) + "&%:$");
            }

            return insertDate.ToString();
        }

        /// <summary>
        /// Changes to the unit, the starting position and the area need no enabling logic, so they
        /// only refresh the preview.
        /// </summary>
        private void cboInsertDatesIncrement_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowPreview(sender, e);
        }

        private void splInsertDates_StartingPostionList_Changed(object sender, EventArgs e)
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
    }
}
