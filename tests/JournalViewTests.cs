/*
 * Each test writes EJ files through Harness and starts it. It then opens the journal view, picks a
 * day on the calendar, clicks buttons, and checks the sequence list, the shown text, written files
 * and message boxes. Save paths are queued in SavePaths ahead of the click, and the period dialog
 * is filled in by OnDialog.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;

namespace DORDARIO.ECR.CsECRCV17.Tests
{
    /// <summary>
    /// The electronic journal view over the register's EJyyMMdd_NNNN.TXT files, on a machine
    /// whose time zone is behind UTC, where a day picked on the calendar must still be that day.
    /// </summary>
    [TestFixture]
    public class JournalViewTests
    {
        [SetUp]
        public void UseATimeZoneBehindUtc()
        {
            // Set before each test, so every calendar date below is picked in that zone.
            Harness.UseTimeZone("America/New_York");
        }

        [TearDown]
        public void RestoreTheTimeZone()
        {
            // NUnit runs this after every test whose SetUp succeeded, failed ones included, so the
            // zone does not leak into other fixtures.
            Harness.UseTimeZone(null);
        }

        private static ViewEJControl View(Harness h)
        {
            return h.Field<ViewEJControl>("viewEJControl");
        }

        private static Harness StartOnDay(DateTime day)
        {
            Harness h = Harness.WithRegister();
            // Sequence 0002 is written before 0001, so the tests see the view's own sorting rather
            // than the write order. The 4/30 and 5/18 files are neighbouring days that must not
            // mix into 5/17.
            h.Write("REG-TEST/XZ/EJ240517_0002.TXT", "２回目\r\n");
            h.Write("REG-TEST/XZ/EJ240517_0001.TXT", "１回目\r\n売上 100\r\n");
            h.Write("REG-TEST/XZ/EJ240430_0001.TXT", "4/30\r\n");
            h.Write("REG-TEST/XZ/EJ240518_0001.TXT", "5/18\r\n");
            h.Start();
            h.Click("viewEJButton");
            // Setting the date is what selects the day. Pump is called before returning, so every
            // test starts after the view has had the date change delivered.
            Harness.Get<MonthCalendar>(View(h), "EJMonthCalendar").SetDate(day);
            h.Pump();
            return h;
        }

        [Test]
        public void ADaysSequencesAreListedInOrderAndTheFirstIsShown()
        {
            using (Harness h = StartOnDay(new DateTime(2024, 5, 17)))
            {
                // The DataSource holds only the sequence parts, sorted. The text box shows 0001
                // even though 0002 was written first.
                CollectionAssert.AreEqual(new[] { "0001", "0002" }, (IList)Harness.Get<ComboBox>(View(h), "sequenceComboBox").DataSource);
                Assert.AreEqual("１回目\r\n売上 100\r\n", Harness.Get<TextBox>(View(h), "textBoxEJData").Text);
            }
        }

        [Test]
        public void ImportFromTheSDCardTakesTheDaysNextNumber()
        {
            using (Harness h = StartOnDay(new DateTime(2024, 5, 17)))
            {
                // The SD card file name has no sequence, and the day already has 0001 and 0002, so
                // the imported copy is expected as 0003.
                h.Write("SDCard/EJ/EJ240517.TXT", "３回目\r\n");

                h.Click("importSDCardButton", View(h));

                // Files are read back as Shift-JIS, the encoding the journal text is expected in.
                Assert.AreEqual("３回目\r\n", File.ReadAllText(Path.Combine(h.XZ, "EJ240517_0003.TXT"), Harness.ShiftJis));
                Assert.AreEqual(3, ((IList)Harness.Get<ComboBox>(View(h), "sequenceComboBox").DataSource).Count);
            }
        }

        [Test]
        public void WriteOutCopiesTheShownJournal()
        {
            using (Harness h = StartOnDay(new DateTime(2024, 5, 17)))
            {
                string output = Path.Combine(h.Data, "one.txt");
                h.SavePaths.Enqueue(output);

                h.Click("writeOutButton", View(h));

                // The suggested name is the shown file's own name, sequence included.
                Assert.AreEqual("EJ240517_0001.TXT", h.SuggestedNames[0]);
                Assert.AreEqual("１回目\r\n売上 100\r\n", File.ReadAllText(output, Harness.ShiftJis));
            }
        }

        [Test]
        public void WriteOutOfADayWithoutJournalSaysSo()
        {
            using (Harness h = StartOnDay(new DateTime(2024, 5, 16)))
            {
                h.Click("writeOutButton", View(h));

                // No file exists for 5/16, so the expected result is exactly one message box with
                // this text.
                CollectionAssert.AreEqual(new[] { "書出すデータがありません。" }, h.Boxes);
            }
        }

        [Test]
        public void PeriodWriteOutJoinsTheDaysAcrossAYearEndInOrder()
        {
            using (Harness h = StartOnDay(new DateTime(2024, 5, 17)))
            {
                // These files sit beside the 2024 ones. 12/30 and 2/2 lie just outside the range
                // picked below and must be left out, and 1/15 is again written 0002 first.
                h.Write("REG-TEST/XZ/EJ081230_0001.TXT", "12/30\r\n");
                h.Write("REG-TEST/XZ/EJ081231_0001.TXT", "12/31\r\n");
                h.Write("REG-TEST/XZ/EJ090115_0002.TXT", "1/15 #2\r\n");
                h.Write("REG-TEST/XZ/EJ090115_0001.TXT", "1/15 #1\r\n");
                h.Write("REG-TEST/XZ/EJ090201_0001.TXT", "2/1\r\n");
                h.Write("REG-TEST/XZ/EJ090202_0001.TXT", "2/2\r\n");
                h.OnDialog = form =>
                {
                    Harness.Get<DateTimePicker>(form, "fromDateTimePicker").Value = new DateTime(2008, 12, 31);
                    Harness.Get<DateTimePicker>(form, "toDateTimePicker").Value = new DateTime(2009, 2, 1);
                    Harness.Get<Button>(form, "okButton").PerformClick();
                };
                string output = Path.Combine(h.Data, "period.txt");
                h.SavePaths.Enqueue(output);

                h.Click("writeOutPeriodButton", View(h));

                // The expected name is the SD_ and PERIOD_ prefixes followed by the from and to
                // days as yyMMdd: 081231 and 090201.
                Assert.AreEqual("SD_PERIOD_EJ081231_090201", h.SuggestedNames[0]);
                // The order runs across the year end, 08 before 09, and within 1/15 by sequence.
                CollectionAssert.AreEqual(new[] { "12/31", "1/15 #1", "1/15 #2", "2/1" }, File.ReadAllLines(output, Harness.ShiftJis));
            }
        }

        [Test]
        public void CalendarMarksTheDaysThatHaveJournals()
        {
            using (Harness h = StartOnDay(new DateTime(2024, 5, 10)))
            {
                MonthCalendar calendar = Harness.Get<MonthCalendar>(View(h), "EJMonthCalendar");

                Harness.MouseUp(calendar);

                // AreEquivalent also checks counts. 5/17 has two files yet must be bolded once,
                // and the 4/30 file must not add a date.
                CollectionAssert.AreEquivalent(new[] { new DateTime(2024, 5, 17), new DateTime(2024, 5, 18) }, calendar.BoldedDates);
            }
        }

        [Test]
        public void JournalFilesSortByDayThenBySequence()
        {
            string[] paths = { "/x/EJ240517_0002.TXT", "/x/EJ240503_0009.TXT", "/x/EJ240517_0001.TXT" };

            // 0009 on 5/3 sorts before 0001 on 5/17, so the day decides before the sequence does.
            Array.Sort(paths, new ViewEJControl.ZFileCompare());

            CollectionAssert.AreEqual(new[] { "/x/EJ240503_0009.TXT", "/x/EJ240517_0001.TXT", "/x/EJ240517_0002.TXT" }, paths);
        }
    }
}
