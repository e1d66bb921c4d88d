using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// NumericUpDown that commits typed text to Value as the user types, but only when it parses and
/// lies within Minimum..Maximum; other text is left alone until the control is validated.
/// </summary>
public class ConstrainedNumericUpDown : NumericUpDown
{
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    }

    #endregion

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        // UserEdit is true only for keyboard edits, so programmatic text changes, including the
        // ones caused by setting Value here, are not processed again.
        if (!UserEdit) return;

        if ((Text == "-") || (Text == "")) return; //  this makes it so that the user can enter - or delete their entire entry
        else //  we don't want to change the value until we know we won't interrupt the user, so we simply decimal.TryParse(Text) to see if the entry is valid
            {
                decimal current;
                //  valid entries result in changing the value of the NumericUpDown control, or at least raising the change event
                if ((decimal.TryParse(Text, out current)) && (current >= Minimum) && (current <= Maximum)) Value = current;
                else Value = Value;  //  if they were in the middle of entering something we don't want to alert them yet, because we don't know if they're going to be ok with what they've already entered
            }
    }

    protected override void OnValidated(EventArgs e)
    {
        // Rewrites the text from Value, so leftover invalid or out-of-range text snaps back to the
        // last accepted number.
        UpdateEditText(); //  if and when the user is done editing for some reason, we want to make sure they finish entering a value within range
        base.OnValidated(e);
    }

}
