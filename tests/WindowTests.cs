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
                    // Program.Main does not return until its window closes. This timer, started
                    // before Main, reads the window and then closes it.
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
                    // Main is not public, so it is found and called through reflection.
                    MethodInfo main = typeof(RenameWizardForm).Assembly.GetType("Zenretro.RenameMaestro.GUI.Program")
                        .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                    // A folder given as an argument is listed as itself, and its contents are not
                    // added.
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
                // Pump lets the move and resize settle before the window closes and saves its
                // bounds.
                first.SetBounds(40, 30, 1000, 700);
                Gui.Pump();
                first.Close();
                RenameWizardForm second = Gui.Start();
                Assert.Equal(new System.Drawing.Rectangle(40, 30, 1000, 700), second.Bounds);
                second.Close();
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndLicenceStateAndRefusesAMadeUpKey()
        {
            Gui.Run(() =>
            {
                RenameWizardForm form = Gui.Start();
                bool okEnabled = true;
                string version = null, state = null;
                Gui.When<Zenretro.RenameMaestro.GUI.SplashForm>(about =>
                {
                    version = about.Part<Label>("lblVersion").Text;
                    state = about.Part<Label>("lblPleaseWait").Text;
                    about.Part<Button>("btnRegister").PerformClick();
                    about.Part<TextBox>("txtLicensee").Text = "Somebody";
                    about.Part<Control>("numLicences").Text = "1";
                    // This made-up key must leave OK disabled and must write no licence file.
                    about.Part<TextBox>("txtPassword").Text = "AAAAAAAAAAAAAAAAAAAAAA==";
                    okEnabled = about.Part<Button>("btnOK").Enabled;
                    about.Close();
                });
                form.btnAbout.Press();
                Assert.Contains(RenameWizardForm.versionString, version);
                Assert.DoesNotContain("Licenced to", state);
                Assert.False(okEnabled);
                Assert.True(string.IsNullOrEmpty(form.fslMain.Licencee));
                Assert.False(File.Exists(Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, "RenameMaestroLicence.txt")));
                form.Close();
            });
        }

        [Fact]
        public void AfterAboutClosesWithOkOrEscapeTheWindowTakesInputAgain()
        {
            Gui.Run(() =>
            {
                RenameWizardForm form = Gui.Start();
                Gui.When<Zenretro.RenameMaestro.GUI.SplashForm>(about => about.Part<Button>("btnOK").PerformClick());
                form.btnAbout.Press();
                Assert.True(form.lstActions.Enabled);
                // Escape arrives through the KeyUp handler, which is called directly through
                // reflection.
                Gui.When<Zenretro.RenameMaestro.GUI.SplashForm>(about => typeof(Zenretro.RenameMaestro.GUI.SplashForm)
                    .GetMethod("SplashForm_KeyUp", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(about, new object[] { about, new KeyEventArgs(Keys.Escape) }));
                form.btnAbout.Press();
                Assert.True(form.lstActions.Enabled);
                form.Close();
            });
        }

        [Fact]
        public void PathsWrittenToTheHandOverFileAreAddedToTheRunningWindow()
        {
            using (TempFolder folder = new TempFolder("a.txt", "b.txt"))
                Gui.Run(() =>
                {
                    RenameWizardForm form = Gui.Start();
                    File.AppendAllText(Path.Combine(Zenretro.Common.FileSystemLogic.Main.UserAppDataFolderPath, RenameWizardForm.argumentFileCache),
                        folder.Of("a.txt") + "\n" + folder.Of("b.txt") + "\n");
                    // The running window picks up the file on its own. The test waits up to 30
                    // pumps of 200 ms, about 6 s.
                    for (int wait = 0; wait < 30 && form.vwOriginal.Names().Length < 2; wait++)
                        Gui.Pump(200);
                    Assert.Equal(new[] { "a.txt", "b.txt" }, form.vwOriginal.Names());
                    form.Close();
                });
        }

        [Fact]
        public void TheInstallAndUninstallSwitchesAddAndRemoveTheShellMenuKeys()
        {
            string program = typeof(RenameWizardForm).Assembly.Location;
            Func<string, int> run = option =>
            {
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(
                    new System.Diagnostics.ProcessStartInfo("mono", "\"" + program + "\" " + option) { UseShellExecute = false }))
                {
                    // The test allows up to 60 s for the registry work before reading the exit
                    // code.
                    process.WaitForExit(60000);
                    return process.ExitCode;
                }
            };
            Assert.Equal(0, run("-i"));
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"*\shell\RenameMaestro\command"))
                Assert.Contains(Path.GetFileName(program), (string)key.GetValue(""));
            Assert.NotNull(Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Folder\shell\RenameMaestro\command"));
            Assert.Equal(0, run("-u"));
            Assert.Null(Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"*\shell\RenameMaestro"));
            Assert.Null(Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"Folder\shell\RenameMaestro"));
        }

        [Fact]
        public void HelpAndTheWebLinkOpenWithTheSystemsHandler()
        {
            using (TempFolder folder = new TempFolder())
                Gui.Run(() =>
                {
                    string log = folder.Of("stub.log");
                    // STUB_LOG is set before the window starts so every opened target is written
                    // to this log.
                    Environment.SetEnvironmentVariable("STUB_LOG", log);
                    RenameWizardForm form = Gui.Start();
                    form.btnHelp.Press();
                    typeof(Zenretro.RenameMaestro.GUI.BaseForm).GetMethod("BaseForm_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { form, new KeyEventArgs(Keys.F1) });
                    Gui.When<Zenretro.RenameMaestro.GUI.SplashForm>(about =>
                    {
                        about.GetType().GetMethod("lblPlea2_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(about, new object[] { null, EventArgs.Empty });
                        about.Close();
                    });
                    form.btnAbout.Press();
                    // The opened handlers run outside this process and need time to write to the
                    // log.
                    Gui.Pump(1000);
                    string[] opened = File.ReadAllLines(log);
                    // The Help button and F1 each open the help file, so two lines are expected.
                    Assert.Equal(2, opened.Count(line => line.EndsWith("RenameMaestroHelp.chm")));
                    Assert.Contains(opened, line => line.StartsWith("xdg-open http"));
                    form.Close();
                });
        }
    }
}
