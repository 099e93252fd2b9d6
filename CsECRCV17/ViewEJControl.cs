/*
 * Shows electronic journal text files for one calendar day and exports them, either one file as a
 * copy or a date range merged into one file. Every file name is built as EJ plus two-digit year,
 * month and day, an underscore, a four-character sequence and .TXT, inside the directory that
 * CV17MFCCS.GetXZReportPath fills in. Choosing a day updates the shared yearText, monthText and
 * dateText fields and calls ResetDateData, which fills sequenceList and the combo box and then
 * shows the first file. Choosing another sequence reloads the text box.
 * EJMonthCalendar_UpdateBoldedDates bolds the days that have files, and ZFileCompare orders paths
 * by day, then sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;
using System.Text;
using DORDARIO.ECR.CsECRCV17.Controls;
using Microsoft.VisualBasic;

namespace DORDARIO.ECR.CsECRCV17 {
    public class ViewEJControl : UserControl {

        /// <summary>
        /// Code page 932 encoding, used both to read every EJ file and to write the merged period
        /// export, so the copied lines keep the same byte encoding.
        /// </summary>
        private Encoding languageEncoding = Encoding.GetEncoding(932);

        // Z?EJファイルを日付順かつ順番号順に持つ配列
        // （順番号でソートしなければならないので、データロード時にはデータを持たず、プロパティ表示時にデータを持つように変更）
        private ArrayList sequenceList = new ArrayList();
        // 年月日
        private DateTime selectedMonth = new DateTime();
        /// <summary>
        /// Two-digit year, month and day of the selected date; every method that builds an EJ file
        /// name or search pattern for the current day reads these three fields.
        /// </summary>
        private string yearText;
        private string monthText;
        private string dateText;
        private System.ComponentModel.IContainer components;
        private TabPage tabPage1;
        private TabControl ejViewerTabControl;
        private MonthCalendar EJMonthCalendar;
        private ColorButton writeOutPeriodButton;
        private ColorButton writeOutButton;
        private ColorButton importSDCardButton;
        private TextBox textBoxEJData;
        private Label label2;
        private Label label1;
        private ComboBox sequenceComboBox;

        /// <summary>
        /// Starts the date fields at today so a file name can be built before the calendar raises
        /// any event.
        /// </summary>
        public ViewEJControl() {
            InitializeComponent();
            DateTime dt = DateTime.Today;
            yearText = dt.ToString("yy");
            monthText = dt.ToString("MM");
            dateText = dt.ToString("dd");
        }

        // ****************************
        // ここからイベントハンドラーメソッド
        // ****************************

        private void ViewEJControl_Load(System.Object sender, System.EventArgs e) {
            textBoxEJData.BackColor = Color.White;
            ResetDateData();
        }

        /// <summary>
        /// Returns the parent's window handle when the control is hosted, otherwise its own, for
        /// use as the owner of the native import call.
        /// </summary>
        private System.IntPtr GetParentWindowHandle() {
            System.IntPtr hwnd = this.Handle;

            Control parentCtrl = this.Parent;

            if ((parentCtrl != null))
            {
                hwnd = parentCtrl.Handle;
            }

            return hwnd;
        }

        /// <summary>
        /// After the native import, ResetDateData reloads the list for the selected day, and the
        /// bolding is redone for the selected month because new files may have added days.
        /// </summary>
        private void ImportSDCardButton_Click(System.Object sender, System.EventArgs e) {

            CV17MFCCS.ImportSDCardEJData(GetParentWindowHandle());
            ResetDateData();

            DateTime selectedDateTime = EJMonthCalendar.SelectionStart;
            EJMonthCalendar_UpdateBoldedDates(selectedDateTime);
        }


        /// <summary>
        /// Only the start of the range is used; the calendar allows one selected day because
        /// MaxSelectionCount is 1.
        /// </summary>
        private void DateChangedEJMonthCalendar(System.Object sender, System.Windows.Forms.DateRangeEventArgs e) {
            DateTime sltDate = e.Start;
            yearText = sltDate.ToString("yy");
            monthText = sltDate.ToString("MM");
            dateText = sltDate.ToString("dd");
            ResetDateData();
        }

        /// <summary>
        /// Rebuilds sequenceList from the files of the selected day and shows the first one; with
        /// no matching files it clears the text box and binds the empty list.
        /// </summary>
        private void ResetDateData() {

            Cursor myCursor = Cursor.Current;
            // The wait cursor is put back only at the end of the path that finds files.
            Cursor.Current = Cursors.WaitCursor;

            //コンボボックスデータを作って行く
            ZFileCompare comp = new ZFileCompare();
            StringBuilder tmpPath = new StringBuilder(CV17MFCCS.MAX_PATH);
            CV17MFCCS.GetXZReportPath(tmpPath, CV17MFCCS.MAX_PATH);
            string dirPath = tmpPath.ToString();
            if (Directory.Exists(dirPath) == false) {
                return;
            }
            string[] paths;
            // For 5 January 2024 the pattern is EJ240105_*.TXT.
            paths = Directory.GetFiles(dirPath, "EJ" + yearText + monthText + dateText + "_*.TXT");
            // A new list is bound each time rather than the old one being cleared, so the combo
            // box always gets a fresh DataSource.
            sequenceList = new ArrayList();
            if (paths.Length <= 0) {
                textBoxEJData.Clear();
                //コンボボックスのデータ消去
                sequenceComboBox.DataSource = sequenceList;
                return;
            }
            // Sorted so the combo box entries run in sequence order within the day.
            Array.Sort(paths, comp);
            int sequenceStartPosition;
            int sequenceSliceLength;
            string item;
            foreach (var path in paths) {
                sequenceStartPosition = 8;
                sequenceSliceLength = 4;
                // The sequence is the four characters before the final .TXT: in EJ240105_0003.TXT
                // the last eight characters are 0003.TXT, giving 0003.
                item = path.Substring(path.Length - sequenceStartPosition, sequenceSliceLength);
                sequenceList.Add(item);
            }

            //データをコンボボックスに設定
            sequenceComboBox.DataSource = sequenceList;
            // Selecting index 0 must come after binding, and DisplayEJDataToTextBox reads this
            // index to find the sequence.
            sequenceComboBox.SelectedIndex = 0;
            DisplayEJDataToTextBox();

            Cursor.Current = myCursor;
        }

        /// <summary>
        /// Rebuilds the full path from the date fields and the selected sequence, then reads the
        /// whole file into the read-only text box.
        /// </summary>
        private void DisplayEJDataToTextBox() {

            try {
                textBoxEJData.Clear();

                //パスを作る
                StringBuilder tempPath = new StringBuilder(CV17MFCCS.MAX_PATH);
                CV17MFCCS.GetXZReportPath(tempPath, CV17MFCCS.MAX_PATH);
                string dirPath = tempPath.ToString();
                if (Directory.Exists(dirPath) == false) {
                    return;
                }
                int selIndex = sequenceComboBox.SelectedIndex;
                // With no selection the index is -1 and the ArrayList indexer throws
                // ArgumentOutOfRangeException, which the catch below swallows, leaving the box
                // empty.
                string sequence = (string)sequenceList[selIndex];
                string fileName = "EJ" + yearText + monthText + dateText + "_" + sequence + ".TXT";
                dirPath = dirPath + "\\" + fileName;
                string textBoxString = "";
                // FileShare.ReadWrite lets the file be read even while another process has it open
                // for writing.
                using (FileStream fs = new FileStream(dirPath,
                            FileMode.Open,
                            FileAccess.Read, FileShare.ReadWrite)) {
                    using (StreamReader sr
                            = new StreamReader(fs, languageEncoding)) {
                        textBoxString = sr.ReadToEnd();
                        sr.Close();
                    }
                }
                textBoxEJData.Text = textBoxString;
            } catch (SystemException) {
            }
        }

        /// <summary>
        /// Each change of sequence reloads the text of that file.
        /// </summary>
        private void SequenceComboBox_SelectedValueChanged(System.Object sender, System.EventArgs e) {
            DisplayEJDataToTextBox();
        }

        /// <summary>
        /// The tab control uses OwnerDrawFixed, so its tabs are painted by this shared helper.
        /// </summary>
        private void EjViewerTabControl_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e) {
            CmnUtility.TabControl_DrawItem(sender, e);
        }

        /// <summary>
        /// Copies the file of the selected day and sequence to a path chosen by the user,
        /// overwriting any existing file there.
        /// </summary>
        private void WriteOutButton_Click(object sender, EventArgs e) {
            string sequence = sequenceComboBox.Text;
            // An empty combo box text means the selected day has no files, so a warning is shown
            // instead of a dialog.
            if (string.IsNullOrEmpty(sequenceComboBox.Text)) {
                string appTitle = Properties.Resources.ApplicationTitle;
                string message = Properties.Resources.NoExistData;
                CmnClsCS.CmnClsMessageBox(this.Handle, message, appTitle, CmnClsCS.MBType.MB_ICONEXCLAMATION);
                return;
            }
            try {
                //書出し対象のファイル名を取得
                string fileName = "EJ" + yearText + monthText + dateText + "_" + sequence + ".TXT";
                SaveFileDialog savefileDialog = new SaveFileDialog();

                savefileDialog.OverwritePrompt = true;
                savefileDialog.DefaultExt = "TXT";
                savefileDialog.Filter = "TXTファイル(*.TXT)|*.TXT";
                savefileDialog.FilterIndex = 1;

                savefileDialog.RestoreDirectory = true;
                savefileDialog.FileName = fileName;

                //ダイアログを表示し、戻り値が[OK]の場合それを表示します
                if (savefileDialog.ShowDialog(this) == DialogResult.OK) {
                    //元ファイルのパス
                    StringBuilder tempPath = new StringBuilder(CV17MFCCS.MAX_PATH);
                    CV17MFCCS.GetXZReportPath(tempPath, CV17MFCCS.MAX_PATH);
                    string filePath = tempPath.ToString();
                    if (Directory.Exists(filePath) == false) {
                        return;
                    }
                    filePath = filePath + "\\" + fileName;
                    //保存するファイルのパス
                    string savePath = savefileDialog.FileName;

                    //ファイルコピー処理
                    File.Copy(filePath, savePath, true);

                    string appTitle = Properties.Resources.ApplicationTitle;
                    string fileOutputPathMessage = savePath;
                    fileOutputPathMessage += "\r\n";
                    string outputThatData = Properties.Resources.OutputThatData;
                    fileOutputPathMessage += outputThatData;
                    CmnClsCS.CmnClsMessageBox(this.Handle, fileOutputPathMessage, appTitle, CmnClsCS.MBType.MB_ICONINFORMATION);
                }

            } catch (SystemException) {
            }
        }

        /// <summary>
        /// Asks for a date range, then appends the lines of every EJ file in that range, by day and
        /// then by sequence, into one file written with languageEncoding.
        /// </summary>
        private void WriteOutPeriodButton_Click(object sender, EventArgs e) {
            try {
                SetPeriod2 setPeriod = new SetPeriod2();

                if (setPeriod.ShowDialog() != DialogResult.OK) {
                    return;
                }

                SaveFileDialog savefileDialog = new SaveFileDialog();

                savefileDialog.OverwritePrompt = true;
                savefileDialog.DefaultExt = "TXT";
                savefileDialog.Filter = Properties.Resources.FilterStringTXT;
                savefileDialog.FilterIndex = 1;

                savefileDialog.RestoreDirectory = true;

                //書出し対象のファイル名を取得
                string fileName = "";
                string filePrefix = "";
                string fileSuffix = "EJ";
                string outputFilePrefix = "";

                // The default name is the SD card and period prefixes, then EJ, the start date, an
                // underscore and the end date, e.g. prefixes + EJ240128_240302.
                outputFilePrefix = CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixSDCard);
                outputFilePrefix += CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixPeriod);

                DateTime dt = setPeriod.FromDateTime;
                DateTime dt1 = setPeriod.ToDateTime;

                string fromYear = dt.ToString("yy");
                string fromMonth = dt.ToString("MM");
                string fromDay = dt.ToString("dd");

                string toYear = dt1.ToString("yy");
                string toMonth = dt1.ToString("MM");
                string toDay = dt1.ToString("dd");

                string fileSFormat = fromYear + fromMonth + fromDay;
                string fileEFormat = toYear + toMonth + toDay;

                filePrefix = outputFilePrefix;

                fileName += filePrefix;
                fileName += fileSuffix;
                fileName += fileSFormat;
                fileName += "_";
                fileName += fileEFormat;

                savefileDialog.FileName = fileName;

                //ダイアログを表示し、戻り値が[OK]の場合それを表示します
                if (savefileDialog.ShowDialog(this) == DialogResult.OK) {
                    Cursor myCursor = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    // ファイルを作る
                    using (StreamWriter writer = new StreamWriter(savefileDialog.FileName, false, languageEncoding)) {

                        // Months are counted as yy*12+MM so the difference gives the number of
                        // month boundaries crossed: 24/01 gives 289 and 24/03 gives 291, a span of
                        // 2.
                        int fInt = int.Parse(fromYear) * 12 + int.Parse(fromMonth);
                        int tInt = int.Parse(toYear) * 12 + int.Parse(toMonth);
                        int monthSpan = tInt - fInt;
                        int fDay = int.Parse(fromDay);
                        int tDay = int.Parse(toDay);

                        // 月をまたがない場合
                        if (monthSpan <= 0) {

                            // 指定範囲の各日について、本当にあったら出力する
                            for (int i = fDay; i <= tDay; i++) {
                                string outputDate = string.Format("{0:D2}", i);
                                OutputDataCombineEJDateMonth(writer, fromYear, fromMonth, outputDate);
                            }

                            // 月またぎの場合
                        } else {

                            // ① 最初の月の残りを出力する
                            //  （fromDayからその月の最大日までを出力）
                            for (int i = fDay; i <= 31; i++) {
                                string outputDate = string.Format("{0:D2}", i);
                                OutputDataCombineEJDateMonth(writer, fromYear, fromMonth, outputDate);
                            }

                            // ② 間の月はあるだけ出力する
                            // Y0M0/D から Y1(TY)M1(TM-1)/31 まで出力する
                            if (monthSpan >= 2) {
                                int y0 = int.Parse(fromYear);
                                int m0 = int.Parse(fromMonth) + 1;
                                // Moving past December starts January of the next year, e.g. from
                                // 24/12 the first middle month is 25/01.
                                if (m0 > 12) {
                                y0++;
                                m0 = 1;                                    
                                }

                                int y1 = int.Parse(toYear);
                                int m1 = int.Parse(toMonth) - 1;
                                int maxExeYearMonth = y1 * 100 + m1;

                                // When the end month is January, the last middle month is December
                                // of the year before.
                                if (m1 < 1) {
                                    maxExeYearMonth = (y1 - 1) * 100 + 12;
                                }

                                // Year and month are packed as yy*100+MM. When j passes 12 in its
                                // month part, e.g. 2413, it jumps to 2501, so a range from 24/11
                                // to 25/02 outputs 2412 and then 2501 before stopping.
                                for (int j = (y0 * 100 + m0); j <= maxExeYearMonth; j++) {
                                    int ty = j / 100;
                                    int tm = j % 100;

                                    if (tm > 12) {
                                        ty += 1;
                                        tm = 1;
                                        j = ty * 100 + tm;
                                    }
                                    string outputYear = ty.ToString("D2");
                                    string outputMonth = string.Format("{0:D2}", tm);
                                    string outputDate = "";
                                    OutputDataCombineEJDateMonth(writer, outputYear, outputMonth, outputDate);
                                }
                            }

                            // ③ 最後の月の残りを出力する
                            //  （toYearMonthの月の１日からtoDayの日までを出力）
                            if (monthSpan >= 1) {
                                int max = int.Parse(toDay);
                                for (int d = 1; d <= max; d++) {
                                    string outputDate = string.Format("{0:D2}", d);
                                    OutputDataCombineEJDateMonth(writer, toYear, toMonth, outputDate);
                                }
                            }
                        }
                    }

                    Cursor.Current = myCursor;

                    FileInfo fileInfo = new FileInfo(savefileDialog.FileName);
                    // An empty output file means no EJ file matched any day in the range, so it is
                    // deleted after the warning.
                    if (fileInfo.Length <= 0) {

                        string appTitle = Properties.Resources.ApplicationTitle;
                        string fileOutputPathMessage = Properties.Resources.NoExistDataDel;
                        CmnClsCS.CmnClsMessageBox(this.Handle, fileOutputPathMessage, appTitle, CmnClsCS.MBType.MB_ICONEXCLAMATION);
                        fileInfo.Delete();

                    } else {

                        if (!string.IsNullOrEmpty(savefileDialog.FileName)) {
                            string appTitle = Properties.Resources.ApplicationTitle;
                            string fileOutputPathMessage = savefileDialog.FileName;
                            fileOutputPathMessage += "\r\n";
                            string outputThatData = Properties.Resources.OutputThatData;
                            fileOutputPathMessage += outputThatData;
                            CmnClsCS.CmnClsMessageBox(this.Handle, fileOutputPathMessage, appTitle, CmnClsCS.MBType.MB_ICONINFORMATION);
                        }

                    }
                }

            } catch (SystemException) {
            }
        }

        /// <summary>
        /// 複数の日付のデータを結合した文字列をファイルの最後に出力する
        /// </summary>
        /// <param name="textWriter">書出し先ストリーム</param>
        /// <param name="yearText">Ｙ</param>
        /// <param name="monthText">Ｍ</param>
        /// <param name="dateText">Ｄ</param>
        private void OutputDataCombineEJDateMonth(StreamWriter textWriter, string yearText, string monthText, string dateText) {
            StringBuilder tempPath = new StringBuilder(CV17MFCCS.MAX_PATH);
            CV17MFCCS.GetXZReportPath(tempPath, CV17MFCCS.MAX_PATH);
            string dirPath = tempPath.ToString();
            string filePath = dirPath + "\\";

            if (Directory.Exists(filePath) == false) {
                return;
            }
            // ファイルコピー処理
            string fileName = "EJ";
            string ym = yearText + monthText + dateText;

            //指定した日のEJを取得
            string[] paths;
            // No underscore is in this pattern, so for one day EJ240105*.TXT matches each sequence
            // of that day.
            paths = Directory.GetFiles(filePath, fileName + ym + "*.TXT");
            ZFileCompare comp = new ZFileCompare();
            //配列をソートしないと順番になっていない
            Array.Sort(paths, comp);
            foreach (var path in paths) {
                using (FileStream fs = new FileStream(path,
                            FileMode.Open,
                            FileAccess.Read, FileShare.ReadWrite)) {
                    using (StreamReader sr
                            = new StreamReader(fs, languageEncoding)) {
                        // Copying through ReadLine and WriteLine ends each copied line with the
                        // writer's line break, including the last line of each file.
                        while (sr.Peek() >= 0) {
                            string datarow = sr.ReadLine();
                            // 1行ずつファイルに書き込む
                            textWriter.WriteLine(datarow);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each time the control becomes visible it returns to today: the bolding is redone for the
        /// current month, the calendar selection is moved, and the list is reloaded.
        /// </summary>
        private void ViewEJControl_VisibleChanged(object sender, EventArgs e) {
            try {
                if (this.Visible == false) {
                    return;
                }
                DateTime dt = System.DateTime.Today;
                yearText = dt.ToString("yy");
                monthText = dt.ToString("MM");
                dateText = dt.ToString("dd");
                DateTime selectedDateTime = System.DateTime.Today;
                EJMonthCalendar_UpdateBoldedDates(selectedDateTime);
                EJMonthCalendar.SelectionStart = System.DateTime.Today;
                // Called directly so the list is reloaded even when the selection was already
                // today.
                ResetDateData();
            } catch (SystemException) {
            }
        }

        /// <summary>
        /// Bolding is recomputed only when the selected date falls in a different year or month
        /// than the one cached in selectedMonth, so clicks within the month skip the directory
        /// scan.
        /// </summary>
        private void EJMonthCalendar_MouseUp(object sender, MouseEventArgs e) {
            DateTime selectedDateTime = EJMonthCalendar.SelectionStart;
            if (selectedMonth.Year != selectedDateTime.Year || selectedMonth.Month !=  selectedDateTime.Month) {
                EJMonthCalendar_UpdateBoldedDates(selectedDateTime);
            }
        }

        /// <summary>
        /// EJMonthCalendarのBoldedDatesを更新する
        /// </summary>
        private void EJMonthCalendar_UpdateBoldedDates(DateTime selectedDateTime)
        {
            // Cached first so EJMonthCalendar_MouseUp can compare later selections against this
            // month, even if the directory is missing.
            selectedMonth = selectedDateTime;

            //古い情報がのこらないように全部削除
            EJMonthCalendar.RemoveAllBoldedDates();

            //パスを作る
            StringBuilder tempPath = new StringBuilder(CV17MFCCS.MAX_PATH);
            CV17MFCCS.GetXZReportPath(tempPath, CV17MFCCS.MAX_PATH);
            string dirPath = tempPath.ToString();

            if (Directory.Exists(dirPath) == false)
            {
                return;
            }

            string displayYear = selectedDateTime.Year.ToString();
            string displayMonth = string.Format("{0:D2}", selectedMonth.Month);

            // 西暦下2ケタに調整する
            displayYear = displayYear.Substring(2);
            displayMonth = int.Parse(displayMonth).ToString("D2");

            // フォルダ内のファイルを走査して太字にすべき日を取得する
            string stHeader = "EJ";
            // For January 2024 the pattern is EJ2401*.TXT, covering every day and sequence of that
            // month.
            string searchPath = stHeader + displayYear + displayMonth + "*.TXT";
            string[] paths = Directory.GetFiles(dirPath, searchPath);
            if (paths.Length <= 0)
            {
                return;
            }

            foreach (var path in paths)
            {
                string fileName = Path.GetFileName(path);
                // The date is read from fixed positions after EJ: EJ240105_0003.TXT gives year
                // 2024, month 01, day 05. The century 20 is prepended.
                string currentYear = "20" + fileName.Substring(2, 2);
                string currentMonth = fileName.Substring(4, 2);
                string currentDay = fileName.Substring(6, 2);
                // Several files on the same day add the same date more than once.
                EJMonthCalendar.AddBoldedDate(new DateTime(int.Parse(currentYear), int.Parse(currentMonth), int.Parse(currentDay)));
            }

            // Redraws the calendar with the new bolded set.
            EJMonthCalendar.UpdateBoldedDates();
        }

        /// <summary>
        /// Orders EJ paths that share a year and month by reading the name from its end: first the
        /// two-digit day, then the four-character sequence, both compared as strings.
        /// </summary>
        public class ZFileCompare : System.Collections.IComparer
        {

            /// <summary>
            /// Overload used by the object comparer below, because the pieces it extracts are
            /// strings.
            /// </summary>
            public int Compare(string x, string y)
            {
                return string.Compare(x, y);
            }

            /// <summary>
            /// Positions count back from the end of the path. In EJ240105_0003.TXT, Length-11 gives
            /// 05, the day, and Length-8 gives 0003, the sequence. Year and month are not compared,
            /// so paths should share them.
            /// </summary>
            public int Compare(object x, object y)
            {
                // 左から順番に比較する方法
                string sx = (string)x;
                string sy = (string)y;
                // 順番を取り出す
                int sequenceStartPosition = 8;
                int sequenceSliceLength = 4;
                int dateStartPosition = 11;
                int dateSliceLength = 2;

                string sstr = sx.Substring(sx.Length - dateStartPosition, dateSliceLength);
                string sstr2 = sy.Substring(sy.Length - dateStartPosition, dateSliceLength);
                if (sstr != sstr2)
                {
                    // Different days decide the order without looking at the sequence.
                    return Compare(sstr, sstr2);
                }

                // 順番をstringのままで比較する
                string item = sx.Substring(sx.Length - sequenceStartPosition, sequenceSliceLength);
                string item2 = sy.Substring(sy.Length - sequenceStartPosition, sequenceSliceLength);
                // Fixed-width four-character sequences sort correctly as strings, e.g. 0002 before
                // 0010.
                return Compare(item, item2);
            }
        }

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer's component container only on an explicit Dispose, not during
            // finalization.
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード 
        //注意: 以下のプロシージャはコンポーネント デザイナで必要です。
        //コンポーネント デザイナを使って変更できます。
        //コード エディタを使って変更しないでください。
        private void InitializeComponent() {
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.sequenceComboBox = new System.Windows.Forms.ComboBox();
            this.textBoxEJData = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.EJMonthCalendar = new System.Windows.Forms.MonthCalendar();
            this.writeOutPeriodButton = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
            this.writeOutButton = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
            this.importSDCardButton = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
            this.ejViewerTabControl = new System.Windows.Forms.TabControl();
            this.tabPage1.SuspendLayout();
            this.ejViewerTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.sequenceComboBox);
            this.tabPage1.Controls.Add(this.textBoxEJData);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(535, 606);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "電子ジャーナル";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(29, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 23);
            this.label1.TabIndex = 9;
            this.label1.Text = "同一日内に取り込んだ順番";
            // 
            // sequenceComboBox
            // 
            this.sequenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sequenceComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sequenceComboBox.FormattingEnabled = true;
            this.sequenceComboBox.Location = new System.Drawing.Point(217, 11);
            this.sequenceComboBox.Name = "sequenceComboBox";
            this.sequenceComboBox.Size = new System.Drawing.Size(136, 23);
            this.sequenceComboBox.TabIndex = 8;
            this.sequenceComboBox.SelectedValueChanged += new System.EventHandler(this.SequenceComboBox_SelectedValueChanged);
            // 
            // textBoxEJData
            // 
            this.textBoxEJData.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxEJData.Location = new System.Drawing.Point(31, 39);
            this.textBoxEJData.Multiline = true;
            this.textBoxEJData.Name = "textBoxEJData";
            this.textBoxEJData.ReadOnly = true;
            this.textBoxEJData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxEJData.Size = new System.Drawing.Size(289, 548);
            this.textBoxEJData.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.Location = new System.Drawing.Point(556, 364);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(222, 89);
            this.label2.TabIndex = 9;
            this.label2.Text = "同一日のデータを複数取込むと、取込んだ順番に結合して書出します。";
            // 
            // EJMonthCalendar
            // 
            this.EJMonthCalendar.Location = new System.Drawing.Point(555, 22);
            this.EJMonthCalendar.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.EJMonthCalendar.MaxSelectionCount = 1;
            this.EJMonthCalendar.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
            this.EJMonthCalendar.Name = "EJMonthCalendar";
            this.EJMonthCalendar.TabIndex = 4;
            this.EJMonthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.DateChangedEJMonthCalendar);
            this.EJMonthCalendar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EJMonthCalendar_MouseUp);
            // 
            // writeOutPeriodButton
            // 
            this.writeOutPeriodButton.ActiveOn = false;
            this.writeOutPeriodButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(191)))));
            this.writeOutPeriodButton.BoldFont = true;
            this.writeOutPeriodButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.writeOutPeriodButton.Location = new System.Drawing.Point(555, 319);
            this.writeOutPeriodButton.Name = "writeOutPeriodButton";
            this.writeOutPeriodButton.Size = new System.Drawing.Size(220, 31);
            this.writeOutPeriodButton.TabIndex = 6;
            this.writeOutPeriodButton.Text = "期間を指定して書出す";
            this.writeOutPeriodButton.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.Center;
            this.writeOutPeriodButton.UseVisualStyleBackColor = false;
            this.writeOutPeriodButton.Click += new System.EventHandler(this.WriteOutPeriodButton_Click);
            // 
            // writeOutButton
            // 
            this.writeOutButton.ActiveOn = false;
            this.writeOutButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(191)))));
            this.writeOutButton.BoldFont = true;
            this.writeOutButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.writeOutButton.Location = new System.Drawing.Point(555, 284);
            this.writeOutButton.Name = "writeOutButton";
            this.writeOutButton.Size = new System.Drawing.Size(220, 31);
            this.writeOutButton.TabIndex = 5;
            this.writeOutButton.Text = "このデータを書出す";
            this.writeOutButton.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.Center;
            this.writeOutButton.UseVisualStyleBackColor = false;
            this.writeOutButton.Click += new System.EventHandler(this.WriteOutButton_Click);
            // 
            // importSDCardButton
            // 
            this.importSDCardButton.ActiveOn = false;
            this.importSDCardButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(191)))));
            this.importSDCardButton.BoldFont = true;
            this.importSDCardButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.importSDCardButton.Location = new System.Drawing.Point(555, 230);
            this.importSDCardButton.Name = "importSDCardButton";
            this.importSDCardButton.Size = new System.Drawing.Size(220, 31);
            this.importSDCardButton.TabIndex = 3;
            this.importSDCardButton.Text = "SDカードからデータを取込む";
            this.importSDCardButton.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.Center;
            this.importSDCardButton.UseVisualStyleBackColor = false;
            this.importSDCardButton.Click += new System.EventHandler(this.ImportSDCardButton_Click);
            // 
            // ejViewerTabControl
            // 
            this.ejViewerTabControl.Controls.Add(this.tabPage1);
            this.ejViewerTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.ejViewerTabControl.Font = new System.Drawing.Font("MS UI Gothic", 11F);
            this.ejViewerTabControl.Location = new System.Drawing.Point(0, 0);
            this.ejViewerTabControl.Name = "ejViewerTabControl";
            this.ejViewerTabControl.SelectedIndex = 0;
            this.ejViewerTabControl.Size = new System.Drawing.Size(543, 635);
            this.ejViewerTabControl.TabIndex = 0;
            this.ejViewerTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.EjViewerTabControl_DrawItem);
            // 
            // ViewEJControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ejViewerTabControl);
            this.Controls.Add(this.EJMonthCalendar);
            this.Controls.Add(this.importSDCardButton);
            this.Controls.Add(this.writeOutPeriodButton);
            this.Controls.Add(this.writeOutButton);
            this.Name = "ViewEJControl";
            this.Size = new System.Drawing.Size(778, 635);
            this.Load += new System.EventHandler(this.ViewEJControl_Load);
            this.VisibleChanged += new System.EventHandler(this.ViewEJControl_VisibleChanged);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ejViewerTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        // ****************************
        // ここまでイベントハンドラーメソッド
        // ****************************
    }
}
