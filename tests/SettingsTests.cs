/*
 * Checks the settings views through the Harness. StartAndReadSettings writes a settings file,
 * starts the program and reads it in, and the setting buttons stay disabled until that read has
 * happened. Native tabs and dialogs are checked through the Harness log of calls and the
 * window-handle fields the form keeps. StandIn.ini is written mid-test with Answer=Cancel, and the
 * tests then expect the form to stay open after Close.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using DORDARIO.ECR.CsECRCV17.Controls;

namespace DORDARIO.ECR.CsECRCV17.Tests
{
    /// <summary>
    /// The settings: the settings file's read and write, the native setting tabs, the other
    /// setting dialogs, the logo and the scheduled change.
    /// </summary>
    [TestFixture]
    public class SettingsTests
    {
        /// <summary>
        /// The buttons a successful read enables; stampSettingButton is not among them, though the
        /// tab test clicks it.
        /// </summary>
        private static readonly string[] SettingButtons = { "sectionSettingButton", "itemSettingButton", "scanItemSettingButton", "receiptSettingButton", "anotherSettingButton", "taxSettingButton" };

        /// <summary>Starts with AutoPgm.PGM present and reads it in the settings view.</summary>
        private static Harness StartAndReadSettings(string flags = "ScanningPLU=1\nSheetKey=1\n")
        {
            // The flags go to WithRegister: ScanningPLU and SheetKey decide the scan item button
            // and the template sheet button, as the template test shows with both at 0.
            Harness h = Harness.WithRegister(flags);
            // The content only has to exist for the read to succeed; the write later replaces it
            // with a Register/Saved text.
            h.Write("REG-TEST/AutoPgm.PGM", "old");
            h.Start();
            h.Click("settingReadWriteButton");
            h.Click("readPgmButton", h.Field<PgmReadWriteControl>("pgmReadWriteControl"));
            return h;
        }

        [Test]
        public void ReadingTheSettingsFileEnablesTheSettingButtonsAndTheWriteWritesIt()
        {
            using (Harness h = StartAndReadSettings())
            {
                PgmReadWriteControl pgm = h.Field<PgmReadWriteControl>("pgmReadWriteControl");
                Assert.IsTrue(pgm.Visible);
                foreach (string button in SettingButtons)
                {
                    Assert.IsTrue(h.Field<ColorButton>(button).Enabled, button);
                }

                h.Click("writePgmButton", pgm);

                // The written file starts with the register name and a Saved= line, in place of
                // the old content.
                StringAssert.StartsWith("Register=REG-TEST\nSaved=", File.ReadAllText(Path.Combine(h.Data, "REG-TEST/AutoPgm.PGM")));
            }
        }

        [Test]
        public void AMissingSettingsFileEnablesNothing()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Start();
                h.Click("settingReadWriteButton");
                PgmReadWriteControl pgm = h.Field<PgmReadWriteControl>("pgmReadWriteControl");

                h.Click("readPgmButton", pgm);

                foreach (string button in SettingButtons)
                {
                    Assert.IsFalse(h.Field<ColorButton>(button).Enabled, button);
                }
                // With no file read there is nothing to write, so the write button also stays
                // disabled.
                Assert.IsFalse(Harness.Get<ColorButton>(pgm, "writePgmButton").Enabled);
            }
        }

        [Test]
        public void ACancelledSaveQuestionKeepsTheRegisterAndTheWindow()
        {
            using (Harness h = StartAndReadSettings())
            {
                // Offers a different register and store with Cancel as the answer. The close must
                // then be abandoned, the label keeps REG-TEST, and no ModifyRegType call is
                // logged.
                h.Write("StandIn.ini", "Register=REG-OTHER\nStore=別の店\nAnswer=Cancel\n");

                h.Click("toolsSettingButton");
                h.Form.Close();
                h.Pump();

                Assert.AreEqual("REG-TEST", h.Field<Label>("machineNameLabel").Text);
                StringAssert.DoesNotContain("ModifyRegType(", h.Log);
                Assert.IsFalse(h.Form.IsDisposed);
                Assert.IsTrue(h.Form.Visible);
            }
        }

        [Test]
        public void EachSettingButtonOpensItsNativeTabInTheEditorAreaAndAnotherViewClosesIt()
        {
            // Columns: the button, the form field holding the tab's window handle, the name part
            // of the logged FormInside call, and the end of the logged placement call.
            string[,] tabs = {
                { "sectionSettingButton", "sectionSettingDlg", "ItemSetTab", ", \"S\")" },
                { "itemSettingButton", "PLUSettingDlg", "ItemSetTab", ", \"P\")" },
                { "scanItemSettingButton", "scanPLUSettingDlg", "ItemSetTab", ", \"C\")" },
                { "receiptSettingButton", "receiptSettingDlg", "PrtReceiptSetTab", ", \"\")" },
                { "stampSettingButton", "stampSettingDlg", "StampSetTab", ", \"\")" },
                { "taxSettingButton", "taxSettingDlg", "TaxTabDlg", ", \"\")" } };
            using (Harness h = StartAndReadSettings())
            {
                for (int i = 0; i < tabs.GetLength(0); i++)
                {
                    string handle = tabs[i, 1];
                    h.Click(tabs[i, 0]);
                    // Polls until the form's handle field for this tab is nonzero.
                    Assert.IsTrue(h.WaitFor(() => h.Field<IntPtr>(handle) != IntPtr.Zero), handle);
                    // Every tab is placed at the same rectangle of the editor area. The three item
                    // tabs pass S, P or C as their last argument, and the others pass an empty
                    // string.
                    StringAssert.Contains(", 291, 12, 1071, 647" + tabs[i, 3], h.Log);
                    StringAssert.Contains("FormInsideDoModal" + tabs[i, 2] + "(", h.Log);

                    // Switching to the daily view closes the open tab and zeros its handle, so the
                    // next iteration starts with no tab open.
                    h.Click("viewDailyButton");

                    Assert.AreEqual(IntPtr.Zero, h.Field<IntPtr>(handle), handle);
                    StringAssert.Contains("FormInsideClose" + tabs[i, 2] + "(", h.Log);
                }
            }
        }

        [Test]
        public void ACancelledQuestionInAnOpenTabKeepsItAndTheWindow()
        {
            using (Harness h = StartAndReadSettings())
            {
                h.Click("taxSettingButton");
                h.WaitFor(() => h.Field<IntPtr>("taxSettingDlg") != IntPtr.Zero);
                // Written only after the tab is open, so only the questions on leaving it are
                // answered Cancel.
                h.Write("StandIn.ini", "Register=REG-TEST\nAnswer=Cancel\n");

                h.Click("viewDailyButton");
                h.Form.Close();
                h.Pump();

                // Both the view switch and the close are refused, so the tax tab keeps its handle.
                Assert.AreNotEqual(IntPtr.Zero, h.Field<IntPtr>("taxSettingDlg"));
                Assert.IsFalse(h.Form.IsDisposed);
            }
        }

        [Test]
        public void EachOtherSettingButtonReachesItsDialog()
        {
            string[,] dialogs = {
                { "registerFeatureButton", "DoModalGeneralTab(" }, { "functionKeyButton", "DoModalFuncButtonTab(" },
                { "reportSettingButton", "DoModalPrtReportSetTab(" }, { "cashierSettingButton", "DoModalClerkDlg(" },
                { "groupSettingButton", "DoModalGroupDlg(" }, { "menuMsgSettingButton", "DoModalPrtMenuMsgTab(" },
                { "templatePrintButton", "DoModalKeySheetPrt(" } };
            using (Harness h = StartAndReadSettings())
            {
                h.Click("anotherSettingButton");
                AnotherSettingControl another = h.Field<AnotherSettingControl>("anotherSettingControl");
                Assert.IsTrue(another.Visible);

                for (int i = 0; i < dialogs.GetLength(0); i++)
                {
                    // Each button lives on AnotherSettingControl, so the click goes to that
                    // control, and the log must show the matching DoModal call.
                    h.Click(dialogs[i, 0], another);
                    StringAssert.Contains(dialogs[i, 1], h.Log);
                }
            }
        }

        [Test]
        public void TheTemplateSheetButtonShowsOnlyWithTheSheetKey()
        {
            using (Harness h = StartAndReadSettings("ScanningPLU=0\nSheetKey=0\n"))
            {
                h.Click("anotherSettingButton");

                // With both flags at 0, the template button is hidden and the scan item button
                // stays disabled even after the read.
                Assert.IsFalse(Harness.Get<ColorButton>(h.Field<AnotherSettingControl>("anotherSettingControl"), "templatePrintButton").Visible);
                Assert.IsFalse(h.Field<ColorButton>("scanItemSettingButton").Enabled);
            }
        }

        [Test]
        public void TheLogoViewReadsAndWritesTheGraphics()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Start();
                h.Click("logoReadWriteButton");
                LogoReadWriteControl logo = h.Field<LogoReadWriteControl>("logoReadWriteControl");
                Assert.IsTrue(logo.Visible);

                // Reads before writing; the log must show both logo calls.
                h.Click("readLogoButton", logo);
                h.Click("writeLogoButton", logo);

                StringAssert.Contains("ReadLogoFile(", h.Log);
                StringAssert.Contains("SaveLogoFile(", h.Log);
            }
        }

        [Test]
        public void ScheduledChangeModeReadsAndWritesTheScheduledSettingsFile()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Write("REG-TEST/Reserve.PGM", "old");
                h.Start();

                // Scheduled mode shows its label, hides the daily view button, and keeps the
                // setting buttons disabled until Reserve.PGM is read.
                h.Click("reserveSettingButton");

                ReserveReadWriteControl reserve = h.Field<ReserveReadWriteControl>("reserveReadWriteControl");
                Assert.IsTrue(reserve.Visible);
                Assert.IsTrue(h.Field<Label>("reserveNowLabel").Visible);
                Assert.IsFalse(h.Field<ColorButton>("viewDailyButton").Visible);
                Assert.IsFalse(h.Field<ColorButton>("sectionSettingButton").Enabled);

                h.Click("readPgmButton", reserve);
                Assert.IsTrue(h.Field<ColorButton>("sectionSettingButton").Enabled);
                h.Click("writePgmButton", reserve);

                StringAssert.StartsWith("Register=REG-TEST\nSaved=", File.ReadAllText(Path.Combine(h.Data, "REG-TEST/Reserve.PGM")));
                // Scheduled mode writes only Reserve.PGM; no AutoPgm.PGM is created.
                Assert.IsFalse(File.Exists(Path.Combine(h.Data, "REG-TEST/AutoPgm.PGM")));

                h.Click("taxSettingButton");
                h.WaitFor(() => h.Field<IntPtr>("taxSettingDlg") != IntPtr.Zero);
                // As in the cancelled-tab test, a Cancel answer with the tax tab open must keep
                // the form from closing.
                h.Write("StandIn.ini", "Register=REG-TEST\nAnswer=Cancel\n");
                h.Form.Close();
                h.Pump();
                Assert.IsFalse(h.Form.IsDisposed);
            }
        }
    }
}
