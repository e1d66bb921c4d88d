using System;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each name action picked in the window, set up in its panel, previewed, kept with Next,
    /// renamed with Finish and undone with the same button.
    /// </summary>
    public class ActionPanelTests
    {
        private static void Renames(string[] names, int action, Action<RenameWizardForm> setUp, string[] expected)
        {
            using (TempFolder folder = new TempFolder(names))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start(folder);
                    form.Pick(action);
                    setUp(form);
                    Gui.Pump();
                    Assert.Equal(expected, form.vwPreview.Names());
                    Assert.True(form.btnNext.Enabled);
                    form.btnNext.Press();
                    form.btnFinish.Press();
                    Assert.Equal(expected.OrderBy(n => n, StringComparer.Ordinal), folder.Names());
                    form.btnFinish.Press();
                    Assert.Equal(names.OrderBy(n => n, StringComparer.Ordinal), folder.Names());
                    form.Close();
                });
        }

        [Fact]
        public void InsertText() =>
            Renames(new[] { "README", "a.txt" }, 7, form => form.actInsertText.txtInsertTextFreeForm.Text = "_v2",
                new[] { "README_v2", "a_v2.txt" });
    }
}
