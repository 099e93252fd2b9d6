/*
 * Drives the report view through the Harness and checks what it shows and writes. Each test writes
 * Z*.CSV files under a register's XZ/yyyy/MM folder with ZFile and starts the program. It then
 * picks a day on the calendar, a month in the combo box, or a button, and checks the DataTables
 * behind the grids, the written files, the suggested save names and the message boxes. The
 * expected strings depend on the culture and time zone set in SetUp, so every test relies on it.
 * TearDown puts both back.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace DORDARIO.ECR.CsECRCV17.Tests
{
    /// <summary>
    /// The daily and monthly report views over the register's Z*.CSV files, the SD card import
    /// and the write-outs, in the Japanese culture the tool is made for, on a machine whose time
    /// zone is behind UTC, where a day picked on the calendar must still be that day.
    /// </summary>
    [TestFixture]
    public class ReportViewTests
    {
        /// <summary>
        /// Kept in the order of the report tabs: the write-out test selects tab 3 and gets the Z004
        /// file, the fourth prefix, so Z005 coming before Z004 matters.
        /// </summary>
        private static readonly string[] Prefixes = { "Z001", "Z002", "Z005", "Z004", "Z006", "Z011", "Z009" };
        private static readonly string[] Grids = { "dataGridViewDetail", "dataGridViewFunc", "dataGridViewDept", "dataGridViewPLU", "dataGridViewGroup", "dataGridViewClerk", "dataGridViewHourly" };
        /// <summary>
        /// The test thread's culture before SetUp, so TearDown can put it back.
        /// </summary>
        private CultureInfo culture;

        [SetUp]
        public void UseJapaneseCulture()
        {
            culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");
            // New York is behind UTC, so a date held as local midnight is still the previous day
            // in UTC; the tests expect the picked day to be shown and named regardless.
            Harness.UseTimeZone("America/New_York");
        }

        [TearDown]
        public void RestoreCulture()
        {
            // Restores the culture saved in SetUp and calls UseTimeZone with null to undo the zone
            // set there.
            Thread.CurrentThread.CurrentCulture = culture;
            Harness.UseTimeZone(null);
        }

        /// <summary>A Z file as the register writes it: three header lines, a blank line, the column names, the rows.</summary>
        internal static string ZFile(string head, params string[] rows)
        {
            // The header carries REG-TEST, the register whose folder the tests write under; every
            // line ends in CRLF, and with no rows the join is empty, so an empty line follows the
            // column names.
            return "\"" + head + "\",\"REG-TEST\"\r\n\"0001\"\r\n\"" + head + " end\"\r\n\r\n"
                + "\"コード\",\"項目\",\"属性\",\"点数\",\"金額\"\r\n" + string.Join("\r\n", rows) + "\r\n";
        }

        private static ViewReportControl View(Harness h)
        {
            return h.Field<ViewReportControl>("viewReportControl");
        }

        private static DataTable Table(Harness h, string grid)
        {
            // The grids are bound to DataTables, so reading Rows sees exactly what the view
            // loaded, including the single-row table it shows when there is no data.
            return (DataTable)Harness.Get<DataGridView>(View(h), grid).DataSource;
        }

        private static void ShowDay(Harness h, DateTime day)
        {
            // Pump runs the pending messages so the view's handling of the date change is finished
            // before any grid is read.
            Harness.Get<MonthCalendar>(View(h), "reportMonthCalendar").SetDate(day);
            h.Pump();
        }

        [Test]
        public void DailyViewFillsTheSevenTabsAndShowsNoDataForADayWithoutFiles()
        {
            using (Harness h = Harness.WithRegister())
            {
                // Every prefix gets a file with two rows for the same day, so each of the seven
                // grids must show exactly two rows if its own file was loaded.
                foreach (string prefix in Prefixes)
                {
                    h.Write("REG-TEST/XZ/2024/05/" + prefix + "_17AB0001.CSV",
                        ZFile(prefix, "\"1\",\"総売上\",\"\",\"10\",\"12,345\"", "\"2\",\"返品\",\"\",\"1\",\"-1,200\""));
                }
                h.Start();

                ShowDay(h, new DateTime(2024, 5, 17));
                foreach (string grid in Grids)
                {
                    Assert.AreEqual(2, Table(h, grid).Rows.Count, grid);
                }

                // No file exists for 18 May, so every grid must fall back to one row whose first
                // cell is the no-data message.
                ShowDay(h, new DateTime(2024, 5, 18));
                foreach (string grid in Grids)
                {
                    Assert.AreEqual("データがありません。", Table(h, grid).Rows[0][0], grid);
                }
            }
        }

        [Test]
        public void MonthlyViewSumsEveryFileOfTheMonth()
        {
            using (Harness h = Harness.WithRegister())
            {
                // Two May files and one June file; only May's are summed, giving 10+5 = 15 pieces
                // and 1,000+2,000 = 3,000 yen, shown as culture currency.
                h.Write("REG-TEST/XZ/2024/05/Z001_03AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"10\",\"1,000\""));
                h.Write("REG-TEST/XZ/2024/05/Z001_17AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"5\",\"2,000\""));
                h.Write("REG-TEST/XZ/2024/06/Z001_01AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"7\",\"9,000\""));
                h.Start();

                h.Click("viewMonthlyButton");
                // Index (24 × 12) + 4 = 292 treats the list as months from January 2000 at index
                // 0, so the +4 selects May 2024.
                Harness.Get<ComboBox>(View(h), "reportMonthComboBox").SelectedIndex = (2024 - 2000) * 12 + 4;
                h.Pump();

                DataRow row = Table(h, "dataGridViewDetail").Rows[0];
                Assert.AreEqual("15", row[3]);
                Assert.AreEqual(3000.0.ToString("C"), row[4]);
            }
        }

        [Test]
        public void ImportFromTheSDCardIsShownAtOnce()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Write("SDCard/XZ/2024/05/Z001_17AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"10\",\"1,000\""));
                h.Start();
                ShowDay(h, new DateTime(2024, 5, 17));
                // Before the import, the register folder holds no file for the day.
                Assert.AreEqual("データがありません。", Table(h, "dataGridViewDetail").Rows[0][0]);

                h.Click("importSDCardButton", View(h));

                // The import copies the card's file to the same relative path under the register's
                // XZ folder, and the grid already shows its row without another date pick.
                Assert.IsTrue(File.Exists(Path.Combine(h.XZ, "2024/05/Z001_17AB0001.CSV")));
                Assert.AreEqual("1", Table(h, "dataGridViewDetail").Rows[0][0]);
            }
        }

        [Test]
        public void WriteOutOfTheShownTabWritesItsHeaderAndRows()
        {
            using (Harness h = Harness.WithRegister())
            {
                foreach (string prefix in Prefixes)
                {
                    h.Write("REG-TEST/XZ/2024/05/" + prefix + "_17AB0001.CSV", ZFile(prefix, "\"1\",\"りんご\",\"\",\"3\",\"300\""));
                }
                h.Start();
                ShowDay(h, new DateTime(2024, 5, 17));
                // Tab 3 is the Z004 report, so the suggested name is Z004 plus the day as yyMMdd.
                Harness.Get<TabControl>(View(h), "reportViewerTabControl").SelectedIndex = 3;
                string output = Path.Combine(h.Data, "out.csv");
                // The queued path answers the save dialog, so the write goes to out.csv.
                h.SavePaths.Enqueue(output);

                h.Click("writeOutButton", View(h));

                Assert.AreEqual("Z004_240517", h.SuggestedNames[0]);
                string[] lines = File.ReadAllLines(output, Harness.ShiftJis);
                // Expected layout: two fixed heading lines, the file's three header lines, the
                // picked date, a blank line, the column names, and then the rows as read.
                CollectionAssert.AreEqual(new[] {
                    "パソコンで書出したデータ", "日次のデータ",
                    "\"Z004\",\"REG-TEST\"", "\"0001\"", "\"Z004 end\"", "日付 : 2024-05-17", "",
                    "\"コード\",\"項目\",\"属性\",\"点数\",\"金額\"",
                    "\"1\",\"りんご\",\"\",\"3\",\"300\"" }, lines);
                StringAssert.Contains("上記のファイルにデータを書出しました。", h.Boxes[0]);
            }
        }

        [Test]
        public void WriteOutOfATabWithoutDataSaysSo()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Start();
                ShowDay(h, new DateTime(2024, 5, 18));

                // 18 May has no files, so the write-out stops at the message and never offers a
                // save name.
                h.Click("writeOutButton", View(h));

                CollectionAssert.AreEqual(new[] { "書出すデータがありません。" }, h.Boxes);
                CollectionAssert.IsEmpty(h.SuggestedNames);
            }
        }

        private static void AnswerPeriod(Harness h, DateTime from, DateTime to, bool sum)
        {
            // The period dialog is answered in code: set both dates, choose sum (one summed table)
            // or combine (files joined), then press OK.
            h.OnDialog = form =>
            {
                Harness.Get<DateTimePicker>(form, "fromDateTimePicker").Value = from;
                Harness.Get<DateTimePicker>(form, "toDateTimePicker").Value = to;
                Harness.Get<RadioButton>(form, sum ? "sumRadioButton" : "combineRadioButton").Checked = true;
                Harness.Get<Button>(form, "okButton").PerformClick();
            };
        }

        [Test]
        public void PeriodWriteOutJoinsTheFilesAcrossAYearEndInDateOrder()
        {
            using (Harness h = Harness.WithRegister())
            {
                // Six one-line files; the range 2023-12-30 to 2024-02-02 keeps four and drops 30
                // Nov and 3 Feb. The two 15 January files are written in reverse sequence, so the
                // output order must come from the file names, not the write order.
                h.Write("REG-TEST/XZ/2023/11/Z001_30AB0001.CSV", "2023-11-30");
                h.Write("REG-TEST/XZ/2023/12/Z001_30AB0001.CSV", "2023-12-30");
                h.Write("REG-TEST/XZ/2024/01/Z001_15AB0002.CSV", "2024-01-15 #2");
                h.Write("REG-TEST/XZ/2024/01/Z001_15AB0001.CSV", "2024-01-15 #1");
                h.Write("REG-TEST/XZ/2024/02/Z001_01AB0001.CSV", "2024-02-01");
                h.Write("REG-TEST/XZ/2024/02/Z001_03AB0001.CSV", "2024-02-03");
                h.Start();
                AnswerPeriod(h, new DateTime(2023, 12, 30), new DateTime(2024, 2, 2), false);
                string output = Path.Combine(h.Data, "joined.csv");
                h.SavePaths.Enqueue(output);

                h.Click("writeOutPeriodButton", View(h));

                // Combine mode prefixes SD_PERIOD_ and gives both range ends as yyMMdd.
                Assert.AreEqual("SD_PERIOD_Z001_231230_240202", h.SuggestedNames[0]);
                CollectionAssert.AreEqual(new[] { "2023-12-30", "", "2024-01-15 #1", "", "2024-01-15 #2", "", "2024-02-01", "" },
                    File.ReadAllLines(output, Harness.ShiftJis));
            }
        }

        [Test]
        public void PeriodWriteOutSumsTheFilesOfTheDaysInOneTable()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Write("REG-TEST/XZ/2024/05/Z001_03AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"10\",\"1,000\""));
                h.Write("REG-TEST/XZ/2024/05/Z001_17AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"5\",\"2,000\""));
                // The 18th lies past the end date and is left out.
                h.Write("REG-TEST/XZ/2024/05/Z001_18AB0001.CSV", ZFile("Z001", "\"1\",\"総売上\",\"\",\"9\",\"9,000\""));
                h.Start();
                AnswerPeriod(h, new DateTime(2024, 5, 1), new DateTime(2024, 5, 17), true);
                string output = Path.Combine(h.Data, "sum.csv");
                h.SavePaths.Enqueue(output);

                h.Click("writeOutPeriodButton", View(h));

                Assert.AreEqual("PERIOD_Z001_240501_240517", h.SuggestedNames[0]);
                string[] lines = File.ReadAllLines(output, Harness.ShiftJis);
                CollectionAssert.AreEqual(new[] { "パソコンで書出したデータ", "期間を指定したデータ" }, new[] { lines[0], lines[1] });
                CollectionAssert.AreEqual(new[] { "開始日 : 2024-05-01", "終了日 : 2024-05-17", "" }, new[] { lines[5], lines[6], lines[7] });
                // The summed row is 10+5 = 15 and 1,000+2,000 = 3000, written without digit
                // grouping.
                Assert.AreEqual("\"1\",\"総売上\",\"\",\"15\",\"3000\"", lines[9]);
            }
        }

        [Test]
        public void FilesOfADayAreSummedOnTheKeyColumn()
        {
            using (Harness h = Harness.WithRegister())
            {
                // The two files of one day list codes 1 and 2 in opposite order, so rows are
                // matched on the first column. Code 1 becomes 1,000+10 = 1010 pieces and
                // 12,345+1,655 = 14,000, with item names taken from the second file. Code 3
                // appears once and stays as written.
                h.Write("REG-TEST/XZ/2024/05/Z001_17AB0001.CSV", ZFile("Z001",
                    "\"1\",\"総売上\",\"\",\"1,000\",\"12,345\"", "\"2\",\"返品\",\"\",\"1\",\"-100\""));
                h.Write("REG-TEST/XZ/2024/05/Z001_17AB0002.CSV", ZFile("Z001",
                    "\"2\",\"返品(新)\",\"\",\"2\",\"-1,100\"", "\"1\",\"総売上(新)\",\"\",\"10\",\"1,655\"", "\"3\",\"値引\",\"\",\"1\",\"-50\""));
                // Z002 files have four columns; code A7 sums to 2+3 = 5 times and 1,500+2,500 =
                // 4,000.
                h.Write("REG-TEST/XZ/2024/05/Z002_17AB0001.CSV", "\"Z002\"\r\n\"x\"\r\n\"y\"\r\n\r\n\"コード\",\"取引\",\"回数\",\"金額\"\r\n\"A7\",\"現金\",\"2\",\"1,500\"\r\n");
                h.Write("REG-TEST/XZ/2024/05/Z002_17AB0002.CSV", "\"Z002\"\r\n\"x\"\r\n\"y\"\r\n\r\n\"コード\",\"取引\",\"回数\",\"金額\"\r\n\"A7\",\"現金\",\"3\",\"2,500\"\r\n");
                h.Start();

                ShowDay(h, new DateTime(2024, 5, 17));

                DataTable detail = Table(h, "dataGridViewDetail");
                CollectionAssert.AreEqual(new object[] { "1", "総売上(新)", "", "1010", 14000.0.ToString("C") }, detail.Rows[0].ItemArray);
                // -100 + -1,100 = -1,200; this row's amount is compared as a grouped number, not
                // as the currency string of row 0.
                CollectionAssert.AreEqual(new object[] { "2", "返品(新)", "", "3", "-1,200" }, detail.Rows[1].ItemArray);
                CollectionAssert.AreEqual(new object[] { "3", "値引", "", "1", "-50" }, detail.Rows[2].ItemArray);
                CollectionAssert.AreEqual(new object[] { "A7", "現金", "5", 4000.0.ToString("C") }, Table(h, "dataGridViewFunc").Rows[0].ItemArray);
            }
        }

        [Test]
        public void CalendarMarksTheDaysThatHaveFiles()
        {
            using (Harness h = Harness.WithRegister())
            {
                h.Write("REG-TEST/XZ/2024/05/Z001_03AB0001.CSV", ZFile("Z001"));
                // Days come from files of any prefix: the Z001 file marks 3 May and the Z005 file
                // marks 17 May.
                h.Write("REG-TEST/XZ/2024/05/Z005_17AB0001.CSV", ZFile("Z005"));
                h.Start();
                MonthCalendar calendar = Harness.Get<MonthCalendar>(View(h), "reportMonthCalendar");

                calendar.SetDate(new DateTime(2024, 5, 10));
                h.Pump();
                Harness.MouseUp(calendar);

                CollectionAssert.AreEquivalent(new[] { new DateTime(2024, 5, 3), new DateTime(2024, 5, 17) }, calendar.BoldedDates);
            }
        }

        [Test]
        public void ReportFilesSortByDayThenBySequence()
        {
            // The comparer orders by the two-digit day after the underscore, then by the four
            // digits before .CSV. The two letters between play no part, so 17CD0001 precedes
            // 17AB0002.
            string[] paths = { "/x/Z001_17AB0002.CSV", "/x/Z001_03CD0009.CSV", "/x/Z001_17CD0001.CSV" };

            Array.Sort(paths, new ViewReportControl.ZFileCompare());

            CollectionAssert.AreEqual(new[] { "/x/Z001_03CD0009.CSV", "/x/Z001_17CD0001.CSV", "/x/Z001_17AB0002.CSV" }, paths);
        }
    }
}
