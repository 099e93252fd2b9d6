using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;

namespace DORDARIO.ECR.CsECRCV17.Tests
{
    [TestFixture]
    public class MainWindowTests
    {
        [Test]
        public void RegisterInUseShowsItsNamesAndTheDailyReport()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Start();

                Assert.AreEqual("テスト店", h.Field<Label>("storeNameLabel").Text);
                Assert.AreEqual("REG-TEST", h.Field<Label>("machineNameLabel").Text);
                Assert.AreEqual("Register Setting Tool (stand-in) Ver 1.0.0", h.Form.Text);
                Assert.IsTrue(h.Field<Controls.ColorButton>("viewDailyButton").ActiveOn);
                Assert.IsTrue(h.Field<ViewReportControl>("viewReportControl").Visible);
            }
        }

        [Test]
        public void NoRegisterAndTheRegisterDialogCancelledLeavesViewingAndSettingDisabled()
        {
            // StandIn.ini names no register and no Current.ini is written, so the log should show
            // ModifyRegType was called, and only the tools button stays enabled.
            using (Harness h = new Harness("Register=\n"))
            {
                h.Start();

                StringAssert.Contains("ModifyRegType(", h.Log);
                Assert.IsFalse(h.Field<Controls.ColorButton>("viewDailyButton").Enabled);
                Assert.IsFalse(h.Field<Controls.ColorButton>("settingReadWriteButton").Enabled);
                Assert.IsFalse(h.Field<Controls.ColorButton>("sectionSettingButton").Enabled);
                Assert.IsFalse(h.Field<ViewReportControl>("viewReportControl").Enabled);
                Assert.IsTrue(h.Field<Controls.ColorButton>("toolsSettingButton").Enabled);
            }
        }

        [Test]
        public void HelpOpensTheHelpDocument()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Start();

                h.Click("helpButton");

                StringAssert.Contains("ShowHelpPDF(", h.Log);
            }
        }

        [Test]
        public void TheSystemMenusAboutItemShowsTheWindowTitle()
        {
            using (Harness h = Harness.WithRegister())
            {
                string shown = null;
                // OnDialog receives each visible form that is neither a message box nor a file
                // dialog; here it is taken as the About box, its title is read and OK closes it.
                h.OnDialog = form =>
                {
                    shown = ((AboutTool)form).ToolNameVersion;
                    Harness.Get<Button>(form, "okButton").PerformClick();
                };
                h.Start();

                // 0x0112 is WM_SYSCOMMAND, posted with a zero command; posting returns at once, so
                // the test pumps with WaitFor until the handler has run.
                Win32CS.PostMessage(h.Form.Handle, (Win32CS.eWindowMessage)0x0112, IntPtr.Zero, IntPtr.Zero);

                Assert.IsTrue(h.WaitFor(() => shown != null));
                Assert.AreEqual(h.Form.Text, shown);
            }
        }

        [Test]
        public void TheManagementToolStartsFromItsInstallFolderElseTheMessageShows()
        {
            using (Harness h = Harness.WithRegister())
            {
                // Mono keeps its registry under this folder, so the key written below lands in the
                // test's own data folder; it must be set before the key is created.
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(h.Data, "registry"));
                h.Start();
                ViewReportControl view = h.Field<ViewReportControl>("viewReportControl");

                // With no install path registered yet, the click should record exactly the
                // not-found message.
                h.Click("buttonRenkeiHanjoKaikei", view);
                CollectionAssert.AreEqual(new[] { "管理者ツールが見つからないか、起動できませんでした。" }, h.Boxes);

                // The script writes its arguments to args.txt beside itself and runs as a separate
                // process, hence the WaitFor below.
                string tool = h.Write("tool/HanjoRenkei.exe", "#!/bin/sh\necho \"$@\" > \"$(dirname \"$0\")/args.txt\"\n");
                Process.Start("chmod", "+x " + tool).WaitForExit();
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\DORDARIO\\HANJOKAIKEI\\SYSTEM"))
                {
                    key.SetValue("InstallPath", Path.GetDirectoryName(tool) + "/");
                }

                h.Click("buttonRenkeiHanjoKaikei", view);

                string args = Path.Combine(h.Data, "tool/args.txt");
                Assert.IsTrue(h.WaitFor(() => File.Exists(args) && File.ReadAllText(args) != ""));
                Assert.AreEqual("/EcrTool\n", File.ReadAllText(args));
                // The count stays 1, so the successful start showed no further box.
                Assert.AreEqual(1, h.Boxes.Count);
            }
        }
    }
}
