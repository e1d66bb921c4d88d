/*
 * Restricts a docked TextBox to digits and, optionally, the current culture's currency decimal
 * separator and a single negative sign. Each TextChanged of the inner box runs
 * OnNumericTextChanged, which rebuilds the text, writes it back with the caret at the end, and
 * then raises TextHasChanged. The isUpdating flag stops that write-back from filtering a second
 * time. NumericValue reads the filtered text as an Int64.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

/// <summary>
/// This UserControl will only allow input of numeric values
/// </summary>
public class NumericTextBox : System.Windows.Forms.UserControl
{
    public NumericTextBox()
    {
        InitializeComponent();
        txtNumeric.TextChanged += OnNumericTextChanged;
    }

    private System.ComponentModel.Container components;

    private bool allowDecimal = false;

    private bool allowNegative = false;

    private string lastText = null;

    private bool isUpdating = false;

    internal TextBox txtNumeric;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.txtNumeric = new TextBox();
        this.SuspendLayout();
        // 
        // txtNumeric
        // 
        this.txtNumeric.Dock = DockStyle.Fill;
        this.txtNumeric.Location = new Point(0, 0);
        this.txtNumeric.Name = "txtNumeric";
        this.txtNumeric.Size = new Size(65, 20);
        this.txtNumeric.TabIndex = 0;
        // 
        // NumericTexBox
        // 
        base.Controls.Add(this.txtNumeric);
        base.Name = "NumericTexBox";
        this.Size = new Size(65, 20);
        base.Resize += new EventHandler(OnControlResize);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    public int MaxTextLength
    {
        get
        {
            return this.txtNumeric.MaxLength;
        }
        set
        {
            this.txtNumeric.MaxLength = value;
        }
    }
    public override string Text
    {
        get
        {
            return this.txtNumeric.Text;
        }
        set
        {
            this.txtNumeric.Text = value;
        }
    }
    public long? NumericValue
    {
        get
        {
            if (this.txtNumeric.Text.Length == 0)
            {
                return null;
            }
            else 
            {
                try
                {
                    // Text that Convert.ToInt64 rejects, such as "1.5" or a digit run beyond the
                    // Int64 range, throws, and the catch turns that into null.
                    return Convert.ToInt64(this.txtNumeric.Text);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
        set
        {
            // A null value gives an empty string from Nullable ToString, so it clears the box.
            this.txtNumeric.Text = value.ToString();
        }
    }

    public bool AllowNegative
    {
        get
        {
            return this.allowNegative;
        }
        set
        {
            // Only the flag is stored; text already in the box is refiltered on the next change or
            // on Refresh.
            this.allowNegative = value;
        }
    }

    public bool AllowDecimal
    {
        get
        {
            return this.allowDecimal;
        }
        set
        {
            this.allowDecimal = value;
        }
    }

    public event EventHandler TextHasChanged;


    private void OnControlResize(object sender, EventArgs e)
    {

    }

    public override void Refresh()
    {
        // Runs the filter again, so handlers of TextHasChanged receive a null sender and null
        // args.
        this.OnNumericTextChanged(null, null);
    }

    private void OnNumericTextChanged(object sender, EventArgs e)
    {
        if (this.isUpdating)
        {
            return;
        }
        string newText = "";
        bool isPositiveSign = false;
        // Rebuilds the text from scratch, dropping any character not accepted, e.g. "1a2" becomes
        // "12".
        string oldText = this.txtNumeric.Text;
        int index = 0;
        while (index < oldText.Length)
        {
            char ch = oldText[index];
            if (((ch >= '0') && (ch <= '9')) || (this.allowDecimal && (ch.ToString() == CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)))
            {
                newText = newText + ch;
            }
            else if ((this.allowNegative && (ch.ToString() == CultureInfo.CurrentCulture.NumberFormat.NegativeSign)) && (newText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NegativeSign) < 0))
            {
                // The first negative sign is moved to the front wherever it was typed, e.g. "12-3"
                // becomes "-123". Later negative signs are dropped.
                newText = CultureInfo.CurrentCulture.NumberFormat.NegativeSign + newText;
            }
            else if (this.allowNegative && (ch.ToString() == CultureInfo.CurrentCulture.NumberFormat.PositiveSign))
            {
                // A positive sign anywhere removes the negative sign afterwards: "-5+" becomes
                // "5".
                isPositiveSign = true;
            }
            index++;
        }
        // A sign with no digits is cleared, so a single typed "-" leaves the box empty.
        if (newText == CultureInfo.CurrentCulture.NumberFormat.NegativeSign)
        {
            newText = "";
        }
        if (isPositiveSign && newText.StartsWith(CultureInfo.CurrentCulture.NumberFormat.NegativeSign))
        {
            newText = newText.Substring(CultureInfo.CurrentCulture.NumberFormat.NegativeSign.Length);
        }
        int firstPosition = newText.IndexOf(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
        if (firstPosition > -1)
        {
            for (int m = firstPosition + 1; m < newText.Length; m++)
            {
                char c = newText[m];
                if (c.ToString() == CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
                {
                    // The index steps back after a removal, so the character that moved into
                    // position m is checked too: "1...2" becomes "1.2".
                    newText = newText.Remove(m, 1);
                    m--;
                }
            }
        }
        long whole;
        // The separator position is taken before duplicate separators are removed, so any text
        // containing a separator skips reformatting.
        if ((newText.Length > 0) && (firstPosition < 0) && long.TryParse(newText, out whole))
        {
            // Reformatting drops leading zeros, e.g. "007" becomes "7". A decimal is left as typed,
            // so "1." and "1.0" can be typed on to "1.05", and so is a digit run beyond the Int64
            // range.
            newText = whole.ToString();
        }
        if (this.txtNumeric.Text != newText)
        {
            // Setting Text raises TextChanged again at once, and the flag makes that nested call
            // return immediately.
            this.isUpdating = true;
            this.txtNumeric.Text = newText;
            this.txtNumeric.SelectionStart = this.txtNumeric.Text.Length;
        }
        // The event fires only on a real change compared with the last text reported. lastText is
        // only updated while a handler is attached.
        if ((this.TextHasChanged != null) && (this.lastText != this.txtNumeric.Text))
        {
            this.lastText = this.txtNumeric.Text;
            this.TextHasChanged(sender, e);
        }
        this.isUpdating = false;
    }

}
