using System.Windows.Forms;
using NUnit.Framework;

namespace DORDARIO.ECR.CsECRCV17.Tests
{
    [TestFixture]
    public class StartTests
    {
        [Test]
        public void RegisterInUseShowsItsNamesAndTheDailyReport()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Start();

                Assert.AreEqual("テスト店", h.Field<Label>("storeNameLabel").Text);
                Assert.AreEqual("SR-TEST", h.Field<Label>("machineNameLabel").Text);
                Assert.AreEqual("Register Setting Tool (stand-in) Ver 1.0.0", h.Form.Text);
                Assert.IsTrue(h.Field<Controls.ColorButton>("viewDailyButton").ActiveOn);
                Assert.IsTrue(h.Field<ViewReportControl>("viewReportControl").Visible);
            }
        }

        [Test]
        public void NoRegisterAndTheRegisterDialogCancelledLeavesViewingAndSettingDisabled()
        {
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
    }
}
