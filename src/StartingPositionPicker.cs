/*
 * A WinForms user control lets the user pick one of four starting positions from a drop-down list
 * and, for two of them, type a count of up to three digits. Choosing an item or editing the digits
 * box sets which of the two inputs are enabled, tidies the digits, and raises
 * StartingPostionList_Changed. Setting SelectedPosition or PositionValue in code also raises that
 * event. The control keeps its height at 40 and moves the digits box and a hidden red "!" label
 * itself whenever its width changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public class StartingPositionPicker : UserControl
{
    public StartingPositionPicker()
    {
        InitializeComponent();
        // The height stays at 40 (HandleResize), so a layout that docks the picker must not
        // stretch it, or the two keep resizing each other.
        this.MaximumSize = new Size(0, 40);
    }


    IContainer components;
    Label warningLabel;
    TableLayoutPanel layoutPanel;
    ComboBox positionComboBox;
    Label captionLabel;
    NumericTextBox digitsTextBox;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    void InitializeComponent()
    {
        positionComboBox = new ComboBox();
        captionLabel = new Label();
        warningLabel = new Label();
        digitsTextBox = new NumericTextBox();
        layoutPanel = new TableLayoutPanel();
        layoutPanel.SuspendLayout();
        this.SuspendLayout();
        positionComboBox.Dock = DockStyle.Fill;
        positionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        positionComboBox.Font = new Font(StringTable.lb, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        positionComboBox.Items.AddRange(new object[] {
            StringTable.ld,
            StringTable.lf,
            StringTable.lh,
            StringTable.ᥘᙂ
        });
        positionComboBox.Location = new Point(0, 16);
        positionComboBox.Margin = new Padding(0);
        positionComboBox.Name = StringTable.lk;
        positionComboBox.Size = new Size(107, 25);
        positionComboBox.TabIndex = 11;
        positionComboBox.SelectedIndexChanged += new EventHandler(OnPositionSelectedIndexChanged);
        layoutPanel.SetColumnSpan(captionLabel, 3);
        captionLabel.Dock = DockStyle.Fill;
        captionLabel.Font = new Font(StringTable.ll, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        captionLabel.Location = new Point(0, 0);
        captionLabel.Margin = new Padding(0);
        captionLabel.Name = StringTable.ᥒᙂ;
        captionLabel.Size = new Size(144, 16);
        captionLabel.TabIndex = 9;
        captionLabel.Text = StringTable.ᥔᙂ;
        captionLabel.TextAlign = ContentAlignment.BottomLeft;
        warningLabel.Dock = DockStyle.Fill;
        warningLabel.Font = new Font(StringTable.ᥖᙂ, 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
        warningLabel.ForeColor = Color.Red;
        warningLabel.Location = new Point(133, 16);
        warningLabel.Margin = new Padding(0);
        warningLabel.Name = StringTable.lm;
        warningLabel.Size = new Size(11, 24);
        warningLabel.TabIndex = 13;
        warningLabel.Text = "!";
        warningLabel.TextAlign = ContentAlignment.TopCenter;
        warningLabel.Visible = false;
        digitsTextBox.AllowDecimal = false;
        digitsTextBox.AllowNegative = false;
        digitsTextBox.Dock = DockStyle.Fill;
        digitsTextBox.Font = new Font(StringTable.ᥚᙂ, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        digitsTextBox.Location = new Point(110, 16);
        digitsTextBox.Margin = new Padding(3, 0, 3, 0);
        digitsTextBox.MaxTextLength = 3;
        digitsTextBox.Name = StringTable.ᥙᙂ;
        digitsTextBox.NumericValue = null;
        digitsTextBox.Size = new Size(20, 24);
        digitsTextBox.TabIndex = 12;
        digitsTextBox.TextHasChanged += new EventHandler(OnDigitsTextChanged);
        layoutPanel.ColumnCount = 3;
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80.48781F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.5122F));
        layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
        layoutPanel.Controls.Add(captionLabel, 0, 0);
        layoutPanel.Controls.Add(warningLabel, 2, 1);
        layoutPanel.Controls.Add(positionComboBox, 0, 1);
        layoutPanel.Controls.Add(digitsTextBox, 1, 1);
        layoutPanel.Dock = DockStyle.Fill;
        layoutPanel.Location = new Point(0, 0);
        layoutPanel.Margin = new Padding(0);
        layoutPanel.Name = StringTable.ᥞᙂ;
        layoutPanel.RowCount = 2;
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
        layoutPanel.Size = new Size(144, 40);
        layoutPanel.TabIndex = 0;
        this.Controls.Add(layoutPanel);
        this.MinimumSize = new Size(144, 40);
        this.Name = StringTable.ᥠᙂ;
        this.Size = new Size(144, 40);
        this.Resize += new EventHandler(HandleResize);
        layoutPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    public enum StartingPosition
    {
        Start = 0,
        StartPlus = 1,
        End = 2,
        EndMinus = 3
    }

    /// <summary>
    /// The getter finds the position by comparing the selected item's text with StringTable
    /// entries. It returns null when nothing is selected, and Start when the text matches none of
    /// the entries.
    /// </summary>
    public StartingPosition? SelectedPosition
    {
        get
        {
            if (positionComboBox.SelectedIndex == -1)
                return null;
            string selectedText = positionComboBox.SelectedItem.ToString();
            if (selectedText != null)
            {
                if (selectedText == StringTable.ᥢᙂ)
                    return StartingPosition.EndMinus;
                else if (selectedText == StringTable.ᥤᙂ)
                    return StartingPosition.End;
                else if (selectedText == StringTable.ᥦᙂ)
                    return StartingPosition.Start;
                else if (selectedText == StringTable.ᥨᙂ)
                    return StartingPosition.StartPlus;
            }
            return StartingPosition.Start;
        }
        set
        {
            // A null value, or a text that no item has, leaves the selection unchanged, but the
            // changed event below still fires.
            if (value.HasValue)
            {
                string itemText;
                switch (value.Value)
                {
                    case StartingPosition.Start:
                        itemText = StringTable.lo;
                        break;
                    case StartingPosition.StartPlus:
                        itemText = StringTable.ᥰᙂ;
                        break;
                    case StartingPosition.End:
                        itemText = StringTable.ᥬᙂ;
                        break;
                    case StartingPosition.EndMinus:
                        itemText = StringTable.ᥪᙂ;
                        break;
                    default:
                        itemText = "";
                        break;
                }
                // Items are searched by text, not by enum value used as an index, because
                // RemoveDropDownItem can remove items and shift the indexes of the rest.
                for (int index = 0; index < positionComboBox.Items.Count; index++)
                {
                    if (positionComboBox.Items[index].ToString() == itemText)
                    {
                        positionComboBox.SelectedIndex = index;
                        break;
                    }
                }
            }
            RaiseStartingPositionChanged();
        }
    }

    /// <summary>
    /// This is the digits box's maximum text length, which InitializeComponent sets to 3.
    /// </summary>
    public int DigitCount
    {
        get
        {
            return digitsTextBox.MaxTextLength;
        }
        set
        {
            digitsTextBox.MaxTextLength = value;
        }
    }

    public bool IsPositionEnabled
    {
        get
        {
            // The digits box's enabled state is refreshed before the getter returns, so it always
            // matches the current selection.
            UpdateDigitsEnabled();
            return positionComboBox.Enabled;
        }
        set
        {
            positionComboBox.Enabled = value;
            captionLabel.Enabled = value;
            // Running the selection handler here makes the digits box follow the new enabled state
            // and raises the changed event.
            OnPositionSelectedIndexChanged(null, null);
        }
    }

    public int? PositionValue
    {
        get
        {
            // A disabled or empty box reads as null. The box accepts neither decimals nor
            // negatives, so the text is expected to parse as a whole number.
            if (!(digitsTextBox.Enabled && digitsTextBox.Text.Length > 0))
                return null;
            return Convert.ToInt32(digitsTextBox.Text);
        }
        set
        {
            // A null value becomes an empty string, which clears the box.
            digitsTextBox.Text = value.ToString();
            RaiseStartingPositionChanged();
        }
    }

    public event EventHandler StartingPostionList_Changed;

    void UpdateDigitsEnabled()
    {
        // The box is enabled only when the list is enabled and the selection is StartPlus or
        // EndMinus. No selection, or any other choice, disables it.
        if (positionComboBox.Enabled)
        {
            var position = SelectedPosition;
            if (position == StartingPosition.StartPlus || position == StartingPosition.EndMinus)
                digitsTextBox.Enabled = true;
            else
                digitsTextBox.Enabled = false;
        }
        else
            digitsTextBox.Enabled = false;
    }

    void OnPositionSelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateDigitsEnabled();
        OnDigitsTextChanged(null, null);
    }

    void HandleResize(object sender, EventArgs e)
    {
        // The offsets keep the three inputs aligned to the right edge. For example, at width 200
        // the list is 164 wide, the box starts at 168 and the label at 193.
        this.Size = new Size(this.Width, 40);
        positionComboBox.Width = this.Width - 36;
        digitsTextBox.Left = this.Width - 32;
        warningLabel.Left = this.Width - 7;
    }

    /// <summary>
    /// The item removed is the one whose text is this position's StringTable entry. Any exception
    /// is swallowed, so the call never fails.
    /// </summary>
    public void RemoveDropDownItem(StartingPosition item)
    {
        try
        {
            switch (item)
            {
                case StartingPosition.Start:
                    positionComboBox.Items.Remove(StringTable.ᥲᙂ);
                    break;
                case StartingPosition.StartPlus:
                    positionComboBox.Items.Remove(StringTable.ᙄᙃ);
                    break;
                case StartingPosition.End:
                    positionComboBox.Items.Remove(StringTable.ᙂᙃ);
                    break;
                case StartingPosition.EndMinus:
                    positionComboBox.Items.Remove(StringTable.ᙆᙃ);
                    break;
            }
        }
        catch
        {
        }
    }

    void OnDigitsTextChanged(object sender, EventArgs e)
    {
        // Parsing and taking the absolute value strips leading zeros, so "007" becomes "7".
        if (digitsTextBox.Text != "")
            digitsTextBox.Text = Math.Abs(Convert.ToInt32(digitsTextBox.Text)).ToString();
        // A zero value such as "0" or "000" ends up as "0" after the step above and is then
        // cleared. An empty box stays empty.
        if (digitsTextBox.Text.Length == 0 || digitsTextBox.Text == "0")
            digitsTextBox.Text = "";
        RaiseStartingPositionChanged();
    }

    public void StartingPositionClear()
    {
        // Only the digits are cleared; the list selection is left as it is.
        digitsTextBox.Text = "";
    }

    void RaiseStartingPositionChanged()
    {
        // The control itself is the sender. With no subscribers nothing happens.
        if (StartingPostionList_Changed != null)
            StartingPostionList_Changed(this, new EventArgs());
    }
}
