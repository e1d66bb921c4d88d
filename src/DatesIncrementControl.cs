/*
 * Collects an optional date increment: a checkbox turns on a signed step count, a unit chosen from
 * a list, and an end date and time. Any value change, including toggling the checkbox, raises
 * ValuesAltered so listeners can refresh their sample string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The control Parameters DatesIncrement
/// </summary>
public class DatesIncrementControl : UserControl
{
    private System.ComponentModel.IContainer components = null;
    internal ConstrainedNumericUpDown numDatesIncrement;
    internal ComboBox cboDatesIncrement;
    internal CheckBox chkDatesIncrement;
    internal DateTimePicker datDatesToTime;
    internal DateTimePicker datDatesToDate;
    internal Label lblDatesTo;
    private TableLayoutPanel tableLayoutPanel;

    public DatesIncrementControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Enable or disable controls
    /// </summary>
    /// <param name="enable"></param>
    public void EnableMe(bool enable)
    {
        Enabled = enable;
        chkDatesIncrement.Enabled = enable;
        SetControlState();
    }

    private void chkDatesIncrement_CheckedChanged(object sender, EventArgs e)
    {
        SetControlState();

        // Refresh sample string
        OnValueChanged(null, null);
    }

    /// <summary>
    /// The inputs follow the checkbox's checked state only while the checkbox itself is enabled;
    /// otherwise all of them are disabled, so EnableMe(false) greys everything regardless of
    /// Checked.
    /// </summary>
    private void SetControlState()
    {
        // Set state to controls
        if (chkDatesIncrement.Enabled)
        {
            lblDatesTo.Enabled = chkDatesIncrement.Checked;
            datDatesToDate.Enabled = chkDatesIncrement.Checked;
            datDatesToTime.Enabled = chkDatesIncrement.Checked;
            numDatesIncrement.Enabled = chkDatesIncrement.Checked;
            cboDatesIncrement.Enabled = chkDatesIncrement.Checked;
        }
        else
        {
            lblDatesTo.Enabled = false;
            datDatesToDate.Enabled = false;
            datDatesToTime.Enabled = false;
            numDatesIncrement.Enabled = false;
            cboDatesIncrement.Enabled = false;
        }
    }

    /// <summary>
    /// With this call back, the parameters refresh sample string
    /// </summary>
    internal event EventHandler ValuesAltered;

    private void OnValueChanged(object sender, EventArgs e)
    {
        // Raise anybody subscribed, and do this properly no matter how many listeners there are subscribed
        EventHandler changedDate = ValuesAltered;
        // The local copy keeps a listener that is removed after this check from leaving a null to
        // call; each subscriber gets this control as sender, not the inner control that changed.
        if (changedDate != null)
        {
            Delegate[] subscribers = changedDate.GetInvocationList();
            for (int i = 0; i < subscribers.Length; i++)
            {
                EventHandler subscribedSink = (EventHandler)subscribers[i];
                if (subscribedSink != null)
                {
                    subscribedSink(this, new EventArgs());
                }
            }
        }
    }

    private void cboDatesIncrement_SelectedIndexChanged(object sender, EventArgs e)
    {
        OnValueChanged(sender, e);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Rows 2 and 3 are fixed at 14 and 26 px, so the remaining 46 px of the 86 px height split
    /// 53.3/46.7, about 24.5 and 21.5 px. The count's minimum sets the decimal sign bit, giving
    /// -999,999,999.
    /// </summary>
    private void InitializeComponent()
    {
        this.cboDatesIncrement = new ComboBox();
        this.chkDatesIncrement = new CheckBox();
        this.datDatesToTime = new DateTimePicker();
        this.datDatesToDate = new DateTimePicker();
        this.lblDatesTo = new Label();
        this.numDatesIncrement = new ConstrainedNumericUpDown();
        this.tableLayoutPanel = new TableLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)(this.numDatesIncrement)).BeginInit();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // cboDatesIncrement
        // 
        this.cboDatesIncrement.Dock = DockStyle.Fill;
        this.cboDatesIncrement.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboDatesIncrement.Font = new Font(StringTable.CboDatesIncrementFont, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.cboDatesIncrement.Items.AddRange(new object[] {
            StringTable.CboDatesIncrementItem0,
            StringTable.CboDatesIncrementItem1,
            StringTable.CboDatesIncrementItem2,
            StringTable.CboDatesIncrementItem3,
            StringTable.CboDatesIncrementItem4,
            StringTable.CboDatesIncrementItem5,
            StringTable.CboDatesIncrementItem6});
        this.cboDatesIncrement.Location = new Point(75, 24);
        this.cboDatesIncrement.Margin = new Padding(0);
        this.cboDatesIncrement.Name = StringTable.CboDatesIncrementName;
        this.cboDatesIncrement.Size = new Size(75, 21);
        this.cboDatesIncrement.TabIndex = 13;
        this.cboDatesIncrement.SelectedIndexChanged += new EventHandler(this.cboDatesIncrement_SelectedIndexChanged);
        // 
        // chkDatesIncrement
        // 
        this.tableLayoutPanel.SetColumnSpan(this.chkDatesIncrement, 2);
        this.chkDatesIncrement.Dock = DockStyle.Fill;
        this.chkDatesIncrement.Font = new Font(StringTable.ChkDatesIncrementFont, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.chkDatesIncrement.Location = new Point(0, 0);
        this.chkDatesIncrement.Margin = new Padding(0);
        this.chkDatesIncrement.Name = StringTable.ChkDatesIncrementName;
        this.chkDatesIncrement.Size = new Size(150, 24);
        this.chkDatesIncrement.TabIndex = 11;
        this.chkDatesIncrement.Text = StringTable.ChkDatesIncrementText;
        this.chkDatesIncrement.CheckedChanged += new EventHandler(this.chkDatesIncrement_CheckedChanged);
        // 
        // datDatesToTime
        // 
        this.datDatesToTime.CustomFormat = StringTable.DatDatesToTimeFormat;
        this.datDatesToTime.Dock = DockStyle.Fill;
        this.datDatesToTime.Font = new Font(StringTable.DatDatesToTimeFont, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.datDatesToTime.Format = DateTimePickerFormat.Custom;
        this.datDatesToTime.Location = new Point(75, 59);
        this.datDatesToTime.Margin = new Padding(0);
        this.datDatesToTime.Name = StringTable.DatDatesToTimeName;
        this.datDatesToTime.ShowUpDown = true;
        this.datDatesToTime.Size = new Size(75, 21);
        this.datDatesToTime.TabIndex = 16;
        this.datDatesToTime.ValueChanged += new EventHandler(this.OnValueChanged);
        // 
        // datDatesToDate
        // 
        this.datDatesToDate.Dock = DockStyle.Fill;
        this.datDatesToDate.Font = new Font(StringTable.DatDatesToDateFont, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.datDatesToDate.Format = DateTimePickerFormat.Short;
        this.datDatesToDate.Location = new Point(0, 59);
        this.datDatesToDate.Margin = new Padding(0);
        this.datDatesToDate.Name = StringTable.DatDatesToDateName;
        this.datDatesToDate.Size = new Size(75, 21);
        this.datDatesToDate.TabIndex = 15;
        this.datDatesToDate.ValueChanged += new EventHandler(this.OnValueChanged);
        // 
        // lblDatesTo
        // 
        this.tableLayoutPanel.SetColumnSpan(this.lblDatesTo, 2);
        this.lblDatesTo.Dock = DockStyle.Fill;
        this.lblDatesTo.Font = new Font(StringTable.LblDatesToFont, 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.lblDatesTo.Location = new Point(0, 45);
        this.lblDatesTo.Margin = new Padding(0);
        this.lblDatesTo.Name = StringTable.LblDatesToName;
        this.lblDatesTo.Size = new Size(150, 14);
        this.lblDatesTo.TabIndex = 14;
        this.lblDatesTo.Text = StringTable.LblDatesToText;
        // 
        // numDatesIncrement
        // 
        this.numDatesIncrement.Dock = DockStyle.Fill;
        this.numDatesIncrement.Location = new Point(0, 24);
        this.numDatesIncrement.Margin = new Padding(0);
        this.numDatesIncrement.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
        this.numDatesIncrement.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
        this.numDatesIncrement.Name = StringTable.NumDatesIncrementName;
        this.numDatesIncrement.Size = new Size(75, 20);
        this.numDatesIncrement.TabIndex = 12;
        this.numDatesIncrement.ValueChanged += new EventHandler(this.OnValueChanged);
        // 
        // tableLayoutPanel
        // 
        this.tableLayoutPanel.ColumnCount = 2;
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        this.tableLayoutPanel.Controls.Add(this.chkDatesIncrement, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.datDatesToTime, 1, 3);
        this.tableLayoutPanel.Controls.Add(this.numDatesIncrement, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.datDatesToDate, 0, 3);
        this.tableLayoutPanel.Controls.Add(this.cboDatesIncrement, 1, 1);
        this.tableLayoutPanel.Controls.Add(this.lblDatesTo, 0, 2);
        this.tableLayoutPanel.Dock = DockStyle.Fill;
        this.tableLayoutPanel.Location = new Point(0, 0);
        this.tableLayoutPanel.Name = StringTable.DatesTableLayoutName;
        this.tableLayoutPanel.RowCount = 4;
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 53.33333F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 46.66667F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
        this.tableLayoutPanel.Size = new Size(150, 86);
        this.tableLayoutPanel.TabIndex = 17;
        // 
        // DatesIncrementControl
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tableLayoutPanel);
        this.MinimumSize = new Size(150, 86);
        this.Name = StringTable.DatesIncrementControlName;
        this.Size = new Size(150, 86);
        ((System.ComponentModel.ISupportInitialize)(this.numDatesIncrement)).EndInit();
        this.tableLayoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
