/*
 * A user control wrapping a docked TextBox that strips every non-letter after each edit and raises
 * TextHasChanged only when the filtered text differs from the previously seen text.
 */
using System;
using System.Windows.Forms;

public class LettersOnlyTextBox : UserControl
{
    public LettersOnlyTextBox()
    {
        InitializeComponent();
        textBox.TextChanged += OnInnerTextChanged;
    }

    private System.ComponentModel.Container components;
    private String lastText;
    private bool isUpdating;
    private System.Windows.Forms.TextBox textBox;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.textBox = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // textBox
        // 
        this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
        this.textBox.Location = new System.Drawing.Point(0, 0);
        this.textBox.Name = "textBox1";
        this.textBox.Size = new System.Drawing.Size(44, 20);
        this.textBox.TabIndex = 0;
        this.Controls.Add(this.textBox);
        // 
        // LettersOnlyTextBox
        // 
        this.Name = "InputBox";
        this.Size = new System.Drawing.Size(44, 21);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    public Int32 MaxTextLength
    {
        get
        {
            return textBox.MaxLength;
        }
        set
        {
            textBox.MaxLength = value;
        }
    }

    public override string Text
    {
        get
        {
            return textBox.Text;
        }
        set
        {
            textBox.Text = value;
        }
    }


    public event EventHandler TextHasChanged;

    private void OnInnerTextChanged(Object sender, EventArgs e)
    {
        // Writing the filtered text back re-raises TextChanged inside this handler; the flag makes
        // that nested call return at once.
        if (isUpdating)
        {
            return;
        }
        String retVal = "";
        foreach (Char c in textBox.Text)
        {
            if (Char.IsLetter(c))
            {
                retVal += c;
            }
        }
        // For example "ab1" becomes "ab"; the caret is moved to the end after the write-back.
        if (textBox.Text != retVal)
        {
            isUpdating = true;
            textBox.Text = retVal;
            textBox.SelectionStart = textBox.Text.Length;
        }

        // Typing "1" into "ab" filters back to "ab", so no event fires.
        if (lastText != textBox.Text)
        {
            if (TextHasChanged != null)
            {
                TextHasChanged(sender, e);
            }
        }
        isUpdating = false;
        lastText = textBox.Text;
    }
}
