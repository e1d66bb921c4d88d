/*
 * Moves saved rename steps from their stored text into the wizard form. PopulateGroup takes one
 * step and picks the action editor by the step's Location. It fills that editor's controls from
 * values that ActionEditorPanel reads out of the step's Caption by key. GenerateMyActionsList
 * walks every step in form.wizardSteps, builds a short numbered summary for each and refills
 * cboMyActions with them. Neither method changes the steps, and both share ukCulture for parsing
 * and formatting date and time text.
 */
using System;
using System.Windows.Forms;

internal static class WizardStepBinder
{
    /// <summary>
    /// Built once from a StringTable culture name with user overrides turned off, so date and time
    /// text does not follow the current user's customised regional settings.
    /// </summary>
    internal static readonly System.Globalization.CultureInfo ukCulture = new System.Globalization.CultureInfo(StringTable.ᣦᙄ, false);

    /// <summary>
    /// Loads one step into its editor panel. Each case reads keyed values from wizardStep.Caption
    /// and writes them straight into controls, with no range checks. A Location that matches no
    /// case leaves the form untouched.
    /// </summary>
    internal static void PopulateGroup(RenameWizardForm form, FileListing wizardStep)
    {
        switch (wizardStep.Location)
        {
            case StringTable.vh:
                // The free-form text and the from/to numbers are copied as raw text, while the
                // check box value comes from FindSectionAsBool.
                form.actEasyRename.txtEasyRenameFreeForm.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡂᙄ);
                form.actEasyRename.numEasyRenameFrom.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡄᙄ);
                form.actEasyRename.numEasyRenameTo.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡆᙄ);
                form.actEasyRename.chkEasyRenameCurrent.Checked = ActionEditorPanel.FindSectionAsBool(wizardStep.Caption, StringTable.ᡈᙄ);
                return;

            // Nothing is loaded for this step kind, so break leaves the form as it is.
            case StringTable.ᠠᙄ:
                break;

            case StringTable.ᠢᙄ:
                // Area, starting code and starting position are the same three lookups that the
                // delete, replace and insert cases below also start with. They fill the area combo
                // box and the position picker.
                form.actChangeCase.cboChangeCaseArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                form.actChangeCase.splChangeCase.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                form.actChangeCase.splChangeCase.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                form.actChangeCase.cboChangeCaseOptions.SelectedIndex = ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.ᡊᙄ);
                int changeCaseCount = ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.ᡘᙄ);
                // A saved count of 1000 means the action applies to the whole area, so the
                // "all" box is ticked and the count text is left unchanged; any other value,
                // including 0, is shown as a literal count.
                if (changeCaseCount == 1000)
                {
                    form.actChangeCase.chkChangeCaseAll.Checked = true;
                    return;
                }
                form.actChangeCase.chkChangeCaseAll.Checked = false;
                form.actChangeCase.txtChangeCaseAll.Text = changeCaseCount.ToString();
                return;

            case StringTable.ᠤᙄ:
                form.actChangeTimestamps.SetAction(wizardStep.Caption);
                return;

            case StringTable.ᠦᙄ:
                form.actUseFileInfo.SetAction(wizardStep.Caption);
                return;

            case StringTable.ᠨᙄ:
                {
                    form.actDeleteText.cboDeleteTextArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                    form.actDeleteText.splDeleteText.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                    form.actDeleteText.splDeleteText.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                    // As with change case, 1000 marks the whole area, but here the count box is
                    // also emptied. Any other value, for example 5, unticks the box and shows "5".
                    int deleteCount = ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.ᡎᙄ);
                    if (deleteCount == 1000)
                    {
                        form.actDeleteText.chkDeleteTextAll.Checked = true;
                        form.actDeleteText.txtDeleteTextAll.Text = "";
                        return;
                    }
                    form.actDeleteText.chkDeleteTextAll.Checked = false;
                    form.actDeleteText.txtDeleteTextAll.Text = deleteCount.ToString();
                    return;
                }
            case StringTable.ᠪᙄ:
                form.actFindAndReplaceText.cboReplaceArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                form.actFindAndReplaceText.splReplaceText.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                form.actFindAndReplaceText.splReplaceText.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                // The find and replace strings are copied as text, and the two check boxes are
                // independent flags read with FindSectionAsBool.
                form.actFindAndReplaceText.txtReplaceFind.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.vi);
                form.actFindAndReplaceText.txtReplaceReplace.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡒᙄ);
                form.actFindAndReplaceText.chkReplaceMatch.Checked = ActionEditorPanel.FindSectionAsBool(wizardStep.Caption, StringTable.ᡔᙄ);
                form.actFindAndReplaceText.chkReplaceOccurrence.Checked = ActionEditorPanel.FindSectionAsBool(wizardStep.Caption, StringTable.ᡖᙄ);
                return;

            case StringTable.ᠬᙄ:
                {
                    form.actInsertDateTime.cboInsertDatesArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                    form.actInsertDateTime.splInsertDates.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                    form.actInsertDateTime.splInsertDates.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                    // Only the date part goes to the date picker. The time goes into a separate
                    // text control, formatted with a StringTable pattern and ukCulture so its
                    // layout does not follow the user's regional settings.
                    form.actInsertDateTime.datInsertDatesFromDate.Value = ActionEditorPanel.FindSectionAsDateTime(wizardStep.Caption, StringTable.ᡀᙄ).Date;
                    form.actInsertDateTime.datInsertDatesFromTime.Text = ActionEditorPanel.FindSectionAsDateTime(wizardStep.Caption, StringTable.ᡚᙄ).ToString(StringTable.ᡙᙄ, ukCulture);
                    form.actInsertDateTime.cboInsertDatesFormat.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡞᙄ);
                    // Whether this key is present, not its value, decides if an increment was
                    // saved. When it is absent only the check box is cleared, and the "to"
                    // controls keep whatever they showed before.
                    if (ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡠᙄ) != null)
                    {
                        form.actInsertDateTime.chkInsertDatesIncrement.Checked = true;
                        form.actInsertDateTime.cboInsertDatesIncrement.SelectedIndex = ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.ᡢᙄ);
                        form.actInsertDateTime.datInsertDatesToDate.Value = ActionEditorPanel.FindSectionAsDateTime(wizardStep.Caption, StringTable.ᡤᙄ).Date;
                        form.actInsertDateTime.datInsertDatesToTime.Text = ActionEditorPanel.FindSectionAsDateTime(wizardStep.Caption, StringTable.ᡦᙄ).ToString(StringTable.ᡨᙄ, ukCulture);
                        form.actInsertDateTime.numInsertDatesIncr.Value = ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.ᡪᙄ);
                    }
                    else
                    {
                        form.actInsertDateTime.chkInsertDatesIncrement.Checked = false;
                    }
                    // Setting Checked raises CheckedChanged only when the value changes. The
                    // handler is therefore called directly, with null sender and arguments, so it
                    // runs after every load even when the box already held the loaded state.
                    form.actInsertDateTime.chkInsertDatesIncrement_CheckedChanged(null, null);
                    return;
                }
            case StringTable.ᠮᙄ:
                form.actInsertLetters.cboInsertLettersArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                form.actInsertLetters.splInsertLetters.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                form.actInsertLetters.splInsertLetters.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                form.actInsertLetters.txtInsertLettersFrom.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡬᙄ);
                // The current AllowPreview value is saved and forced to true while the "to" text
                // and the starting letter are applied. It is put back at the end of this case, so
                // the flag leaves as it came.
                bool allowPreview = ActionEditorPanel.AllowPreview;
                ActionEditorPanel.AllowPreview = true;
                form.actInsertLetters.txtInsertLettersTo.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡮᙄ);
                string startLetter = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡰᙄ);
                // With no saved starting letter, the list selection is left as it was.
                if (startLetter != null)
                {
                    string letterCase = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᡲᙄ);
                    for (int i = 0; i < form.actInsertLetters.cboInsertLettersAsc.Items.Count; i++)
                    {
                        string itemText = form.actInsertLetters.cboInsertLettersAsc.Items[i].ToString();
                        // StartsWith is case-sensitive, and the stored case code then decides
                        // between items: "l" accepts only an all-lowercase item, "U" only an
                        // all-uppercase one, and any other code accepts none. For example, letter
                        // "a" with code "l" selects the first item that starts with "a" and equals
                        // its own ToLower(). If nothing matches, SelectedIndex stays unchanged.
                        if (itemText.StartsWith(startLetter))
                        {
                            if ((letterCase != "l") || (itemText != itemText.ToLower()))
                            {
                                if ((letterCase != "U") || (itemText != itemText.ToUpper()))
                                {
                                    continue;
                                }
                            }
                            form.actInsertLetters.cboInsertLettersAsc.SelectedIndex = i;
                            break;
                        }
                    }
                }
                ActionEditorPanel.AllowPreview = allowPreview;
                return;

            case StringTable.ᠰᙄ:
                form.actInsertNumbers.cboInsertNumbersArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                form.actInsertNumbers.splInsertNumbers.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                form.actInsertNumbers.splInsertNumbers.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                form.actInsertNumbers.numInsertNumbersFrom.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᢂᙄ);
                form.actInsertNumbers.numInsertNumbersTo.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᢄᙄ);
                form.actInsertNumbers.numInsertNumbersIncr.Value = ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.vk);
                // A missing digits key clears the fixed-digits box. Otherwise the first list item
                // whose text contains the stored string is selected, and no match leaves the
                // selection unchanged.
                string digits = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᢈᙄ);
                if (digits != null)
                {
                    form.actInsertNumbers.chkInsertNumbersDigits.Checked = true;
                    for (int j = 0; j < form.actInsertNumbers.cboInsertNumbersDigits.Items.Count; j++)
                    {
                        if (form.actInsertNumbers.cboInsertNumbersDigits.Items[j].ToString().Contains(digits))
                        {
                            form.actInsertNumbers.cboInsertNumbersDigits.SelectedIndex = j;
                            break;
                        }
                    }
                }
                else
                {
                    form.actInsertNumbers.chkInsertNumbersDigits.Checked = false;
                }
                form.actInsertNumbers.chkInsertNumbersCurrent.Checked = ActionEditorPanel.FindSectionAsBool(wizardStep.Caption, StringTable.ᢊᙄ);
                // Called directly so this handler runs after every load, whether or not any check
                // box value changed.
                form.actInsertNumbers.chkNumberOfDigits_CheckedChanged(null, null);
                return;

            case StringTable.ᠲᙄ:
                form.actInsertText.cboInsertTextArea.SelectedIndex = ActionEditorPanel.FindAreaSection(wizardStep.Caption);
                form.actInsertText.splInsertText.SelectedPosition = ActionEditorPanel.FindStartingCode(wizardStep.Caption);
                form.actInsertText.splInsertText.PositionValue = ActionEditorPanel.FindStartingPos(wizardStep.Caption);
                form.actInsertText.txtInsertTextFreeForm.Text = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᢘᙄ);
                return;
        }
    }

    /// <summary>
    /// Rebuilds cboMyActions from form.wizardSteps in list order. Each summary starts empty, so a
    /// step whose Location matches no case is listed as just its number and the separator.
    /// </summary>
    internal static void GenerateMyActionsList(RenameWizardForm form)
    {
        // Incremented before use, so the first entry is numbered 1.
        int stepNumber = 0;
        form.cboMyActions.Items.Clear();
        foreach (FileListing wizardStep in form.wizardSteps)
        {
            stepNumber++;
            string summary = "";
            switch (wizardStep.Location)
            {
                case StringTable.ᢎᙄ:
                    // Summaries that quote a saved value close it with a literal apostrophe after
                    // the looked-up text.
                    summary = StringTable.ᢤᙄ + ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᢦᙄ) + "'";
                    break;

                case StringTable.ᢾᙄ:
                    summary = StringTable.ᢨᙄ;
                    break;

                case StringTable.ᢒᙄ:
                    // The saved option index looks up that option's display text in the
                    // change-case combo box, so it must lie within that list's Items range or the
                    // indexer throws.
                    summary = StringTable.ᢪᙄ + form.actChangeCase.cboChangeCaseOptions.Items[ActionEditorPanel.FindSectionAsInt(wizardStep.Caption, StringTable.vo)];
                    break;

                case StringTable.ᢔᙄ:
                    {
                        // Only the codes "C", "M" and "A" give a label. Any other value, including
                        // null, leaves the summary empty.
                        string timestampKind = ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.vq);
                        if (timestampKind == "C")
                        {
                            summary = StringTable.ᢰᙄ;
                        }
                        else if (timestampKind == "M")
                        {
                            summary = StringTable.ᢲᙄ;
                        }
                        else if (timestampKind == "A")
                        {
                            summary = StringTable.ᣂᙄ;
                        }
                        break;
                    }
                case StringTable.ᢖᙄ:
                    summary = StringTable.ᣄᙄ;
                    break;

                case StringTable.ᢀᙄ:
                    summary = StringTable.ᣆᙄ + ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᣈᙄ) + StringTable.ᣊᙄ + ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᣘᙄ) + "'";
                    break;

                case StringTable.ᢚᙄ:
                    // The stored date text is parsed with ukCulture and re-formatted with the
                    // step's own saved format string. Text that does not parse makes
                    // Convert.ToDateTime throw, and a null string yields DateTime.MinValue.
                    summary = StringTable.ᣎᙄ + Convert.ToDateTime(ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.vr), ukCulture).ToString(ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᣒᙄ)) + "'";
                    break;

                case StringTable.ᢙᙄ:
                    summary = StringTable.ᣔᙄ;
                    break;

                // Both Location values share one summary built from the same two keys.
                case StringTable.ᢞᙄ:
                case StringTable.ᢠᙄ:
                    summary = StringTable.ᣖᙄ + ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᣀᙄ) + StringTable.ᣚᙄ + ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᣙᙄ) + "'";
                    break;

                case StringTable.ᢢᙄ:
                    summary = StringTable.ᣞᙄ + ActionEditorPanel.FindSection(wizardStep.Caption, StringTable.ᣠᙄ) + "'";
                    break;
            }
            // A summary over 21 characters keeps its first 19 plus a StringTable suffix. For
            // example, a 30-character summary becomes 19 characters plus that suffix, while one of
            // 20 or 21 characters is kept whole.
            if (summary.Length > 21)
            {
                summary = summary.Substring(0, 19) + StringTable.ᣢᙄ;
            }
            // stepNumber is turned into text by concatenation, so step 3 becomes "3" followed by
            // the separator and the summary.
            form.cboMyActions.Items.Add(stepNumber + StringTable.ᣤᙄ + summary);
        }
        // An index of -1 leaves the rebuilt list with nothing selected.
        form.cboMyActions.SelectedIndex = -1;
    }
}
