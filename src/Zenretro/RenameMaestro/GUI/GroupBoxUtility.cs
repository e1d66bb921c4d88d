/*
 * Helpers for the main form's action panels: SelectGroup picks the panel for a two-letter action
 * code, seeds its controls with defaults on first use or on reset, and docks it under
 * grpMyActions, while BuildAction turns a panel's current settings back into a text command made
 * of fields that each end in "&%:$". The panel's GroupBox Tag holds the same two-letter code that
 * SelectGroup switches on. BuildAction finds child controls by name through FindControl, and uses
 * BuildAreaText, BuildStartingCode and BuildStartingPos to build the shared area and
 * starting-position fields. Both paths share form.grpSelected, which SelectGroup sets and the
 * layout code then moves and shows.
 */
using System;
using System.Windows.Forms;

using Zenretro.RenameMaestro.GUI.UserControls;
using Zenretro.RenameMaestro.GUI.UserControls.Actions;

namespace Zenretro.RenameMaestro.GUI
{
    internal static class GroupBoxUtility
    {
        /// <summary>
        /// Depth-first search that checks the container itself before its children and returns the
        /// first control whose Name matches, or null if none does. Callers in this class cast the
        /// result straight to the expected control type, so each name they look up must exist in
        /// the group box.
        /// </summary>
        private static Control FindControl(Control container, string controlName)
        {
            if (container.Name == controlName)
            {
                return container;
            }
            foreach (Control control in container.Controls)
            {
                Control found = FindControl(control, controlName);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Shows the panel and keeps any settings the user already entered, since makeVisible is
        /// true and reset is false.
        /// </summary>
        internal static void SelectGroup(MainForm form, string groupBoxCode)
        {
            SelectGroup(form, groupBoxCode, true, false);
        }

        internal static bool allowPreview;
        
        /// <summary>
        /// Each case sets form.grpSelected, restores defaults when reset is set or the panel looks
        /// unused, then calls the panel's own change handlers with null sender and args so that
        /// dependent controls match the values just set. A negative SelectedIndex on the area
        /// combo, or an empty number for ER, is how the code tells that a panel has never been set
        /// up.
        /// </summary>
        internal static void SelectGroup(MainForm form, string groupBoxCode, bool makeVisible, bool reset)
        {
            // In single-action mode every selection starts from defaults, whatever the caller
            // passed.
            if (form.singleActionMode)
            {
                reset = true;
            }
            // A code that matches no case leaves grpSelected as it was, so the placement below
            // applies to the panel that was selected before.
            switch (groupBoxCode)
            {
                case "ER":
                    form.grpSelected = form.actEasyRename.grpEasyRename;
                    if (reset || !form.actEasyRename.numEasyRenameFrom.Number.HasValue)
                    {
                        form.actEasyRename.Reset();
                    }
                    form.actEasyRename.numEasyRenameFrom_TextHasChanged(null, null);
                    break;
                case "CC":
                    form.grpSelected = form.actChangeCase.grpChangeCase;
                    if (reset || form.actChangeCase.cboChangeCaseArea.SelectedIndex < 0)
                    {
                        form.actChangeCase.cboChangeCaseArea.SelectedIndex = 0;
                        form.actChangeCase.txtChangeCaseAll.Text = "";
                        // Change case, delete text and find-and-replace drop the End entry from
                        // their starting-position list and default to Start, while the insert
                        // actions default to End.
                        form.actChangeCase.splChangeCase.RemoveDropDownItem(StartingPostionList.SelectedValue.End);
                        form.actChangeCase.splChangeCase.SelectedText = StartingPostionList.SelectedValue.Start;
                        form.actChangeCase.splChangeCase.StartingPositionClear();
                        form.actChangeCase.cboChangeCaseOptions.SelectedIndex = 0;
                        form.actChangeCase.chkChangeCaseAll.Checked = true;
                    }
                    form.actChangeCase.chkChangeCaseAll_CheckedChanged(null, null);
                    break;
                case "CT":
                    form.grpSelected = form.actChangeTimestamps.grpChangeTimestamps;
                    form.actChangeTimestamps.chkTimestampCreated_CheckedChanged(null, null);
                    form.actChangeTimestamps.chkTimestampModified_CheckedChanged(null, null);
                    form.actChangeTimestamps.chkTimestampAccessed_CheckedChanged(null, null);
                    break;
                case "ID":
                    form.grpSelected = form.actInsertDateTime.grpInsertDates;
                    if (reset || form.actInsertDateTime.cboInsertDatesArea.SelectedIndex < 0)
                    {
                        form.actInsertDateTime.cboInsertDatesArea.SelectedIndex = 0;
                        form.actInsertDateTime.splInsertDates.SelectedText = StartingPostionList.SelectedValue.End;
                        form.actInsertDateTime.splInsertDates.StartingPositionClear();
                        form.actInsertDateTime.numInsertDatesIncr.Value = 1;
                        form.actInsertDateTime.cboInsertDatesIncrement.SelectedIndex = 0;
                        form.actInsertDateTime.cboInsertDatesFormat.SelectedIndex = 0;
                        form.actInsertDateTime.chkInsertDatesIncrement.Checked = false;
                        // Date pickers take today's date at midnight through Date, and time
                        // pickers take the current time, so both ranges start and end at the
                        // moment the panel is reset.
                        form.actInsertDateTime.datInsertDatesFromDate.Value = DateTime.Now.Date;
                        form.actInsertDateTime.datInsertDatesFromTime.Value = DateTime.Now;
                        form.actInsertDateTime.datInsertDatesToDate.Value = DateTime.Now.Date;
                        form.actInsertDateTime.datInsertDatesToTime.Value = DateTime.Now;
                    }
                    form.actInsertDateTime.chkInsertDatesIncrement_CheckedChanged(null, null);
                    break;
                case "IN":
                    form.grpSelected = form.actInsertNumbers.grpInsertNumbers;
                    if (reset || form.actInsertNumbers.cboInsertNumbersArea.SelectedIndex < 0)
                    {
                        form.actInsertNumbers.Reset();
                    }
                    form.actInsertNumbers.chkNumberOfDigits_CheckedChanged(null, null);
                    break;
                case "IF":
                    form.grpSelected = form.actInsertFileInformation.grpInsertFileInformation;
                    if (reset || form.actInsertFileInformation.cboInsertFileInfoArea.SelectedIndex < 0)
                    {
                        form.actInsertFileInformation.cboInsertFileInfoArea.SelectedIndex = 0;
                        form.actInsertFileInformation.splInsertFileInfo.SelectedText = StartingPostionList.SelectedValue.End;
                        form.actInsertFileInformation.splInsertFileInfo.StartingPositionClear();
                    }
                    break;
                case "IL":
                    form.grpSelected = form.actInsertLetters.grpInsertLetters;
                    if (reset || form.actInsertLetters.cboInsertLettersArea.SelectedIndex < 0)
                    {
                        form.actInsertLetters.cboInsertLettersArea.SelectedIndex = 0;
                        form.actInsertLetters.splInsertLetters.SelectedText = StartingPostionList.SelectedValue.End;
                        form.actInsertLetters.splInsertLetters.StartingPositionClear();
                        form.actInsertLetters.txtInsertLettersTo.Text = "";
                        form.actInsertLetters.cboInsertLettersAsc.SelectedIndex = -1;
                        form.actInsertLetters.lblInsertLettersAsc.Enabled = false;
                        form.actInsertLetters.cboInsertLettersAsc.Enabled = false;
                        form.actInsertLetters.txtInsertLettersFrom.Text = "A";
                    }
                    break;
                case "IT":
                    form.grpSelected = form.actInsertText.grpInsertText;
                    if (reset || form.actInsertText.cboInsertTextArea.SelectedIndex < 0)
                    {
                        form.actInsertText.cboInsertTextArea.SelectedIndex = 0;
                        form.actInsertText.splInsertText.SelectedText = StartingPostionList.SelectedValue.End;
                        form.actInsertText.splInsertText.StartingPositionClear();
                        form.actInsertText.txtInsertTextFreeForm.Text = "";
                    }
                    break;
                case "CA":
                    form.grpSelected = form.actChangeAttributes.grpChangeFileAttributes;
                    break;
                case "TT":
                    form.grpSelected = form.actDeleteText.grpTruncateText;
                    if (reset || form.actDeleteText.cboDeleteTextArea.SelectedIndex <0)
                    {
                        form.actDeleteText.cboDeleteTextArea.SelectedIndex = 0;
                        form.actDeleteText.txtDeleteTextAll.Text = "";
                        form.actDeleteText.splDeleteText.RemoveDropDownItem(StartingPostionList.SelectedValue.End);
                        form.actDeleteText.splDeleteText.SelectedText = StartingPostionList.SelectedValue.Start;
                        form.actDeleteText.splDeleteText.StartingPositionClear();
                        form.actDeleteText.chkDeleteTextAll.Checked = true;
                    }
                    form.actDeleteText.chkDeleteTextAll_CheckedChanged(null, null);
                    break;
                case "RT":
                    form.grpSelected = form.actFindAndReplaceText.grpReplaceText;
                    if (reset || form.actFindAndReplaceText.cboReplaceArea.SelectedIndex < 0)
                    {
                        form.actFindAndReplaceText.cboReplaceArea.SelectedIndex = 0;
                        form.actFindAndReplaceText.splReplaceText.RemoveDropDownItem(StartingPostionList.SelectedValue.End);
                        form.actFindAndReplaceText.splReplaceText.SelectedText = StartingPostionList.SelectedValue.Start;
                        form.actFindAndReplaceText.splReplaceText.StartingPositionClear();
                        form.actFindAndReplaceText.txtReplaceFind.Text = "";
                        form.actFindAndReplaceText.txtReplaceReplace.Text = "";
                        form.actFindAndReplaceText.chkReplaceMatch.Checked = false;
                        form.actFindAndReplaceText.chkReplaceOccurrence.Checked = false;
                    }
                    break;
            }

            // The panel's container is moved into the same parent as grpActions before the
            // visibility check, so it is reparented even while the form is hidden.
            form.grpSelected.Parent.Parent = form.grpActions.Parent;

            // While the form is not shown, only the reparenting happens; visibility, position and
            // z-order are left until a later call.
            if (!form.Visible)
            {
                return;
            }

            form.grpSelected.Parent.Visible = makeVisible;
            form.grpSelected.Parent.Enabled = true;
            form.grpSelected.Parent.Left = form.grpActions.Left;
            // Places the panel 5 pixels below grpMyActions; for example, Top 10 and Height 200
            // give Top 215.
            form.grpSelected.Parent.Top = form.grpMyActions.Top + form.grpMyActions.Height + 5;
            form.grpSelected.Parent.BringToFront();
        }

        /// <summary>
        /// Returns an empty string when the Tag matches no case, as for IF, CT or any unknown code,
        /// or when the panel lacks the input its action needs. The Tag must not be null, because
        /// ToString is called on it.
        /// </summary>
        internal static string BuildAction(GroupBox groupBox)
        {
            string str = "";
            switch (groupBox.Tag.ToString())
            {
                case "ER":
                case "ID":
                case "IN":
                case "RT":
                 case "IL":
                    // These actions build their own command through the ActionControl that
                    // contains the group box.
                    str = ((ActionControl)(groupBox.Parent)).GetAction();
                    break;
                case "CA":
                    // Writes all eight attribute flags in a fixed order as 1 or 0. For example,
                    // with only Hidden and Archive checked the result is
                    // "CA&%:$Hi*1&%:$Sy*0&%:$Te*0&%:$Re*0&%:$Of*0&%:$Co*0&%:$En*0&%:$Ar*1&%:$".
                    str = "CA&%:$";

                    str = str + "Hi*" + (((CheckBox)FindControl(groupBox, "chkAttributesHidden")).Checked ? "1" : "0") + "&%:$";
                    str = str + "Sy*" + (((CheckBox)FindControl(groupBox, "chkAttributesSystem")).Checked ? "1" : "0") + "&%:$";
                    str = str + "Te*" + (((CheckBox)FindControl(groupBox, "chkAttributesTemporary")).Checked ? "1" : "0") + "&%:$";
                    str = str + "Re*" + (((CheckBox)FindControl(groupBox, "chkAttributesReadOnly")).Checked ? "1" : "0") + "&%:$";
                    str = str + "Of*" + (((CheckBox)FindControl(groupBox, "chkAttributesOffline")).Checked ? "1" : "0") + "&%:$";
                    str = str + "Co*" + (((CheckBox)FindControl(groupBox, "chkAttributesCompressed")).Checked ? "1" : "0") + "&%:$";
                    str = str + "En*" + (((CheckBox)FindControl(groupBox, "chkAttributesEncrypted")).Checked ? "1" : "0") + "&%:$";

                    str = str + "Ar*" + (((CheckBox)FindControl(groupBox, "chkAttributesArchive")).Checked ? "1" : "0") + "&%:$";

                    break;
                case "IT":
                    TextBox txtInsertTextFreeForm = (TextBox)FindControl(groupBox, "txtInsertTextFreeForm");
                    string startingCode = BuildStartingCode(groupBox, "splInsertText");
                    // This reads as: empty text, or (a plus or minus start with a position of 0 or
                    // less). Because of short-circuiting, BuildStartingPos only runs when the code
                    // begins with spl*P or spl*M, which is the only form it can parse.
                    if (txtInsertTextFreeForm.Text.Length == 0 || (startingCode.StartsWith("spl*P") || startingCode.StartsWith("spl*M")) && BuildStartingPos(groupBox, "splInsertText") <= 0)
                    {
                        break;
                    }
                    str = "IT&%:$";
                    str = str + BuildAreaText(groupBox, "cboInsertTextArea");
                    str = str + startingCode;

                    // The text is copied as typed, with nothing escaped, so text that contains
                    // "&%:$" ends up as extra separators in the command.
                    str = str + "Text*" + txtInsertTextFreeForm.Text + "&%:$";

                    break;
                case "TT":
                    Zenretro.RenameMaestro.GUI.UserControls.NumericTextBox txtDeleteTextAll = (Zenretro.RenameMaestro.GUI.UserControls.NumericTextBox)FindControl(groupBox, "txtDeleteTextAll");
                    CheckBox chkDeleteTextAll=(CheckBox)FindControl(groupBox,"chkDeleteTextAll");
                    // Skips the action when "all" is unchecked and the count is empty or zero. The
                    // empty test comes first, so Convert.ToInt32 is only reached when there is
                    // text.
                    if (chkDeleteTextAll.Checked == false && (txtDeleteTextAll.Text == "" || Convert.ToInt32(txtDeleteTextAll.Text) == 0))
                    {
                        break;
                    }
                    startingCode = BuildStartingCode(groupBox, "splDeleteText");
                    str = "TT&%:$";
                    str = str + BuildAreaText(groupBox, "cboDeleteTextArea");
                    str = str + startingCode;
                    if (chkDeleteTextAll.Checked == true)
                    {
                        // When "all" is checked, the count is the fixed value 1000 rather than the
                        // text box value. For example, Every name, Start and all checked give
                        // "TT&%:$Ar*N&%:$spl*B&%:$Wh*1000&%:$".
                        str = str + "Wh*1000&%:$";
                    }
                    else
                    {
                        str = str + "Wh*" + txtDeleteTextAll.Text + "&%:$";
                    }
                    break;
                case "CC":
                    ComboBox cboChangeCaseOptions = (ComboBox)FindControl(groupBox, "cboChangeCaseOptions");
                    // No case option selected means there is nothing to apply, so the action is
                    // skipped.
                    if (cboChangeCaseOptions.SelectedIndex < 0)
                    {
                        break;
                    }
                    Zenretro.RenameMaestro.GUI.UserControls.NumericTextBox txtChangeCaseAll = (Zenretro.RenameMaestro.GUI.UserControls.NumericTextBox)FindControl(groupBox, "txtChangeCaseAll");
                    CheckBox chkChangeCaseAll = (CheckBox)FindControl(groupBox, "chkChangeCaseAll");
                    // The starting code is built here, but it is only used in the branch where
                    // "all" is unchecked.
                    startingCode = BuildStartingCode(groupBox, "splChangeCase");
                    if (chkChangeCaseAll.Checked == false && (txtChangeCaseAll.Text == "" || Convert.ToInt32(txtChangeCaseAll.Text) == 0))
                    {
                        break;
                    }
                    str = "CC&%:$";
                    str = str + BuildAreaText(groupBox, "cboChangeCaseArea");
                    if (chkChangeCaseAll.Checked == true)
                    {
                        // With "all" checked, the start is always written as spl*B and the length
                        // as 1000, whatever the starting-position list shows.
                        str = str + "spl*B&%:$";
                        str = str + "Wh*1000&%:$";
                    }
                    else
                    {
                        str = str + startingCode;
                        str = str + "Wh*" + txtChangeCaseAll.Text + "&%:$";
                    }
                    // Ch carries the raw index of the options combo, so reordering that combo's
                    // items changes what each command means.
                    str = str + "Ch*" + cboChangeCaseOptions.SelectedIndex + "&%:$";
                    break;
            }
            return str;
        }

        /// <summary>
        /// Maps the displayed text of the selected area item to a one-letter code, so renaming
        /// those items changes the output. Any other text gives an empty string, which leaves the
        /// Ar field out. The combo must have a selected item.
        /// </summary>
        private static string BuildAreaText(GroupBox groupBox, string areaComboName)
        {
            switch (((ComboBox)FindControl(groupBox, areaComboName)).SelectedItem.ToString())
            {
                case "Every name":
                    return "Ar*N&%:$";
                case "Every extension":
                    return "Ar*E&%:$";
                case "Name and extension":
                    return "Ar*A&%:$";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Despite its name, areaComboName names the StartingPostionList control. Returns the spl
        /// field: B for start, E for end, or P or M followed by the list's StartingPosition, so
        /// EndMinus with position 2 gives "spl*M2&amp;%:$".
        /// </summary>
        private static string BuildStartingCode(GroupBox groupBox, string areaComboName)
        {
            var control = (StartingPostionList) FindControl(groupBox, areaComboName);

            // A disabled list is treated as starting at the beginning, whatever it shows.
            if (!control.Enabled)
            {
                return "spl*B&%:$";
            }

            StartingPostionList.SelectedValue? startingPos = control.SelectedText;
            if (!startingPos.HasValue)
            {
                // Having no selection gives an empty string, so the spl field is left out of the
                // command.
                return "";
            }
            switch (startingPos.Value)
                {
                    case StartingPostionList.SelectedValue.Start:
                        return "spl*B&%:$";
                    case StartingPostionList.SelectedValue.End:
                        return "spl*E&%:$";
                    case StartingPostionList.SelectedValue.StartPlus:
                        return "spl*P" + control.StartingPosition + "&%:$";
                    case StartingPostionList.SelectedValue.EndMinus:
                        return "spl*M" + control.StartingPosition + "&%:$";
                        default: return "";
                }
        }

        /// <summary>
        /// Reads the number between the five-character prefix "spl*P" or "spl*M" and the first
        /// separator; for "spl*P3&amp;%:$" the separator is at index 6, so Substring(5, 1) gives 3.
        /// Callers should only use it for plus or minus codes, because start and end codes have no
        /// number to parse.
        /// </summary>
        private static int BuildStartingPos(GroupBox groupBox, string areaComboName)
        {
            string str = BuildStartingCode(groupBox, areaComboName);
            return Convert.ToInt32(str.Substring(5, str.IndexOf("&%:$") - 5));
        }
    }
}
