using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window, started as the program starts it.
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void TheProgramStartsWithTheArgumentFilesListed()
        {
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
            {
                Directory.CreateDirectory(folder.Of("somefolder"));
                File.WriteAllText(Path.Combine(folder.Of("somefolder"), "inside.txt"), "");
                string[] seen = null, previewed = null;
                Gui.Run(() =>
                {
                    Timer look = new Timer { Interval = 200 };
                    int visibleTicks = 0;
                    look.Tick += (s, e) =>
                    {
                        RenameWizardForm form = Application.OpenForms.OfType<RenameWizardForm>().FirstOrDefault();
                        // The window shows itself once it has loaded; it is read a second later.
                        visibleTicks = form != null && form.Visible ? visibleTicks + 1 : 0;
                        if (visibleTicks < 5)
                            return;
                        look.Stop();
                        Gui.Pump();
                        seen = form.vwOriginal.Names();
                        previewed = form.vwPreview.Names();
                        form.Close();
                    };
                    look.Start();
                    MethodInfo main = typeof(RenameWizardForm).Assembly.GetType("Zenretro.RenameMaestro.GUI.Program")
                        .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    main.Invoke(null, new object[] { new[] { folder.Of("a.txt"), folder.Of("b.txt"), folder.Of("somefolder") } });
                });
                Assert.Equal(new[] { "a.txt", "b.txt", "somefolder" }, seen);
                Assert.Equal(seen, previewed);
            }
        }

        [Fact]
        public void TheWindowComesBackWhereItWasClosed()
        {
            Gui.Run(() =>
            {
                RenameWizardForm first = Gui.Start();
                first.SetBounds(40, 30, 1000, 700);
                Gui.Pump();
                first.Close();
                RenameWizardForm second = Gui.Start();
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 1000, 700), second.Bounds);
                second.Close();
            });
        }
    }
}
