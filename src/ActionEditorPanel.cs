/*
 * Provides a WinForms base panel for editing an action string: subclasses override GetAction,
 * SetAction and Reset, and use the shared static helpers. These helpers filter typed characters
 * against the invalid file name set, turn combo box and position picker choices into codes, and
 * read sections back out of a saved action string. FindSection does the parsing that every typed
 * Find helper relies on. A preview request is raised through ShowPreviewPlease only when it has a
 * subscriber, the subclass allows it and the static AllowPreview switch is on.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Zenretro.Common.FileSystemLogic;

public class ActionEditorPanel : UserControl
{
    
    #region Properties

    /// <summary>
    /// Static, so one switch covers every panel at once; it starts off, so no preview is raised
    /// until something sets it.
    /// </summary>
    internal static bool AllowPreview = false;
    /// <summary>
    /// Subclasses override this to veto previews for their own panel regardless of AllowPreview.
    /// </summary>
    internal virtual bool CanShowPreview { get { return true; } }

    private System.ComponentModel.IContainer components;

    #endregion


    #region Event Handling

    public event EventHandler ShowPreviewPlease;

    protected void ShowPreview(object sender, EventArgs e)
    {
        // All three conditions must hold; the null check also keeps the raise from throwing when
        // no handler is attached.
        if ((ShowPreviewPlease != null) && (CanShowPreview) && (AllowPreview))
            ShowPreviewPlease(sender, e);
    }

    #endregion



    #region Common Methods

    /// <summary>
    /// Blocks invalid file name characters, except that '*', '?' and ':' are let through even
    /// though they are in the invalid set.
    /// </summary>
    protected static void StupidCharacter_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Backspace (8) and keys Is_Hot_Key reports as handled skip the filter and reach the
        // control untouched.
        if ((e.KeyChar == 8) || (Is_Hot_Key(sender, e))) return;

        foreach (char InvalidFileNameChar in Path.GetInvalidFileNameChars())
            if ((e.KeyChar == InvalidFileNameChar) && (e.KeyChar != '*') && (e.KeyChar != '?') && (e.KeyChar != ':'))
            {
                e.Handled = true;
                return;
            }
    }

    /// <summary>
    /// Stricter form of the filter above: every invalid file name character is refused, wildcards
    /// and colon included.
    /// </summary>
    protected internal static void ReallyStupidCharacter_KeyPress(object sender, KeyPressEventArgs e)
    {
        if ((e.KeyChar == 8) || (Is_Hot_Key(sender, e))) return;

        foreach (char InvalidFileNameChar in Path.GetInvalidFileNameChars())
            if (e.KeyChar == InvalidFileNameChar)
            {
                e.Handled = true;
                return;
            }
    }

    /// <summary>
    /// Returning true makes the caller return before filtering, so the key is not marked handled;
    /// returning false sends the key on to the character check.
    /// </summary>
    private static bool Is_Hot_Key(object Sender, KeyPressEventArgs e)
    {
        switch ((int)e.KeyChar)
        {
            // Selects the whole text of a TextBox or ComboBox but still returns false, so the
            // caller goes on to check this character.
            case 1:  //  Ctrl+A
                {
                    if (Sender is TextBox) //   Select all
                    {
                        ((TextBox)Sender).SelectionStart = 0;
                        ((TextBox)Sender).SelectionLength = ((TextBox)Sender).Text.Length;
                    }
                    else if (Sender is ComboBox)   //  Select all
                    {
                        ((ComboBox)Sender).SelectionStart = 0;
                        ((ComboBox)Sender).SelectionLength = ((ComboBox)Sender).Text.Length;
                    }
                    return false;
                }
            case 2:  //  Ctrl+B
                {
                    return false;
                }
            // Copies only the selected substring as plain text.
            case 3:  //  Ctrl+C
                {
                    TextBox Text = (TextBox)Sender;
                    if (Text.SelectionLength < 1) return true;  //  Nothing selected, so there's nothing to Copy
                    Clipboard.SetText(Text.Text.Substring(Text.SelectionStart, Text.SelectionLength), TextDataFormat.Text);
                    return true;
                }
            // Returns true with no work of its own, so the paste is left to the control.
            case 22: //  Ctrl+V
                {
                    return true;
                }
            // Cuts by hand. For example, with "abcdef", start 2 and length 3, "cde" goes to the
            // clipboard, the text becomes "abf" and the caret stays at 2.
            case 24: //  Ctrl+X
                {
                    TextBox Text = (TextBox)Sender;
                    if (Text.SelectionLength < 1) return true;  //  Nothing selected, so there's nothing to Cut
                    Clipboard.SetText(Text.Text.Substring(Text.SelectionStart, Text.SelectionLength), TextDataFormat.Text);
                    int Start = Text.SelectionStart;  //  After cut to clipboard, delete the cut portion of the string from the text box's pertinent portion
                    Text.Text = Text.Text.Substring(0, Start) + Text.Text.Substring(Start + Text.SelectionLength);
                    // Reassigning Text moves the caret, so the old start is put back.
                    Text.SelectionStart = Start;
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }

    /// <summary>
    /// Builds a space-separated list of the printable invalid characters for display; control
    /// characters fail every test and are left out.
    /// </summary>
    protected static string ReallyStupidCharactersList()
    {
        string StupidList = "";
        foreach (char InvalidFileNameChar in Path.GetInvalidFileNameChars()) 
            if (char.IsSymbol(InvalidFileNameChar) || char.IsLetterOrDigit(InvalidFileNameChar) || char.IsDigit(InvalidFileNameChar) || char.IsPunctuation(InvalidFileNameChar))
            StupidList += " " + InvalidFileNameChar;
        return StupidList.Trim();
    }

    /// <summary>
    /// Returns true as soon as any invalid file name character appears anywhere; an empty string
    /// gives false.
    /// </summary>
    protected static bool ContainsReallyStupidCharacters(string text)
    {
        foreach (char InvalidFileNameChar in Path.GetInvalidFileNameChars()) if (text.IndexOf(InvalidFileNameChar) >= 0) return true;
        return false;
    }

    protected static string BuildAreaText(ComboBox areaComboName)
    {
        // The items stand in the order names, extensions, both (as FindAreaSection reads them
        // back). No selection gives an empty code.
        switch (areaComboName.SelectedIndex)
        {
            case 0: return StringTable.Filename_code;
            case 1: return StringTable.Extension_code;
            case 2: return StringTable.All_code;
            default: return "";
        }
    }

    protected static string BuildStartingCode(StartingPositionPicker startingPostionList)
    {
        // A disabled picker gives the NoStartingPosition code whatever position is selected.
        if (!startingPostionList.IsPositionEnabled) return StringTable.NoStartingPosition;  //  No starting position
        switch (startingPostionList.SelectedPosition)
        {
            case StartingPositionPicker.StartingPosition.Start:  //  Start of area
                {
                    return StringTable.BeginningLetter;
                }
            case StartingPositionPicker.StartingPosition.StartPlus:  //  After letter at position
                {
                    if (startingPostionList.PositionValue == null) return null; //  "None", or position wasn't set, then need to return null
                    // The code is PlusLetter, then the position value, then EndOfString;
                    // StartingPositionIsValid later parses that middle part.
                    return StringTable.PlusLetter + startingPostionList.PositionValue + StringTable.EndOfString;
                }
            case StartingPositionPicker.StartingPosition.End:  //  End of area
                {
                    return StringTable.EndLetter;
                }
            case StartingPositionPicker.StartingPosition.EndMinus:  //  Before letter, counting from end at position
                {
                    if (startingPostionList.PositionValue == null) return null; //  "None", or position wasn't set, because again, then need to return null
                    return StringTable.MinusLetter + startingPostionList.PositionValue + StringTable.EndOfString;
                }
            default:  //  Must be "None", means no starting position
                {
                    return "";
                }
        }
    }

    /// <summary>
    /// Null or empty codes fail, the three fixed codes pass, and the plus and minus forms pass only
    /// if their embedded position parses as an int.
    /// </summary>
    protected static bool StartingPositionIsValid(StartingPositionPicker areaComboName)
    {
        string FinalCode = BuildStartingCode(areaComboName);
        if (string.IsNullOrEmpty(FinalCode)) return false;  //  Check for duds
        if ((FinalCode == StringTable.NoStartingPosition) || (FinalCode == StringTable.BeginningLetter) || (FinalCode == StringTable.EndLetter)) return true;  //  not valid checks, because we don't need them, and to determine TryParse on them only causes confusion
        int results;
        // Takes the text from index 5 up to the first EndOfString as the number.
        return int.TryParse(FinalCode.Substring(5, FinalCode.IndexOf(StringTable.EndOfString) - 5), out results); //      PlusLetter+Position+EndOfString and MinusLetter+Position+EndOfString, so we should parse out the position
    }

    #endregion


    #region Reload Method

    /// <summary>
    /// Finds MiddleOfString followed by the section name, skips past both, and returns everything
    /// up to the next BeginningOfString. A missing section, a missing terminator or any other error
    /// gives null instead of an exception.
    /// </summary>
    internal static string FindSection(string action, string section)
    {
        try
        {
            int sectionIndex = action.IndexOf(StringTable.MiddleOfString + section);
            if (sectionIndex < 0) throw new Exception();
            sectionIndex += section.Length + StringTable.MiddleOfString.Length;
            return action.Substring(sectionIndex, action.IndexOf(StringTable.BeginningOfString, sectionIndex) - sectionIndex);
        }
        catch { return null; }
    }

    internal static int FindStartingPos(string action)
    {
        // Drops the first character of the position section and converts the rest; any failure,
        // including a missing section, gives 0.
        try { return Convert.ToInt32(FindSection(action, StringTable.PositionSectionName).Substring(1)); }
        catch (Exception) { return 0; }
    }

    /// <summary>
    /// Reverses BuildAreaText by mapping the letters N, E and A to combo indexes 0, 1 and 2;
    /// anything else gives -1, meaning no selection.
    /// </summary>
    internal static int FindAreaSection(string action)
    {
        switch (FindSection(action, StringTable.AreaSectionName))
        {
            case "N": return 0;
            case "E": return 1;
            case "A": return 2;
            default: return -1;
        }
    }

    internal static StartingPositionPicker.StartingPosition FindStartingCode(string action)
    {
        // Only the first letter of the section decides the position kind: B, E, P or M.
        switch (FindSection(action, StringTable.StartingPositionSectionName).Substring(0, 1))
        {
            case "B": return StartingPositionPicker.StartingPosition.Start;
            case "E": return StartingPositionPicker.StartingPosition.End;
            case "P": return StartingPositionPicker.StartingPosition.StartPlus;
            case "M": return StartingPositionPicker.StartingPosition.EndMinus;
            // Unknown letters give the enum's zero value.
            default: return 0;
        }
    }

    internal static bool FindSectionAsBool(string action, string section)
    {
        // Only an exact "0" reads as false; any other text, a missing section included, reads as
        // true.
        return Convert.ToBoolean(FindSection(action, section) == "0" ? 0 : 1);
    }

    internal static int FindSectionAsInt(string action, string section)
    {
        // A missing section comes back as null, which Convert.ToInt32 turns into 0; text that is
        // not a number throws.
        return Convert.ToInt32(FindSection(action, section));
    }

    internal static DateTime FindSectionAsDateTime(string action, string section)
    {
        // Dates are parsed with the fixed ukCulture so day/month order does not depend on the
        // machine's culture; a missing section gives DateTime.MinValue.
        return Convert.ToDateTime(FindSection(action, section), WizardStepBinder.ukCulture);
    }

    #endregion

    
    #region Constructor And Abstract Control Stuff

    /// <summary>
    /// GetAction, SetAction and Reset throw unless a subclass overrides them; the hooks below
    /// default to doing nothing.
    /// </summary>
    internal virtual string GetAction() { throw new NotImplementedException("Control.ControlAction.GetAction must be overridden."); }

    internal virtual void SetAction(string action) { throw new NotImplementedException("Control.ControlAction.SetAction must be overridden."); }

    internal virtual void Reset() { throw new NotImplementedException("Control.ControlAction.Reset must be overridden."); }

    internal virtual void Deselect() { }

    internal virtual void RefreshControls() { }

    internal virtual void FilesListAltered(FileInformationCollection allFiles) { }

    internal virtual void LatestConfiguration(MessageSettings config) { }

    /// <summary>
    /// Designer components are disposed only on an explicit dispose, not during finalization.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Uses font-based scaling and fixes both the size and the minimum size at 168 by 300.
    /// </summary>
    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.Transparent;
        this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.MinimumSize = new System.Drawing.Size(168, 300);
        this.Name = "ControlAction";
        this.Size = new System.Drawing.Size(168, 300);
        this.ResumeLayout(false);

    }

    #endregion
}
