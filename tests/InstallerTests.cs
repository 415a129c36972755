using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JavaPathClass.Tests
{
    //The form needs a display (xvfb-run -a), and MONO_IOMAP=all for the code's Windows paths.
    public class InstallerTests : IDisposable
    {
        private static readonly string outputPath = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly string stubJre = Path.GetFullPath(Path.Combine(outputPath, "../../../../stubs/jre"));
        private const string FINDIT_START = "start /B javaw.exe -mx64m -cp classes\\findit.jar;thirdparty\\jakarta-oro-2.0.8.jar com.evnotor.findit.FindIt";

        //A target folder laid out as the build lays out Installer.exe's: install\java.bat and finditw.bat.
        private readonly string targetPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + "/";

        public InstallerTests()
        {
            Directory.CreateDirectory(targetPath + "install");
            File.Copy(Path.Combine(outputPath, "install/java.bat"), targetPath + "install/java.bat");
            File.Copy(Path.Combine(outputPath, "finditw.bat"), targetPath + "finditw.bat");
        }

        public void Dispose()
        {
            Directory.Delete(targetPath, true);
        }

        //Joins the form as MyInstallerClass.Install does, and shows it.
        private JavaHomeForm OpenForm(string jrePath)
        {
            JavaHomeForm form = new JavaHomeForm();
            form.setInstallPath(targetPath + @"install\");
            form.setJavaPath(jrePath);
            form.setAppPath(targetPath);
            form.checkJre();
            form.Show();
            return form;
        }

        //The check's outcome as the dialog shows it: the red error, or Next enabled.
        private static void AssertJreAccepted(JavaHomeForm form, bool accepted)
        {
            Assert.Equal(!accepted, form.labelError.Visible);
            Assert.Equal(accepted, form.buttonNext.Enabled);
        }

        //A JRE folder whose bin\javaw.exe writes versionOutput as java -version does.
        private string FakeJre(string name, string versionOutput)
        {
            Directory.CreateDirectory(targetPath + name + "/bin");
            File.WriteAllText(targetPath + name + "/bin/javaw.exe", "#!/bin/sh\necho '" + versionOutput + "' >&2\n");
            Process.Start("chmod", "+x " + targetPath + name + "/bin/javaw.exe").WaitForExit();
            return targetPath + name;
        }

        //Runs show, which opens a modal dialog, and hands the last form opened to answer once it is shown.
        private static void AnswerDialog(Action show, Action<Form> answer)
        {
            EventHandler idle = null;
            idle = delegate
            {
                Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                if (dialog.Visible)
                {
                    Application.Idle -= idle;
                    answer(dialog);
                }
            };
            Application.Idle += idle;
            try
            {
                show();
            }
            finally
            {
                Application.Idle -= idle;
            }
        }

        //Runs MyInstallerClass.Install as InstallUtil does, and clicks a button of the dialog.
        private void Install(Func<JavaHomeForm, Button> button)
        {
            MyInstallerClass installer = new MyInstallerClass();
            installer.Context = new InstallContext();
            installer.Context.Parameters["targetPath"] = targetPath;
            installer.Context.Parameters["jrePath"] = stubJre;
            AnswerDialog(() => installer.Install(new Hashtable()), dialog =>
            {
                button((JavaHomeForm)dialog).PerformClick();
                //A click that does not end the dialog (Next disabled) closes it, so that the test fails, not waits.
                if (dialog.DialogResult == DialogResult.None)
                {
                    dialog.Close();
                }
            });
        }

        [Fact]
        public void MainPrintsUsage()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                MyInstallerClass.Main();
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Equal("Usage : installutil.exe Installer.exe", output.ToString().Trim());
        }

        [Fact]
        public void AcceptsJreAndShowsItsVersion()
        {
            JavaHomeForm form = OpenForm(stubJre);
            Process java = Process.Start(new ProcessStartInfo("java", "-version") { UseShellExecute = false, RedirectStandardError = true });
            string javaVersion = java.StandardError.ReadToEnd();
            Assert.NotEqual("", form.labelJREValue.Text);
            Assert.Contains("version \"" + form.labelJREValue.Text + "\"", javaVersion);
            Assert.True(form.labelJREValue.Visible);
            AssertJreAccepted(form, true);
            form.Close();
        }

        [Fact]
        public void RefusesMissingOrTooOldJre()
        {
            JavaHomeForm form = OpenForm(targetPath + "nojre");
            Assert.Equal(targetPath + @"nojre\bin\javaw.exe", form.textPath.Text);
            Assert.False(form.labelJREValue.Visible);
            AssertJreAccepted(form, false);
            form.Close();

            string jre13 = FakeJre("jre13", "java version \"1.3.1\"");
            form = OpenForm(jre13);
            Assert.Equal("1.3.1", form.labelJREValue.Text);
            AssertJreAccepted(form, false);
            form.Close();

            //A decimal comma in the user's culture must not turn 1.3 into 13.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                form = OpenForm(jre13);
                AssertJreAccepted(form, false);
                form.Close();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            //A javaw.exe whose output has no version marker is no JRE.
            form = OpenForm(FakeJre("nomarker", "Error: could not open `jvm.cfg'"));
            Assert.False(form.labelJREValue.Visible);
            AssertJreAccepted(form, false);
            form.Close();
        }

        [Fact]
        public void BrowseChecksChosenJre()
        {
            JavaHomeForm form = OpenForm(targetPath + "nojre");
            AnswerDialog(() => form.buttonBrowse.PerformClick(), dialog =>
            {
                //Mono's file dialog: the file name box is the empty combo box.
                dialog.Controls.OfType<ComboBox>().First(box => box.Text == "").Text = stubJre + "/bin/javaw.exe";
                ((Button)dialog.AcceptButton).PerformClick();
            });
            Assert.Equal(stubJre + "/bin/javaw.exe", form.textPath.Text);
            Assert.True(form.labelJREValue.Visible);
            AssertJreAccepted(form, true);
            form.Close();
        }

        [Fact]
        public void NextKeepsDialogOpenWhenTypedPathFailsCheck()
        {
            JavaHomeForm form = OpenForm(stubJre);
            form.textPath.Text = targetPath + @"nojre\bin\javaw.exe";
            form.buttonNext.PerformClick();
            Assert.True(form.Visible);
            Assert.True(form.labelError.Visible);
            Assert.Equal(File.ReadAllText(Path.Combine(outputPath, "finditw.bat")), File.ReadAllText(targetPath + "finditw.bat"));
            form.Close();
        }

        [Fact]
        public void NextEndsInstallAndRewritesLauncher()
        {
            Install(form => form.buttonNext);
            string[] lines = File.ReadAllLines(targetPath + "finditw.bat");
            Assert.Equal("SET PATH=\"" + stubJre + "/bin\";%PATH%", lines[1]);
            Assert.Equal(FINDIT_START, lines[2]);
        }

        [Fact]
        public void CancelAbortsInstall()
        {
            InstallException error = Assert.Throws<InstallException>(() => Install(form => form.buttonCancel));
            Assert.Equal("Installation Aborted", error.Message);
        }
    }
}
