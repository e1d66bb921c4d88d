using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;
using Older = Zenretro.RenameMaestro.GUI.UserControls;

namespace Tests
{
    /// <summary>
    /// The input boxes that the step panels of both versions rest on, as a user types into them.
    /// </summary>
    public class InputTests
    {
        /// <summary>
        /// Taken from the current culture so the test holds under any regional settings.
        /// </summary>
        private static readonly string Separator = CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;

        [Fact]
        public void NumberBoxesKeepWhatCanBeTypedAndNeverThrow()
        {
            Gui.Run(() =>
            {
                NumericTextBox box = new NumericTextBox { AllowDecimal = true };
                Older.NumericTextBox older = new Older.NumericTextBox { AllowDecimal = true };
                // Both versions must give the same result for every input.
                foreach (Func<string, string> type in new Func<string, string>[]
                {
                    text => { box.txtNumeric.Text = text; return box.txtNumeric.Text; },
                    text => { older.txtNumeric.Text = text; return older.txtNumeric.Text; },
                })
                {
                    // A trailing separator stays, so a decimal can be typed in full.
                    Assert.Equal("1" + Separator, type("1" + Separator));
                    Assert.Equal("1" + Separator + "0", type("1" + Separator + "0"));
                    // Extra separators are dropped: 1, three separators, then 2, gives 1, one
                    // separator, 2.
                    Assert.Equal("1" + Separator + "2", type("1" + Separator + Separator + Separator + "2"));
                    Assert.Equal(Separator, type(Separator));
                    // Leading zeros go, so 007 gives 7.
                    Assert.Equal("7", type("007"));
                    // Twenty digits, more than a long's nineteen, are kept as typed and must not
                    // throw.
                    Assert.Equal("99999999999999999999", type("99999999999999999999"));
                    // A superscript, an Arabic-Indic digit and a fraction sign are dropped, so
                    // only 1 and 2 stay.
                    Assert.Equal("12", type("1\u00b2\u0663\u00bd2"));
                }
            });
        }

        [Fact]
        public void UpDownBoxesLeaveAClearedOrLoneMinusEntryForTheUserToFinish()
        {
            Gui.Run(() =>
            {
                foreach (NumericUpDown box in new NumericUpDown[] { new ConstrainedNumericUpDown(), new Older.ZenretroNumericUpDown() })
                {
                    // Typing goes to the box's own text field.
                    TextBox typed = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<TextBox>(box.Controls));
                    // With a minimum of 1, a lone minus stays in the box but leaves Value at 5.
                    box.Minimum = 1;
                    box.Maximum = 10;
                    box.Value = 5;
                    // An emptied box is left empty rather than refilled.
                    typed.Text = "";
                    Assert.Equal("", typed.Text);
                    typed.Text = "-";
                    Assert.Equal("-", typed.Text);
                    Assert.Equal(5, box.Value);
                    // Once negatives are allowed, -3 sets Value.
                    box.Minimum = -10;
                    typed.Text = "-";
                    Assert.Equal("-", typed.Text);
                    typed.Text = "-3";
                    Assert.Equal(-3, box.Value);
                }
            });
        }

        [Fact]
        public void TheOlderPanelsFollowTheirControls()
        {
            Gui.Run(() =>
            {
                Older.Actions.ChangeTimeStamps stamps = new Older.Actions.ChangeTimeStamps();
                stamps.chkTimestampModified.Checked = true;
                Assert.True(stamps.datTimestampModifiedDate.Enabled);
                stamps.chkTimestampModified.Checked = false;
                Assert.False(stamps.datTimestampModifiedTime.Enabled);

                Older.Actions.InsertDateTime dates = new Older.Actions.InsertDateTime();
                dates.chkInsertDatesIncrement.Checked = true;
                // The from date is after the to date, so a positive increment of 5 becomes -5.
                dates.datInsertDatesFromDate.Value = new DateTime(2020, 2, 1);
                dates.datInsertDatesToDate.Value = new DateTime(2020, 1, 1);
                dates.numInsertDatesIncr.Value = 5;
                Assert.Equal(-5, dates.numInsertDatesIncr.Value);

                ActionEditorPanel.AllowPreview = true;
                Older.Actions.InsertLetters letters = new Older.Actions.InsertLetters();
                // From Z to AB, the direction box is expected to show the ascending single-letter
                // option.
                letters.txtInsertLettersFrom.Text = "Z";
                letters.txtInsertLettersTo.Text = "AB";
                Assert.Equal("+1 LETTER (A -> Z)", letters.cboInsertLettersAsc.SelectedItem);
            });
        }

        [Fact]
        public void TheShellFileInformationMatchesTheShellsLayout()
        {
            // An icon handle, a 32-bit icon index and the attributes come before the names.
            Assert.Equal(IntPtr.Size + 8, (int)Marshal.OffsetOf(typeof(ShellFileInfo), "DisplayName"));
            // Both versions must agree: 12 bytes in a 32-bit process, 16 in a 64-bit one.
            Assert.Equal(IntPtr.Size + 8, (int)Marshal.OffsetOf(typeof(Zenretro.RenameMaestro.GUI.SHFILEINFO), "szDisplayName"));
        }
    }
}
