/*
 * Loads report CSV files kept under a report folder in year and month subfolders, shows them in
 * seven tabbed grids (one per report type) and writes them back out as CSV. A day chosen on the
 * calendar, or a month chosen in the combo box when MonthFlag is set, drives DisplayDataDateMonth.
 * For each report type it finds the files whose names start with that type's prefix and the day,
 * sorts them with ZFileCompare and merges them through ReadReportDataAll into a DataTable kept in
 * the per-type fields. The first file builds the columns, and each later file is summed into the
 * table row by row, matched on the first column. The export buttons write one of three things: the
 * shown table, a day range merged the same way, or the raw files of a range joined end to end.
 * ResetAllDisplayData has to run before a fresh read, because the stored tables and header lists
 * decide whether a read starts a new table.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;
using DORDARIO.ECR.CsECRCV17.Controls;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// ViewReportControl の概要の説明です。
	/// </summary>
	public class ViewReportControl : System.Windows.Forms.UserControl
	{
		#region 変数宣言
		/// <summary>
		/// Every report CSV this control reads, merges or writes goes through this one encoding, so
		/// merged and exported files share the encoding of the source files.
		/// </summary>
		private System.Text.Encoding languageEncoding = System.Text.Encoding.GetEncoding("Shift_JIS");

		/* 表示データ用バッファ */
		private string yearDisplayText = "";
		/// <summary>
		/// Year, two-digit month and two-digit day of the data last passed to DisplayDataDateMonth.
		/// WriteOutputDataFile builds the default file name and the date header line from them, and
		/// it treats an empty day text as month data.
		/// </summary>
		private string monthDisplayText = "";
		private string dateDisplayText = "";

		/* 日付文字列取得 */
		private DateTime selectedDate = DateTime.Today;	   //==== 年月日

		/* 年月文字列取得 */
		private ArrayList yearArrayList = new ArrayList();
		/// <summary>
		/// Parallel to the combo box entries built in ViewReportControl_Load. Combo index i gives
		/// the year in yearArrayList[i] and the month in monthArrayList[i].
		/// </summary>
		private ArrayList monthArrayList = new ArrayList();

		/* 帳票データバッファ */
		private DataTable dataTblDetail;			//==== データテーブル

		/// <summary>
		/// Merged table of each report type as last shown. It is null after ResetAllDisplayData,
		/// and WriteOutButton_Click takes a null here as "no data to write".
		/// </summary>
		private DataTable dataTblFunc;				//==== データテーブル
		private DataTable dataTblDept;				//==== データテーブル
		private DataTable dataTblPLU;				//==== データテーブル
		private DataTable dataTblGroup;				//==== データテーブル
		private DataTable dataTblClerk;				//==== データテーブル
		private DataTable dataTblHourly;			//==== データテーブル

		/* ファイルヘッダーデータ */
		private ArrayList arrListHeaderDetail;		//==== カラムヘッダー名
		/// <summary>
		/// Column names from the column header row of the first file read for each type, kept
		/// untrimmed and in file order. WriteOutputDataFile writes them back as the quoted header
		/// row.
		/// </summary>
		private ArrayList arrListHeaderFunc;		//==== カラムヘッダー名
		private ArrayList arrListHeaderDept;		//==== カラムヘッダー名
		private ArrayList arrListHeaderPLU;			//==== カラムヘッダー名
		private ArrayList arrListHeaderGroup;		//==== カラムヘッダー名
		private ArrayList arrListHeaderClerk;		//==== カラムヘッダー名
		private ArrayList arrListHeaderHourly;		//==== カラムヘッダー名

		/// <summary>
		/// The first three raw lines of the file that set them (the first file, or the last of a
		/// merged sequence). They are copied verbatim near the top of an exported file.
		/// </summary>
		private ArrayList arrFileHeaderDetail;		//==== テキスト読込み時のヘッダー
		private ArrayList arrFileHeaderFunc;		//==== テキスト読込み時のヘッダー
		private ArrayList arrFileHeaderDept;		//==== テキスト読込み時のヘッダー
		private ArrayList arrFileHeaderPLU;			//==== テキスト読込み時のヘッダー
		private ArrayList arrFileHeaderGroup;		//==== テキスト読込み時のヘッダー
		private ArrayList arrFileHeaderClerk;		//==== テキスト読込み時のヘッダー
		private ArrayList arrFileHeaderHourly;		//==== テキスト読込み時のヘッダー

		/// <summary>
		/// Stays true until ViewReportControl_Load finishes. The calendar and combo handlers return
		/// at once while it is set, so filling the combo during load does not start file reads.
		/// </summary>
		private bool onLoaded = true;				//==== 画面表示後

		/* 年・月表示モード */
		private bool monthFlag = false;
		/// <summary>
		/// Month shown in month mode. The constructor sets it from today, the combo handler and the
		/// import handler update it, and VisibleChanged redisplays it.
		/// </summary>
		private int selectedYYYY;				//==== 選択年
		private int selectedMM;					//==== 選択月
		/// <summary>
		/// Combo index found at load for the current month. VisibleChanged reapplies it each time
		/// month mode is shown.
		/// </summary>
		private int currentComboBoxIndex;		//==== 年月コンボボックス

		#endregion

		#region フォーム項目定義

		/// <summary>
		/// Month whose bold days the calendar currently shows. The MouseUp handler compares against
		/// it so bold days are rebuilt only when the visible month changes.
		/// </summary>
		private DateTime selectedMonth = new DateTime();	//==== 年月

		/* 帳票タイプ番号 */
		private enum ReportDataTypeNo : int
		{
			/// <summary>
			/// The values run 0 to 6 in the same order the tab pages are added to
			/// reportViewerTabControl. Casting the tab control's SelectedIndex therefore yields the
			/// report type of the visible tab.
			/// </summary>
			Detail = 0,
			Func,
			Dept,
			PLU,
			Group,
			Clerk,
			Hourly
		};

		#endregion

		#region フォーム設計者で管理されているデータ

		/// <summary>
		/// Holds one page per report type. Its SelectedIndex chooses which type the export buttons
		/// write.
		/// </summary>
		private System.Windows.Forms.TabControl reportViewerTabControl;
		private System.Windows.Forms.TabPage DetailPage;
		private System.Windows.Forms.TabPage DeptPage;
		private System.Windows.Forms.TabPage PLUPage;
		private System.Windows.Forms.TabPage ClerkPage;
		private System.Windows.Forms.TabPage HourlyPage;
		private System.Windows.Forms.TabPage GroupPage;
		private System.Windows.Forms.DataGridView dataGridViewDetail;
		private System.Windows.Forms.DataGridView dataGridViewFunc;
		private System.Windows.Forms.DataGridView dataGridViewDept;
		private System.Windows.Forms.DataGridView dataGridViewPLU;
		private System.Windows.Forms.DataGridView dataGridViewGroup;
		private System.Windows.Forms.DataGridView dataGridViewClerk;
		private System.Windows.Forms.DataGridView dataGridViewHourly;
		/// <summary>
		/// Shown only in daily mode. MaxSelectionCount is 1, so a selection is always a single day.
		/// </summary>
		private System.Windows.Forms.MonthCalendar reportMonthCalendar;
		private DORDARIO.ECR.CsECRCV17.Controls.ColorButton writeOutPeriodButton;
		private DORDARIO.ECR.CsECRCV17.Controls.ColorButton writeOutButton;
		private DORDARIO.ECR.CsECRCV17.Controls.ColorButton importSDCardButton;
		private DORDARIO.ECR.CsECRCV17.Controls.ColorButton buttonRenkeiHanjoKaikei;

        private System.Windows.Forms.TabPage FuncPage;
        private System.Windows.Forms.ComboBox reportMonthComboBox;
        private System.Windows.Forms.GroupBox reportMonthGroupBox;

        private Label label2;
        private Label label1;

        #endregion

        /// <summary>
        /// Chooses month mode (combo box, whole-month files) or daily mode (calendar, single-day
        /// files). It is only read when the control becomes visible or data is reloaded, so set it
        /// before showing the control.
        /// </summary>
        public bool MonthFlag { get => monthFlag; set => monthFlag = value; }

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public ViewReportControl()
		{
			/// <summary>
			/// Windows フォーム デザイナ サポートに必要です。
			/// </summary>
			InitializeComponent();

			/* 年・月表示を初期化 */
			selectedYYYY = int.Parse(selectedDate.ToString("yyyy"));
			// Month mode starts on the current year and month until the combo box or an import
			// changes them.
			selectedMM = int.Parse(selectedDate.ToString("MM"));

		}

		/// <summary>
		/// Returns the parent control's window handle, or this control's own handle when there is
		/// no parent. ImportSDCardButton_Click passes it to CV17MFCCS.ImportSDCardData.
		/// </summary>
		private IntPtr GetParentWindowHandle()
		{
			IntPtr handle = this.Handle;
			Control parent = this.Parent;
			if (null != parent)
			{
				handle = parent.Handle;
			}
			return handle;
		}

		/// <summary>
		/// コンボボックスの初期化
		/// </summary>
		private void ViewReportControl_Load(object sender, System.EventArgs e)
		{
			//　日付コンポーネントを使って、年度月度を正しく取得する
			DateTime	dt				= DateTime.Today;
			// Today's year-month text in the current culture's "Y" pattern. The same pattern is
			// applied to every generated entry below, so comparing the texts finds today's index.
			String		dispYYYYMM		= dt.ToString("Y");		//==== Japanese
			ArrayList	displayArrayList= new ArrayList();		//==== 年月文字列
			int			selectIndex		= 0;					//==== コンボボックスインデックス
			int			idx = 0;

			// Builds 100 years of 12 months, 1200 entries in all. The entry for year yyyy and
			// month mm sits at index (yyyy - 2000) * 12 + (mm - 1) in all three lists.
			for (int yyyy=2000; yyyy<2100; yyyy++)
			{
				for (int mm=1;mm<13; mm++)
				{
					//　年月
					yearArrayList.Add(yyyy);
					monthArrayList.Add(mm);

					//　表示用
					DateTime calcDateTime = new DateTime(yyyy, mm, 1);
					String dispText = calcDateTime.ToString("Y");
					displayArrayList.Add(dispText);		//==== Japanese

					// The match is by formatted text, not by number. If today falls outside the
					// generated years, no entry matches and index 0 stays selected.
					if (dispText == dispYYYYMM)
					{
						selectIndex = idx;
					}

					idx++;

				}
			}

			// Assigning DataSource and SelectedIndex raises SelectedIndexChanged. The handler
			// ignores it because onLoaded is still true at this point.
			reportMonthComboBox.DataSource = displayArrayList;
			reportMonthComboBox.SelectedIndex = selectIndex;
			currentComboBoxIndex = selectIndex;

			//==== 画面表示後
			onLoaded = false;
		}

        /// <summary>
		/// SDカードからデータを読み込む
		/// </summary>
		private void ImportSDCardButton_Click(object sender, System.EventArgs e)
		{
			// Clears the stored tables, runs the card import, then redisplays the current day or
			// month so any newly imported files are merged in.
			try
			{
				/* 読込み結果をクリアする */
				ResetAllDisplayData();

				/* カード取込 */
				CV17MFCCS.ImportSDCardData(GetParentWindowHandle());

				/* 再表示 */
				if (monthFlag)
				{
					// In month mode the year and month come from the parallel lists at the combo
					// index. The day text is empty, so every file of the month is read.
					int idx = reportMonthComboBox.SelectedIndex;
					int yyyy = (int)(yearArrayList[idx]);
					int mm = (int)(monthArrayList[idx]);
					selectedYYYY = yyyy;
					selectedMM = mm;
					string year = yyyy.ToString();
					string month = string.Format("{0:D2}", mm);
					DisplayDataDateMonth(year, month, "",true);
				}
				else
				{
					// In daily mode the calendar's selected day is reloaded, with the day text in
					// two-digit form.
					selectedDate = reportMonthCalendar.SelectionStart;
					string year = selectedDate.ToString("yyyy");
					string month = selectedDate.ToString("MM");
					string date = selectedDate.ToString("dd");
					DisplayDataDateMonth(year, month, date,true);
				}

				/* 年月表示更新 */
				DateTime temp = reportMonthCalendar.SelectionStart;
				// Imported files may add days to the shown month, so its bold days are rebuilt.
				reportMonthCalendar_UpdateBoldedDates( temp );

			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

        /// <summary>
		/// 表示中のデータを書出す
		/// </summary>
		private void WriteOutButton_Click(object sender, System.EventArgs e)
		{
			// Writes the table behind the visible tab as a CSV under a name built from the shown
			// day or month.
			try
			{
				DataTable outputDataTable = null;
				DataGridView refDataGridView = null;
				ArrayList refArrayListHeader = null;
				ArrayList refArrayFileHeader = null;

				/* 画面の場所で書出すデータが違う?? */
				ReportDataTypeNo dataTypeNo = (ReportDataTypeNo)(this.reportViewerTabControl.SelectedIndex);
				// Returns references to the stored fields, not copies. The table is null when that
				// type has not been shown since the last ResetAllDisplayData.
				GetPagePgmDataTable(dataTypeNo, ref outputDataTable, ref refDataGridView, ref refArrayListHeader, ref refArrayFileHeader);
				if (null == outputDataTable)
				{
					string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
					string reptmsg = Properties.Resources.ResourceManager.GetString("NoExistData");
					CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONEXCLAMATION);
					return;
				}
				Cursor currentCursor = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				/* ファイル出力 */
				string pagePgmString = GetPagePgmPrefixString(dataTypeNo);
				// The empty from and to texts make WriteOutputDataFile name the file and write its
				// header from the shown day or month. An empty return means the save dialog was
				// cancelled, so no message appears.
				string outputFileName = WriteOutputDataFile(pagePgmString, ref outputDataTable, ref refArrayListHeader, ref refArrayFileHeader, "", "");
				if (!String.IsNullOrEmpty(outputFileName))
				{
					string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
					string reptmsg = outputFileName;
					reptmsg += "\r\n";
					string msg2 = Properties.Resources.ResourceManager.GetString("OutputThatData");
					reptmsg += msg2;
					CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONINFORMATION);
				}

			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

		/* 年月日 */
		private string DateTimeToString1(string yearText, string monthText, string dateText)
		{
			// Joins the parts with hyphens into year-month-day form. When the day text is empty,
			// the result is year-month only.
			string retText = "";
			if (!string.IsNullOrEmpty(dateText))
			{
				retText = yearText + "-" + monthText + "-" + dateText;
			}
			else
			{
				retText = yearText + "-" + monthText;
			}
			return retText;
		}

		/* 年月日 */
		private string DateTimeToString2(string yearMonthDateText)
		{
			string retText = "";

			// Expects an eight-character yyyyMMdd text. A shorter text makes Substring throw
			// ArgumentOutOfRangeException.
			string yearText = yearMonthDateText.Substring(0, 4);
			string monthText = yearMonthDateText.Substring(4, 2);
			string dateText = yearMonthDateText.Substring(6, 2);

			retText = DateTimeToString1(yearText, monthText, dateText);

			return retText;
		}

		/// <summary>
		/// 表示中のデータを指定した期間分を書出す
		/// </summary>
		private void WriteOutPeriodButton_Click(object sender, System.EventArgs e)
		{
			// The period dialog supplies the from and to dates and picks between summing the range
			// and joining its raw files. Cancelling it ends the handler without writing anything.
			SetPeriod1 myPeriodForm = new SetPeriod1();
			if (DialogResult.OK != myPeriodForm.ShowDialog())
			{
				return;
			}
			
			// SubSalesOutput selects the summed table. Otherwise each matching file is copied
			// whole into one output file.
			if (myPeriodForm.SubSalesOutput)
			{
				WriteOutPeriodButton_ZSumDataClick( ref myPeriodForm );
			}
			else
			{
				WriteOutPeriodButton_ZCombineClick( ref myPeriodForm );
			}
		}

		/// <summary>
		/// 表示中のデータを指定した期間分を書出す
		/// ファイル結合で書出す
		///	Z.1.2.3.4追加
		/// </summary>
		private void WriteOutPeriodButton_ZCombineClick(ref SetPeriod1 setPeriod1)
		{
			// Joins every matching raw file of the visible report type over the chosen period into
			// a single CSV, in day order and within a day in ZFileCompare order.
			try
			{
				SaveFileDialog saveFileDlg = new SaveFileDialog();
				saveFileDlg.OverwritePrompt = true;
				saveFileDlg.DefaultExt = "CSV";
				saveFileDlg.Filter = Properties.Resources.ResourceManager.GetString("FilterStringCSV");
				saveFileDlg.FilterIndex = 1;
				saveFileDlg.RestoreDirectory = true;

				string fileName = "";
				string prefixText = "";
				ReportDataTypeNo dataTypeNo = (ReportDataTypeNo)(this.reportViewerTabControl.SelectedIndex);

				/* ファイル名生成  */
				string pagePgmString = GetPagePgmPrefixString(dataTypeNo);
				// The default name is the card prefix, the period prefix and the page prefix,
				// followed by from yyMMdd, "_" and to yyMMdd. Substring(2) drops the first two
				// digits of each year.
				prefixText = CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixSDCard);
				prefixText += CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixPeriod);

				DateTime fromDateTime = setPeriod1.FromDateTime;
				DateTime toDateTime = setPeriod1.ToDateTime;
				string fromYearText = fromDateTime.ToString("yyyy");
				string fromMonthText = fromDateTime.ToString("MM");
				string fromDateText = fromDateTime.ToString("dd");
				string toYearText = toDateTime.ToString("yyyy");
				string toMonthText = toDateTime.ToString("MM");
				string toDateText = toDateTime.ToString("dd");
				string fromDatestr = fromYearText + fromMonthText + fromDateText;
				string toDatestr = toYearText + toMonthText + toDateText;
				fileName = prefixText + pagePgmString;
				fileName += fromDatestr.Substring(2);
				fileName += "_";
				fileName += toDatestr.Substring(2);
				/* SaveFileDialogを作成 */
				saveFileDlg.FileName = fileName;
				if (DialogResult.OK != saveFileDlg.ShowDialog(this))
				{
					return;
				}

				Cursor currentCursor = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				using (StreamWriter sw = new StreamWriter(saveFileDlg.FileName, false, languageEncoding))
				{
					// Months are counted as year * 12 + month so a span can cross years. For
					// example, from month 11 of year Y to month 2 of year Y+1 gives ((Y+1)*12 + 2)
					// - (Y*12 + 11) = 3.
					int calcFrom = Int32.Parse(fromYearText) * 12 + Int32.Parse(fromMonthText);
					int calcTo = Int32.Parse(toYearText) * 12 + Int32.Parse(toMonthText);
					int monthSpan = calcTo - calcFrom;
					int startDate = Int32.Parse(fromDateText);
					int endDate = Int32.Parse(toDateText);

					// A span of zero or less means both dates fall in one month, so only the days
					// from the start day to the end day are copied.
					if (monthSpan <= 0)
					{
						/* 同一月内のデータ */
						for (int dateNo = startDate; dateNo <= endDate; dateNo++)
						{
							string dateText = string.Format("{0:D2}", dateNo);
							OutputDataCombineDateMonth(dataTypeNo, sw, fromYearText, fromMonthText, dateText);
						}
					}
					else
					{
						/* 月跨り */
						/* １ヶ月目のデータ */
						for (int dateNo = startDate; dateNo <= 31; dateNo++)
						{
							// The first month runs to day 31 whatever its length. Day texts that a
							// month lacks match no file, so they add nothing.
							string dateText = string.Format("{0:D2}", dateNo);
							OutputDataCombineDateMonth(dataTypeNo, sw, fromYearText, fromMonthText, dateText);
						}

						/* 中間月のデータ */
						if (monthSpan >= 2)
						{
							// Middle months are encoded as year * 100 + month so a single integer
							// loop can step through them.
							int prevYear = Int32.Parse(fromYearText);
							int prevMonth = Int32.Parse(fromMonthText) + 1;
							if (prevMonth > 12)
							{
								prevYear += 1;
								prevMonth = 1;
							}
							int nextYear = Int32.Parse(toYearText);
							int nextMonth = Int32.Parse(toMonthText) - 1;

							int prev1 = prevYear * 100 + prevMonth;
							int after1 = nextYear * 100 + nextMonth;
							// When the end month is 1, the month before it is month 12 of the
							// previous year.
							if (nextMonth < 1)
							{
								after1 = (nextYear - 1) * 100 + 12;
							}
							// Steps the yyyymm number by one. From Y*100+12 the next value is
							// Y*100+13, which is rewritten to (Y+1)*100+1 and then processed. An
							// empty day text copies every file of that month.
							for (int i = prev1; i <= after1; i++)
							{
								int year = i / 100;
								int month = i % 100;

								if (month > 12)
								{
									year += 1;
									month = 1;
									i = year * 100 + month;
								}
								string calcYear = year.ToString();
								string calcMonth = string.Format("{0:D2}", month);
								string calcDate2 = "";
								OutputDataCombineDateMonth(dataTypeNo, sw, calcYear, calcMonth, calcDate2);

							}
						}

						/* 最終月のデータ */
						if (monthSpan >= 1)
						{
							// The last month is copied from day 1 to the end day.
							int endDay = Int32.Parse(toDateText);
							for (int dateNo = 1; dateNo <= endDay; dateNo++)
							{
								string dateText = string.Format("{0:D2}", dateNo);
								OutputDataCombineDateMonth(dataTypeNo, sw, toYearText, toMonthText, dateText);
							}
						}
					}
				}
				// Restores the cursor saved before writing began.
				Cursor.Current = currentCursor;

				/* 出力結果 */
				FileInfo file = new FileInfo(saveFileDlg.FileName);
				// A zero-length file means no source file matched anywhere in the range, so the
				// empty output is deleted after a warning.
				if (file.Length <= 0)
				{
					string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
					string reptmsg = Properties.Resources.ResourceManager.GetString("NoExistDataDel");
					CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONEXCLAMATION);
					file.Delete();
				}
				else if (!String.IsNullOrEmpty(saveFileDlg.FileName))
				{
					string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
					string reptmsg = saveFileDlg.FileName;
					reptmsg += "\r\n";
					string msg2 = Properties.Resources.ResourceManager.GetString("OutputThatData");
					reptmsg += msg2;
					CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONINFORMATION);
				}


			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

		/* ファイル結合で書出す */
		private void OutputDataCombineDateMonth(ReportDataTypeNo dataTypeNo, StreamWriter textWriter, string yearText, string monthText, string dateText)
		{
			// The report root comes from CV17MFCCS.GetXZReportPath, and each day's files sit under
			// root\year\month\.
			StringBuilder path = new StringBuilder(CV17MFCCS.MAX_PATH);
			CV17MFCCS.GetXZReportPath(path, CV17MFCCS.MAX_PATH);
			string strPath = path.ToString();

			/* チェックパスがフォルダなの? */
			string fullPath = strPath + "\\" + yearText + "\\" + monthText + "\\";
			// A month folder that does not exist contributes nothing to the output.
			if (!Directory.Exists(fullPath))
			{
				return;
			}

			string pagePgmString = GetPagePgmPrefixString(dataTypeNo);

			// The pattern is the page prefix plus the day text plus "*.CSV". With an empty day
			// text it matches every file of that type in the month.
			string[] dirs = Directory.GetFiles(fullPath, pagePgmString + dateText + "*.CSV");
			ZFileCompare zf = new ZFileCompare();
			Array.Sort(dirs, zf);
			foreach (string filePath in dirs)
			{
				using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader textReader = new StreamReader(fs, languageEncoding))
				{
					// Copies each line unchanged. The blank line written after each file keeps
					// consecutive files apart in the output.
					while (textReader.Peek() >= 0)
					{
						//文字列を読み込む
						string str = textReader.ReadLine();

						//ファイルに出力する
						textWriter.WriteLine(str);
					}
					textWriter.WriteLine("");
				}
			}
		}

		/// <summary>
		/// 表示中のデータを指定した期間分を書出す
		/// ファイルを足して書出す
		///	Z.1.2.3.4追加
		/// </summary>
		private void WriteOutPeriodButton_ZSumDataClick(ref SetPeriod1 setPeriod1)
		{
			// Sums the visible report type over the chosen period into one table, then writes it
			// through WriteOutputDataFile with period naming.
			try
			{
				Cursor currentCursor = System.Windows.Forms.Cursor.Current;
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				ReportDataTypeNo dataTypeNo = (ReportDataTypeNo)(this.reportViewerTabControl.SelectedIndex);
				DateTime fromDateTime = setPeriod1.FromDateTime;
				DateTime toDateTime = setPeriod1.ToDateTime;
				string fromYearText = fromDateTime.ToString("yyyy");
				string fromMonthText = fromDateTime.ToString("MM");
				string fromDateText = fromDateTime.ToString("dd");
				string toYearText = toDateTime.ToString("yyyy");
				string toMonthText = toDateTime.ToString("MM");
				string toDateText = toDateTime.ToString("dd");

				// These start null and are passed by ref through every GetDataCalculateDateMonth
				// call. The first file found builds the columns, and each later file is summed
				// into the same table.
				DataTable calDataTable = null;
				ArrayList calArrayListheader = null;
				ArrayList calArrayFileHeader = null;

				/* 日数の分のデータ計算 */
				int calcFrom = Int32.Parse(fromYearText) * 12 + Int32.Parse(fromMonthText);
				int calcTo = Int32.Parse(toYearText) * 12 + Int32.Parse(toMonthText);
				int monthSpan = calcTo - calcFrom;
				int startDate = Int32.Parse(fromDateText);
				int endDate = Int32.Parse(toDateText);

				if (monthSpan <= 0)
				{
					/* 同一月内のデータ */
					for (int dateNo = startDate; dateNo <= endDate; dateNo++)
					{
						string dateText = string.Format("{0:D2}", dateNo);
						GetDataCalculateDateMonth(dataTypeNo, ref calDataTable, ref calArrayListheader, ref calArrayFileHeader, fromYearText, fromMonthText, dateText);
					}
				}
				else
				{
					/* 月跨り */
					/* １ヶ月目のデータ */
					for (int dateNo = startDate; dateNo <= 31; dateNo++)
					{
						string dateText = string.Format("{0:D2}", dateNo);
						GetDataCalculateDateMonth(dataTypeNo, ref calDataTable, ref calArrayListheader, ref calArrayFileHeader, fromYearText, fromMonthText, dateText);
					}

					/* 中間月のデータ */
					if (monthSpan >= 2)
					{
						int prevYear = Int32.Parse(fromYearText);
						int prevMonth = Int32.Parse(fromMonthText) + 1;
						if (prevMonth > 12)
						{
							prevYear += 1;
							prevMonth = 1;
						}
						int nextYear = Int32.Parse(toYearText);
						int nextMonth = Int32.Parse(toMonthText) - 1;

						int prev1 = prevYear * 100 + prevMonth;
						int after1 = nextYear * 100 + nextMonth;
						if (nextMonth < 1)
						{
							after1 = (nextYear - 1) * 100 + 12;
						}
						for (int i = prev1; i <= after1; i++)
						{
							int year = i / 100;
							int month = i % 100;

							if (month > 12)
							{
								year += 1;
								month = 1;
								i = year * 100 + month;
							}
							string calcYear = year.ToString();
							string calcMonth = string.Format("{0:D2}", month);
							string calcDate2 = "";

							GetDataCalculateDateMonth(dataTypeNo, ref calDataTable, ref calArrayListheader, ref calArrayFileHeader, calcYear, calcMonth, calcDate2);
						}
					}

					/* 最終月のデータ */
					if (monthSpan >= 1)
					{
						int endDay = Int32.Parse(toDateText);
						for (int dateNo = 1; dateNo <= endDay; dateNo++)
						{
							string dateText = string.Format("{0:D2}", dateNo);
							GetDataCalculateDateMonth(dataTypeNo, ref calDataTable, ref calArrayListheader, ref calArrayFileHeader, toYearText, toMonthText, dateText);
						}
					}
				}

				/* 有無チェック */
				if (null == calDataTable)
				{
					// The table is still null only when no file matched on any day of the range.
					string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
					string reptmsg = Properties.Resources.ResourceManager.GetString("NoExistData");
					CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONEXCLAMATION);
					return;
				}

				/* ファイル出力 */
				string startDateText = fromYearText + fromMonthText + fromDateText;
				// Both dates are passed as yyyyMMdd texts. Their non-empty values switch
				// WriteOutputDataFile to the period file name and the start and end header lines.
				string endDateText = toYearText + toMonthText + toDateText;
				string sourcePagePgmString = GetPagePgmPrefixString(dataTypeNo);
				string outputFileName = WriteOutputDataFile(sourcePagePgmString, ref calDataTable, ref calArrayListheader, ref calArrayFileHeader, startDateText, endDateText);

				Cursor.Current = currentCursor;

				if (!String.IsNullOrEmpty(outputFileName))
				{
					string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
					string reptmsg = outputFileName;
					reptmsg += "\r\n";
					string msg2 = Properties.Resources.ResourceManager.GetString("OutputThatData");
					reptmsg += msg2;
					CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONINFORMATION);
				}

			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

		/* 画面データ出力処理 */
		private string WriteOutputDataFile(string pagePgmString, ref DataTable outputDataTable, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader, string fromDateTimeText, string toDateTimeText)
		{
			// Asks for a path, then writes the given table as CSV. The file holds a fixed header
			// line, a mode line, the saved file-header lines, date lines and a blank line,
			// followed by the column header row and the data rows. It returns the chosen path, or
			// "" when the dialog is cancelled.
			SaveFileDialog saveFileDlg = new SaveFileDialog();
			saveFileDlg.OverwritePrompt = true;
			saveFileDlg.DefaultExt = "CSV";
			saveFileDlg.Filter = "CSVファイル(*.CSV)|*.CSV";
			saveFileDlg.FilterIndex = 1;
			saveFileDlg.RestoreDirectory = true;
			
			string fileName = "";
			string prefixText = "";

			/* ファイル名生成 */
			if (!string.IsNullOrEmpty(fromDateTimeText))
			{
				/* 期間で出力する場合 */
				prefixText = CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixPeriod);
				// Period export: period prefix plus page prefix, then the from and to dates as
				// yyMMdd joined by "_".
				fileName = prefixText + pagePgmString;
				fileName += fromDateTimeText.Substring(2);
				fileName += "_";
				fileName += toDateTimeText.Substring(2);
			}
			else
			{
				// Day or month export: the name takes the last two digits of the shown year, then
				// the shown month text and day text.
				if(string.IsNullOrEmpty(dateDisplayText))
					prefixText = CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixDaily);

				fileName = prefixText + pagePgmString;
				fileName += yearDisplayText.Substring(2,2);
				fileName += monthDisplayText;
				fileName += dateDisplayText;
			}

			/* SaveFileDialogを作成 */
			saveFileDlg.FileName = fileName;
			// A cancelled dialog returns an empty name, which callers take as "nothing written".
			if (DialogResult.OK != saveFileDlg.ShowDialog(this))
			{
				return "";
			}

			int dataCount = outputDataTable.Rows.Count;
			int columnCount = outputDataTable.Columns.Count;
			// Any existing file at the chosen path is overwritten (append is false).
			StreamWriter sw = new StreamWriter(saveFileDlg.FileName, false, languageEncoding);
			if (null == sw)
			{
				return "";
			}

			string tempFilename = saveFileDlg.FileName;
			// The first line is always the fixed FileHeaderOutputPC resource. Each branch below
			// then writes one mode line and prepares the date lines.
			string strLine = Properties.Resources.ResourceManager.GetString("FileHeaderOutputPC");
			sw.WriteLine(strLine);

			string outputDateHeaderText = "";
			string scopeText = "";
			if (!string.IsNullOrEmpty(fromDateTimeText))
			{
				prefixText = CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixPeriod);
				fileName = prefixText + pagePgmString;
				fileName += fromDateTimeText.Substring(2);
				fileName += "_";
				fileName += toDateTimeText.Substring(2);
				strLine = Properties.Resources.ResourceManager.GetString("FileHeaderOutputPeriod");
				sw.WriteLine(strLine);

				string template1 = Properties.Resources.ResourceManager.GetString("FileHeaderOutputStartDateString");
				string template2 = Properties.Resources.ResourceManager.GetString("FileHeaderOutputEndDateString");
				// Turns the yyyyMMdd texts into hyphenated dates and fills the start-date and
				// end-date templates. The end line is written only in this period case.
				string dispDateTimeText = DateTimeToString2(fromDateTimeText);
				outputDateHeaderText = string.Format(template1, dispDateTimeText);
				dispDateTimeText = DateTimeToString2(toDateTimeText);
				scopeText = string.Format(template2, dispDateTimeText);
			}
			else
			{
				// An empty day text marks month data and selects the month header line. Otherwise
				// the day header line is used.
				if(string.IsNullOrEmpty(dateDisplayText))
				{
					prefixText = CmnUtility.GetOutputFilePrefix(CmnUtility.EnumOutputFilePrefix.eOutputFilePrefixDaily);

					/* 月示モード */
					strLine = Properties.Resources.ResourceManager.GetString("FileHeaderOutputMonth");
					sw.WriteLine(strLine);
					string template1 = Properties.Resources.ResourceManager.GetString("FileHeaderOutputYearMonthString");
					string dispDateTimeText = DateTimeToString1(yearDisplayText, monthDisplayText, "");
					outputDateHeaderText = string.Format(template1, dispDateTimeText);
				}
				else
				{
					strLine = Properties.Resources.ResourceManager.GetString("FileHeaderOutputDate");
					sw.WriteLine(strLine);
					string template1 = Properties.Resources.ResourceManager.GetString("FileHeaderOutputDateString");
					string dispDateTimeText = DateTimeToString1(yearDisplayText, monthDisplayText, dateDisplayText);
					outputDateHeaderText = string.Format(template1, dispDateTimeText);
				}

				fileName = prefixText + pagePgmString;
				fileName += yearDisplayText.Substring(2,2);
				fileName += monthDisplayText;
				fileName += dateDisplayText;

			}

			/* ピリオド、日次ヘッダー出力 */
			foreach(string str1 in refArrayFileHeader)
			{
				// Writes the file-header lines saved when the data was read, unchanged.
				sw.WriteLine(str1);
			}
			// The date line, the optional end-date line and a blank line separate the headers from
			// the table.
			sw.WriteLine(outputDateHeaderText);
			if(!string.IsNullOrEmpty(scopeText))
			{
				sw.WriteLine(scopeText);
			}
			sw.WriteLine("");

			/* 帳票データ出力 */
			string msg = "";
			string lineCsv = "";
			string lineListView = "";

			int columnCount2 = outputDataTable.Columns.Count;

			/* Csv用通貨文字列を取得する */
			CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name, false);
			string currencySign = ci.NumberFormat.CurrencySymbol;

			int rowCounter = 0;

			foreach(string str1 in refArrayListHeader)
			{
				// Header names are quoted and comma-separated. rowCounter + 1 equals columnCount
				// only at the last name, so no comma follows it.
				msg = "\"" + str1 + "\"";
				if(rowCounter +1 != columnCount)
				{
					msg += ",";
				}
				sw.Write(msg);
				rowCounter++;
			}
			sw.Write("\r\n");

			foreach (DataRow dr in outputDataTable.Rows)
			{
				rowCounter = 0;
				foreach (DataColumn dc in outputDataTable.Columns)
				{
					// Each cell is written as its value text in double quotes, with the same
					// trailing-comma rule as the header row.
					lineCsv = "\"" + dr[dc] + "\"";
					lineListView = "\"" + dr[dc] + "\"";
					if(rowCounter +1 != columnCount)
					{
						lineCsv += ",";
					}
					lineListView = lineCsv;
					// With five or more columns the symbol is removed from column index 4 on; with
					// fewer, from index 3 on. These match the column DisplayPeriodData formats as
					// currency in each layout.
					if(columnCount2 >= 5)
					{
						if(rowCounter >= 4 && lineCsv.IndexOf(currencySign) >= 0)
						{
							lineListView = lineCsv.Replace(currencySign, "");
						}
					}
					else
					{
						if(rowCounter >= 3 && lineCsv.IndexOf(currencySign) >= 0)
						{
							lineListView = lineCsv.Replace(currencySign, "");
						}
					}

					sw.Write(lineListView);
					rowCounter++;
				}
				sw.Write("\r\n");
			}

			// Closing flushes the buffered text to the file.
			sw.Close();

			return tempFilename;
		}

		/* ファイル結合で集計(日次で) */
		private void GetDataCalculateDateMonth(ReportDataTypeNo dataTypeNo, ref DataTable argDataTbl, ref ArrayList argArrListHeaderDetail, ref ArrayList argArrFileHeaderDetail, string yearText, string monthText, string dateText)
		{
			// Checks the month folder first, because CalculatePeriodData calls Directory.GetFiles
			// without a check and that call throws DirectoryNotFoundException for a missing
			// folder.
			StringBuilder path = new StringBuilder(CV17MFCCS.MAX_PATH);
			CV17MFCCS.GetXZReportPath(path, CV17MFCCS.MAX_PATH);
			string strPath = path.ToString();

			/* チェックパスがフォルダなの? */
			string fullPath = strPath + "\\" + yearText + "\\" + monthText + "\\";
			if (false == Directory.Exists(fullPath))
			{
				return;
			}

			DataGridView refDataGridView = null;
			// The grid reference is passed only to fill the parameter list. The sum goes into
			// argDataTbl alone.
			CalculatePeriodData(dataTypeNo, ref argDataTbl, ref refDataGridView, ref argArrListHeaderDetail, ref argArrFileHeaderDetail, yearText, monthText, dateText);

		}

		/* ファイル集計本体（メモリ上で集計、画面にも表示可） */
		private void CalculatePeriodData(ReportDataTypeNo dataTypeNo, ref DataTable refDataTbl, ref DataGridView refDataGridView, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader, string yearText, string monthText, string dateText)
		{
			// Reads one day's or one month's files of a type, sorted with ZFileCompare, into the
			// accumulating table.
			string pagePgmString = GetPagePgmPrefixString(dataTypeNo);
			StringBuilder path = new StringBuilder(CV17MFCCS.MAX_PATH);
			CV17MFCCS.GetXZReportPath(path, CV17MFCCS.MAX_PATH);
			string strPath = path.ToString();

			/* チェックパスがフォルダなの? */
			string fullPath = strPath + "\\" + yearText + "\\" + monthText + "\\";
			string[] dirs = Directory.GetFiles(fullPath, pagePgmString + dateText +"*.CSV");
			ZFileCompare zf = new ZFileCompare();
			Array.Sort(dirs, zf);
			// Once the table has columns, every further file is summed into it rather than
			// rebuilt, which is how a multi-day range ends up as one total.
			ReadReportDataAll(dirs, ref refDataTbl, ref refArrayListHeader, ref refArrayFileHeader);
		}

 		/// <summary>
		/// カレンダー変更
		/// </summary>
		private void DateChangedReportCalendar(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			// Redisplays the newly selected day. It is ignored while onLoaded is still true.
			try
			{
				if (onLoaded)		//==== 画面表示後
				{
					return;
				}

				/* 読込み結果をクリアする */
				ResetAllDisplayData();

				// e.Start is the single selected day, because the calendar allows only one day to
				// be selected.
				selectedDate = e.Start;
				string year = selectedDate.ToString("yyyy");
				string month = selectedDate.ToString("MM");
				string date = selectedDate.ToString("dd");
				DisplayDataDateMonth(year, month, date,true);
			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

		/// <summary>
		/// 年月データ(月次のみ表示)
		/// </summary>
		private void ReportMonthComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Redisplays the chosen month from the parallel year and month lists. It is ignored
			// during load.
			try
			{
				if (onLoaded)		//==== 画面表示後
				{
					return;
				}

				/* 読込み結果をクリアする */
				ResetAllDisplayData();

				int idx = reportMonthComboBox.SelectedIndex;
				int yyyy = (int)(yearArrayList[idx]);
				int mm = (int)(monthArrayList[idx]);
				selectedYYYY = yyyy;
				selectedMM = mm;
				string year = yyyy.ToString();
				string month = string.Format("{0:D2}", mm);
				DisplayDataDateMonth(year, month, "",true);
			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

		/// <summary>
		/// 画面の可視状態の変更
		/// </summary>
		private void ViewReportControl_VisibleChanged(object sender, System.EventArgs e)
		{
			// Runs only when the control becomes visible. It switches the layout to the mode in
			// MonthFlag and reloads data, so stale tables from an earlier showing are never kept.
			try
			{
				if (!(this.Visible))
				{
					return;
				}

				if (false == MonthFlag)
				{
					/* 日次モード */
					reportMonthComboBox.Hide();
					reportMonthGroupBox.Hide();
					reportMonthCalendar.Show();
					writeOutPeriodButton.Show();
					// Daily mode always opens on today, with today's month marked in bold.
					DateTime inputDateTime = DateTime.Today;
					this.reportMonthCalendar_UpdateBoldedDates(inputDateTime);		//==== 月の情報再更新
					reportMonthCalendar.SelectionStart = DateTime.Today;

					/* 前の読込みデータをクリアする */
					ResetAllDisplayData();
					selectedDate = DateTime.Today;
					string year = selectedDate.ToString("yyyy");
					string month = selectedDate.ToString("MM");
					string date = selectedDate.ToString("dd");
					DisplayDataDateMonth(year, month, date,true);
				}
				else
				{
					/* 月示モード */
					reportMonthComboBox.Show();
					reportMonthGroupBox.Show();
					reportMonthCalendar.Hide();
					writeOutPeriodButton.Hide();

					// Reapplies the index found at load. Any month chosen after that is still held
					// in selectedYYYY and selectedMM, which drive the reload below.
					reportMonthComboBox.SelectedIndex = currentComboBoxIndex;

					/* 前の読込みデータをクリアする */
					ResetAllDisplayData();

					string year = selectedYYYY.ToString();
					string month = string.Format("{0:D2}", selectedMM);
					DisplayDataDateMonth(year, month, "",true);
				}
			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
		}

		/* ファイルプレフィックスを取得 */
		private string GetPagePgmPrefixString ( ReportDataTypeNo dataTypeNo)
		{
			// Maps each report type to the file-name prefix listed on label1: Detail Z001_, Func
			// Z002_, Dept Z005_, PLU Z004_, Group Z006_, Clerk Z011_, Hourly Z009_. Any other
			// value falls back to Z001_.
			string pagePgmString = "Z001_";

			switch (dataTypeNo)
			{
			case ReportDataTypeNo.Detail:
				pagePgmString = "Z001_";
				break;
			case ReportDataTypeNo.Func:
				pagePgmString = "Z002_";
				break;
			case ReportDataTypeNo.Dept:
				pagePgmString = "Z005_";
				break;
			case ReportDataTypeNo.PLU:
				pagePgmString = "Z004_";
				break;
			case ReportDataTypeNo.Group:
				pagePgmString = "Z006_";
				break;
			case ReportDataTypeNo.Clerk:
				pagePgmString = "Z011_";
				break;
			case ReportDataTypeNo.Hourly:
				pagePgmString = "Z009_";
				break;
			default:
				pagePgmString = "Z001_";
				break;
			}
			return pagePgmString;
		}

		/* ファイルデータの取得 */
		private void GetPagePgmDataTable(ReportDataTypeNo dataTypeNo, ref DataTable retDataTable, ref DataGridView retDataGridView, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader)
		{
			/* リターン値初期化 */
			retDataTable = dataTblDetail;
			retDataGridView = this.dataGridViewDetail;

			// Returns the stored table, grid, column-header list and file-header list of one type
			// by reference. Each case sets all four outputs.
			switch (dataTypeNo)
			{
			case ReportDataTypeNo.Detail:
				retDataTable = dataTblDetail;
				retDataGridView = this.dataGridViewDetail;
				refArrayListHeader = arrListHeaderDetail;
				refArrayFileHeader = arrFileHeaderDetail;
				break;
			case ReportDataTypeNo.Func:
				retDataTable = dataTblFunc;
				retDataGridView = this.dataGridViewFunc;
				refArrayListHeader = arrListHeaderFunc;
				refArrayFileHeader = arrFileHeaderFunc;
				break;
			case ReportDataTypeNo.Dept:
				retDataTable = dataTblDept;
				retDataGridView = this.dataGridViewDept;
				refArrayListHeader = arrListHeaderDept;
				refArrayFileHeader = arrFileHeaderDept;
				break;
			case ReportDataTypeNo.PLU:
				retDataTable = dataTblPLU;
				retDataGridView = this.dataGridViewPLU;
				refArrayListHeader = arrListHeaderPLU;
				refArrayFileHeader = arrFileHeaderPLU;
				break;
			case ReportDataTypeNo.Group:
				retDataTable = dataTblGroup;
				retDataGridView = this.dataGridViewGroup;
				refArrayListHeader = arrListHeaderGroup;
				refArrayFileHeader = arrFileHeaderGroup;
				break;
			case ReportDataTypeNo.Clerk:
				retDataTable = dataTblClerk;
				retDataGridView = this.dataGridViewClerk;
				refArrayListHeader = arrListHeaderClerk;
				refArrayFileHeader = arrFileHeaderClerk;
				break;
			case ReportDataTypeNo.Hourly:
				retDataTable = dataTblHourly;
				retDataGridView = this.dataGridViewHourly;
				refArrayListHeader = arrListHeaderHourly;
				refArrayFileHeader = arrFileHeaderHourly;
				break;
			default:
				retDataTable = dataTblDetail;
				retDataGridView = this.dataGridViewDetail;
				refArrayListHeader = arrListHeaderDetail;
				refArrayFileHeader = arrFileHeaderDetail;
				break;
			}
		}

		/* ファイルデータをセット */
		private void SetPagePgmDataTable(ReportDataTypeNo dataTypeNo, ref DataTable refDataTable, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader)
		{
			// Stores the four references for one type. It is the counterpart of
			// GetPagePgmDataTable, and the export buttons later read what is stored here.
			switch (dataTypeNo)
			{
			case ReportDataTypeNo.Detail:
				dataTblDetail = refDataTable;
				arrListHeaderDetail = refArrayListHeader;
				arrFileHeaderDetail = refArrayFileHeader;
				break;
			case ReportDataTypeNo.Func:
				dataTblFunc = refDataTable;
				arrListHeaderFunc = refArrayListHeader;
				arrFileHeaderFunc = refArrayFileHeader;
				break;
			case ReportDataTypeNo.Dept:
				dataTblDept = refDataTable;
				arrListHeaderDept = refArrayListHeader;
				arrFileHeaderDept = refArrayFileHeader;
				break;
			case ReportDataTypeNo.PLU:
				dataTblPLU = refDataTable;
				arrListHeaderPLU = refArrayListHeader;
				arrFileHeaderPLU = refArrayFileHeader;
				break;
			case ReportDataTypeNo.Group:
				dataTblGroup = refDataTable;
				arrListHeaderGroup = refArrayListHeader;
				arrFileHeaderGroup = refArrayFileHeader;
				break;
			case ReportDataTypeNo.Clerk:
				dataTblClerk = refDataTable;
				arrListHeaderClerk = refArrayListHeader;
				arrFileHeaderClerk = refArrayFileHeader;
				break;
			case ReportDataTypeNo.Hourly:
				dataTblHourly = refDataTable;
				arrListHeaderHourly = refArrayListHeader;
				arrFileHeaderHourly = refArrayFileHeader;
				break;
			default:
				dataTblDetail = refDataTable;
				arrListHeaderDetail = refArrayListHeader;
				arrFileHeaderDetail = refArrayFileHeader;
				break;
			}
		}

		/* 帳票データを読込んで、dataTblにセットする */
		private DataTable ReadReportDataFirst(string strFileName, DataTable argDataTbl, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader)
		{
			// Builds or fills a table from one CSV. Its first three raw lines go to
			// refArrayFileHeader, and the parsed records after the preamble become the columns and
			// rows. When argDataTbl is null, a new table and a new column-header list are created.
			string myLineText;
			int myLineCount = 0;
			// A null list is created here. An existing list is cleared below so only this file's
			// lines remain.
			if (null == refArrayFileHeader)
			{
				refArrayFileHeader = new ArrayList();
			}

			using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader sr = new StreamReader(fs, languageEncoding))
			{
				refArrayFileHeader.Clear();

				// Only the first three lines are kept. A file with fewer lines keeps whatever it
				// has.
				while ((myLineText = sr.ReadLine()) != null)
				{
					refArrayFileHeader.Add(myLineText);
					myLineCount++;
					if (3 <= myLineCount)
					{
						/* 先頭の３行 */
						break;
					}
				}
			}

			ArrayList recordList = new ArrayList();

			/* ファイルを読み込むTextFieldParserを作成する */
			try
			{
				// The file is read again from the start with a CSV parser, independent of the
				// preamble read above.
				TextFieldParser parser = new TextFieldParser(strFileName, languageEncoding);
				/* フィールドが区切り文字で分けられているとする */
				parser.TextFieldType = FieldType.Delimited;
				/* フィールドを区切る文字は"," */
				parser.SetDelimiters(new string[] { "," });
				/* フィールドが"で囲まれているか */
				parser.HasFieldsEnclosedInQuotes = true;
				/* 前後に空白コードのトリム処理はしない */
				parser.TrimWhiteSpace = false;

				bool firstFlag = false;
				while (!parser.EndOfData)
				{
					//1行読み込む
					long line_no = parser.LineNumber;
					string[] values = parser.ReadFields();

					// TextFieldParser skips blank lines and reports -1 once the data ends. A jump
					// of more than one line therefore marks the first record after a blank line
					// (or the last record), and every record from there on is collected.
					if ((line_no + 1) != parser.LineNumber)
					{
						firstFlag = true;
					}

					if (firstFlag)
					{
						//配列をArrayListに追加する
						recordList.Add(values);
					}
				}
				parser.Close();
			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
			try
			{
				/* ヘッダー確認 */
				bool headerFlag = false;
				// Columns are created only for a fresh table. For a table passed in, cnt stays 0,
				// so only columns 0 to 3 of each row are copied below.
				if (null == argDataTbl)
				{
					argDataTbl = new DataTable();
					refArrayListHeader = new ArrayList();
					headerFlag = true;
				}

				/* 表示用データテーブルに設定 */
				bool firstFlag = true;
				int cnt = 0;

				foreach (string[] value in recordList)
				{
					if (firstFlag)
					{
						firstFlag = false;
						if (headerFlag)
						{
							// The first column becomes the primary key. A key repeated within the
							// file makes Rows.Add throw, and the catch below ends the load at that
							// row.
							DataColumn[] colKeys = new DataColumn[1];
							cnt = 0;
							foreach (string val in value)
							{
								refArrayListHeader.Add(val);
								// Column names are trimmed for the DataTable, while the untrimmed
								// text goes to the header list used when exporting.
								string colName = val.Trim();
								DataColumn dataColumn = new DataColumn(colName, typeof(System.String));
								argDataTbl.Columns.Add(dataColumn);
								if (0 == cnt)
								{
									colKeys[0] = dataColumn;
								}
								cnt++;
							}
							argDataTbl.PrimaryKey = colKeys;
						}
					}
					else
					{
						DataRow row = argDataTbl.NewRow();

						row[0] = value[0];
						row[1] = value[1];
						row[2] = value[2];

						string calcText = value[3];
						// Thousands separators are stripped, so "1,500" is stored as "1500" and
						// ReadReportDataSecond can sum it with double.Parse.
						calcText = calcText.Replace(",", "");

						row[3] = calcText;

						// cnt holds the column count from the header row. Column 4 is copied only
						// in the five-column layout.
						if (5 <= cnt)
						{
							calcText = value[4];
							calcText = calcText.Replace(",", "");
							row[4] = calcText;
						}

						argDataTbl.Rows.Add(row);
					}
				}
			}
			catch (System.SystemException Ex)
			{
				Debug.Print(Ex.StackTrace);
			}			
			// Returns the same table that was passed in, or the one created here, including any
			// rows added before an error.
			return argDataTbl;
		}

		/* 帳票データを読込んで、dataTblにセットする */
		private DataTable ReadReportDataSecond(string strFileName, DataTable argDataTbl, ref ArrayList refArrayFileHeader, bool lastFileFlag)
		{
			// Sums one more CSV into an existing table. Rows are matched by the first column's
			// value, and unmatched keys add new rows. When lastFileFlag is set, the labels and the
			// saved file-header lines are taken from this file.
			string myLineText;
			int myLineCount;

			// Only the last file of a sequence replaces the file-header lines, so an exported
			// period file carries the preamble of its last source file.
			if(lastFileFlag)
			{
				myLineCount = 0;
				refArrayFileHeader = new ArrayList();
				using (FileStream fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader sr = new StreamReader(fs, languageEncoding))
				{
					refArrayFileHeader.Clear();

					while ((myLineText = sr.ReadLine()) != null)
					{
						refArrayFileHeader.Add(myLineText);
						myLineCount++;
						if (3 <= myLineCount)
						{
							/* 先頭の３行 */
							break;
						}
					}
				}
			}

			// Records are collected with the same blank-line rule as in ReadReportDataFirst.
			ArrayList recordList = new ArrayList();

			/* ファイルを読み込むTextFieldParserを作成する */
			TextFieldParser parser = new TextFieldParser(strFileName, languageEncoding);
			/* フィールドが区切り文字で分けられているとする */
			parser.TextFieldType = FieldType.Delimited;
			/* フィールドを区切る文字は"," */
			parser.SetDelimiters(new string[] { "," });
			/* フィールドが"で囲まれているか */
			parser.HasFieldsEnclosedInQuotes = true;
			/* 前後に空白コードのトリム処理はしない */
			parser.TrimWhiteSpace = false;

			bool firstFlag = false;
			while (!parser.EndOfData)
			{
				//1行読み込む
				long line_no = parser.LineNumber;
				string[] values = parser.ReadFields();

				if ((line_no + 1) != parser.LineNumber)
				{
					firstFlag = true;
				}

				if (firstFlag)
				{
					//配列をArrayListに追加する
					recordList.Add(values);
				}
			}
			parser.Close();

			/* ファイルデータを加算して、表示用データに設定 */
			bool firstFlag2 = true;
			string columnName = "";
			// The column count decides which columns hold amounts: 3 and 4 with five or more
			// columns, 2 and 3 otherwise.
			int columnCount = argDataTbl.Columns.Count;

			foreach (string[] value in recordList)
			{
				if (firstFlag2)
				{
					firstFlag2 = false;
					// The first collected record is the header row. Its first field, trimmed,
					// names the key column used in the row filter.
					columnName = value[0];
					columnName = columnName.Trim();
				}
				else
				{
					/* 検索して保存している下三行を上書きする */
					// The key value goes into the filter as a quoted string literal, so any key,
					// numeric or not, is matched as the text it is in the file.
					string condition = string.Format("{0} = '{1}'", columnName, value[0].Replace("'", "''"));
					DataRow[] foundRows;

					foundRows = argDataTbl.Select(condition);
					DataRow row;
					if (0 == foundRows.Length)
					{
						// An item that the earlier files lack starts with its labels and zero
						// amounts, so the sums below give this file's own values.
						row = argDataTbl.NewRow();
						row[0] = value[0];
						row[1] = value[1];
						// In the four-column layout column 2 is an amount, so it starts at "0". In
						// the five-column layout it is a label and is copied from the file.
						row[2] = (5 <= columnCount) ? value[2] : "0";
						row[3] = "0";
						if (5 <= columnCount)
						{
							row[4] = "0";
						}
						argDataTbl.Rows.Add(row);
					}
					else
					{
						// Only the first match is used. The primary key set in ReadReportDataFirst
						// allows at most one.
						row = foundRows[0];
					}

					/* 最終のファイルを設定する */
					if (lastFileFlag)
					{
						// Labels from the last file overwrite those of earlier files, so the sum
						// shows the latest names.
						row[1] = value[1];
						if (5 <= columnCount)
						{
							row[2] = value[2];
						}
					}

					// Both amounts are parsed as double, added and stored back as text. For
					// example, a stored "1200" plus a file value of "1,500" becomes "2700".
					if (5 <= columnCount)
					{
						string tempCalcText1 = (string)row[3];
						string tempCalcText2 = value[3];
						tempCalcText2 = tempCalcText2.Replace(",", "");
						double calc1 = double.Parse(tempCalcText1) + double.Parse(tempCalcText2);
						row[3] = calc1.ToString();

						tempCalcText1 = (string)row[4];
						tempCalcText2 = value[4];
						tempCalcText2 = tempCalcText2.Replace(",", "");
						calc1 = double.Parse(tempCalcText1) + double.Parse(tempCalcText2);
						row[4] = calc1.ToString();
					}
					else
					{
						// The four-column layout sums columns 2 and 3 by the same rule.
						string tempCalcText1 = (string)row[2];
						string tempCalcText2 = value[2];
						tempCalcText2 = tempCalcText2.Replace(",", "");
						double calc1 = double.Parse(tempCalcText1) + double.Parse(tempCalcText2);
						row[2] = calc1.ToString();

						tempCalcText1 = (string)row[3];
						tempCalcText2 = value[3];
						tempCalcText2 = tempCalcText2.Replace(",", "");
						calc1 = double.Parse(tempCalcText1) + double.Parse(tempCalcText2);
						row[3] = calc1.ToString();
					}
					
				}
			}
			return argDataTbl;
		}

		/* データなしを表示する */
		private void DisplayNoneData(DataGridView dataGridView)
		{
			// Replaces the grid's source with a one-column table holding a single no-data message
			// row.
			string fileText = Properties.Resources.ResourceManager.GetString("FileKeyString");
			DataTable tblData = new DataTable();
			tblData.Columns.Add(new DataColumn(fileText, typeof(System.String)));
			string colName = Properties.Resources.ResourceManager.GetString("NoExistData2");
			DataRow row = tblData.NewRow();

			/* データなしを設定する */
			row[0] = colName;
			tblData.Rows.Add(row);
			dataGridView.DataSource = tblData;
			dataGridView.Columns[0].Width = 180;
		}

		/* 一覧に保存指定された帳票データを読込んでdataGridViewに出力する */
		private void ReadReportDataAll(string[] files, ref DataTable dataTbl, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader)
		{
			// The first file builds the table when it is null or has no columns, and every other
			// file is summed into it. With three files and no table: file 1 goes to
			// ReadReportDataFirst, file 2 to ReadReportDataSecond(false) and file 3 to
			// ReadReportDataSecond(true).
			bool firstFlag = false;
			bool lastFileFlag = false;
			int cnt = files.Length;
			int cnt2 = 0;

			if(dataTbl == null || dataTbl.Columns.Count <= 0)
			{
				firstFlag = true;
			}
			
			foreach(string path in files)
			{
				if(firstFlag)
				{
					dataTbl = ReadReportDataFirst(path, dataTbl, ref refArrayListHeader, ref refArrayFileHeader);
				}
				else
				{
					// The index of the last file turns on lastFileFlag for that file only.
					if(cnt2 == cnt -1)
					{
						lastFileFlag = true;
					}
					dataTbl = ReadReportDataSecond(path, dataTbl, ref refArrayFileHeader, lastFileFlag);
				}
				// Whatever path the first file took, all later files are merged.
				firstFlag = false;
				cnt2++;
			}
		}

		/* 日次・月次のデータを表示する */
		private void DisplayDataDateMonth(string yearText, string monthText, string dateText, bool showFlag)
		{
			// Stores the shown date texts for the export file name before any reading starts.
			yearDisplayText = yearText;
			monthDisplayText = monthText;
			dateDisplayText = dateText;

			/* 帳票データ処理 */
			Cursor currentCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			StringBuilder path = new StringBuilder(CV17MFCCS.MAX_PATH);
			CV17MFCCS.GetXZReportPath(path, CV17MFCCS.MAX_PATH);
			string strPath = path.ToString();

			/* チェックパスがフォルダなの? */
			string fullPath = strPath + "\\" + yearText + "\\" + monthText + "\\";

			// Without the month folder every tab gets the no-data row, and no stored table is
			// changed.
			if (false == Directory.Exists(fullPath))
			{
				DisplayNoneData(dataGridViewDetail);
				DisplayNoneData(dataGridViewFunc);
				DisplayNoneData(dataGridViewDept);
				DisplayNoneData(dataGridViewPLU);
				DisplayNoneData(dataGridViewGroup);
				DisplayNoneData(dataGridViewClerk);
				DisplayNoneData(dataGridViewHourly);
				Cursor.Current = currentCursor;
				return;
			}
			// Month mode drops the day text, so each type's pattern matches all files of the
			// month.
			if(MonthFlag)
			{
				/* 月示モード */
				dateText = "";
			}

			// These two are shared by the seven calls below. Each call looks up its own grid
			// whenever the table or the header list passed to it is null, and callers reset the
			// header lists first.
			DataTable refDataTbl = null;
			DataGridView refDataGridView = null;
			/* 売上明細 */
			DisplayPeriodData(ReportDataTypeNo.Detail, ref refDataTbl, ref refDataGridView, ref arrListHeaderDetail, ref arrFileHeaderDetail, yearText, monthText, dateText, showFlag);

			/* 取引キー */
			DisplayPeriodData(ReportDataTypeNo.Func, ref refDataTbl, ref refDataGridView, ref arrListHeaderFunc, ref arrFileHeaderFunc, yearText, monthText, dateText, showFlag);

			/* 部門 */
			DisplayPeriodData(ReportDataTypeNo.Dept, ref refDataTbl, ref refDataGridView, ref arrListHeaderDept, ref arrFileHeaderDept, yearText, monthText, dateText, showFlag);

			/* PLU */
			DisplayPeriodData(ReportDataTypeNo.PLU, ref refDataTbl, ref refDataGridView, ref arrListHeaderPLU, ref arrFileHeaderPLU, yearText, monthText, dateText, showFlag);

			/* グループ */
			DisplayPeriodData(ReportDataTypeNo.Group, ref refDataTbl, ref refDataGridView, ref arrListHeaderGroup, ref arrFileHeaderGroup, yearText, monthText, dateText, showFlag);

			/* 担当者 */
			DisplayPeriodData(ReportDataTypeNo.Clerk, ref refDataTbl, ref refDataGridView, ref arrListHeaderClerk, ref arrFileHeaderClerk, yearText, monthText, dateText, showFlag);

			/* 時間帯 */
			DisplayPeriodData(ReportDataTypeNo.Hourly, ref refDataTbl, ref refDataGridView, ref arrListHeaderHourly, ref arrFileHeaderHourly, yearText, monthText, dateText, showFlag);

			Cursor.Current = currentCursor;
		}

		/* ファイル集計本体（メモリ上で集計、画面にも表示可） */
		private void DisplayPeriodData(ReportDataTypeNo dataTypeNo, ref DataTable refDataTbl, ref DataGridView refDataGridView, ref ArrayList refArrayListHeader, ref ArrayList refArrayFileHeader, string yearText, string monthText, string dateText, bool showFlag)
		{
			string pagePgmString = GetPagePgmPrefixString(dataTypeNo);

			// Fetches this type's grid and stored lists when the data has not been loaded yet.
			if((refDataTbl == null || refArrayListHeader == null) && showFlag==true)
			{
				/* データがまだ展開されていない場合は、現在のページのものを展開しておく */
				GetPagePgmDataTable(dataTypeNo, ref refDataTbl, ref refDataGridView, ref refArrayListHeader, ref refArrayFileHeader);
			}

			StringBuilder path = new StringBuilder(CV17MFCCS.MAX_PATH);
			CV17MFCCS.GetXZReportPath(path, CV17MFCCS.MAX_PATH);
			string strPath = path.ToString();

			/* チェックパスがフォルダなの? */
			string fullPath = strPath + "\\" + yearText + "\\" + monthText + "\\";
			// The pattern is the page prefix plus the day text, or the prefix alone in month mode.
			// The matches are then sorted with ZFileCompare.
			string[] dirs = Directory.GetFiles(fullPath, pagePgmString + dateText + "*.CSV");
			ZFileCompare zf = new ZFileCompare();
			Array.Sort(dirs, zf);

			/* 月次データか日次データにより初期化処理が変る */
			if(showFlag==true)
			refDataTbl = null;
			
			// With showFlag set, the table was nulled above, so each type starts a fresh table
			// from its first file.
			ReadReportDataAll(dirs, ref refDataTbl, ref refArrayListHeader, ref refArrayFileHeader);

			/* 表示設定 */
			if (null == refDataTbl || refDataTbl.Columns == null || refDataTbl.Columns.Count == 0)
			{
				// No matching file, or no header row found, leaves the table empty, so the grid
				// shows the no-data row.
				DisplayNoneData(refDataGridView);
				return;
			}

			if(showFlag)
			{
				/* 通貨書式変換 */
				if (null != refDataTbl)
				{
					// The last amount column (index 4 with five or more columns, index 3
					// otherwise) is rewritten in currency format for display.
					int colCount = refDataTbl.Columns.Count;
					foreach (DataRow dr in refDataTbl.Rows)
					{
						if (5 <= colCount)
						{
							string tempText = (string)dr[4];
							ChangeStringCurrencyFormat(ref tempText);
							dr[4] = tempText;
						}
						else
						{
							string tempText = (string)dr[3];
							ChangeStringCurrencyFormat(ref tempText);
							dr[3] = tempText;
						}
					}
				}
				/* 表示データを保存 */
				SetPagePgmDataTable(dataTypeNo, ref refDataTbl, ref refArrayListHeader, ref refArrayFileHeader);

				// The formatted table is stored through SetPagePgmDataTable just before binding,
				// which is why exports must strip the currency symbol again.
				refDataGridView.DataSource = refDataTbl;
				// Columns 2 and 3 are right-aligned as amounts. In the five-column layout column 2
				// is a label, so it is set back to left alignment and column 4 is right-aligned.
				refDataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				refDataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				refDataGridView.Columns[0].Width = 100;
				refDataGridView.Columns[1].Width = 100;
				refDataGridView.Columns[2].Width = 100;
				refDataGridView.Columns[3].Width = 100;
				if (refDataGridView.Columns.Count >= 5)
				{
					refDataGridView.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;			                
					refDataGridView.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					refDataGridView.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
					refDataGridView.Columns[4].Width = 100;
				}
			}
	    }

		private void ChangeStringCurrencyFormat(ref string currencyText)
		{
			// Parses the number and formats it with the current culture's currency pattern. When
			// the result contains a minus sign, the currency symbol is removed. Text that is not a
			// number makes Double.Parse throw.
			double temp1 = Double.Parse(currencyText);
			string temp2 = String.Format("{0:C}", temp1);

			/* CSV用にマイナス通貨かを判定して、除去する */
			CultureInfo ci = new CultureInfo(CultureInfo.CurrentCulture.Name, false);
			string currencySign = ci.NumberFormat.CurrencySymbol;

			if (-1 != temp2.IndexOf("-"))
			{
				temp2 = temp2.Replace(currencySign, "");
			}
			currencyText = temp2;
		}

		private void ReportViewerTabControl_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// Tab headers are owner-drawn (DrawMode is OwnerDrawFixed), and the drawing is handed
			// to CmnUtility.TabControl_DrawItem.
			CmnUtility.TabControl_DrawItem(sender, e);
		}
		
		/// <summary>
		/// Orders report file paths by two fields measured from the end of the name. First come the
		/// two characters starting twelve from the end; on a tie, the four characters just before
		/// the last four (the extension) decide. Array.Sort uses it to fix the order in which files
		/// are merged or joined.
		/// </summary>
		public class ZFileCompare : IComparer
		{
			/// <summary>
			/// Used by the object overload to compare the extracted parts with String.Compare,
			/// which is culture-sensitive.
			/// </summary>
			public int Compare(string x, string y)
			{
				return String.Compare(x, y);
			}
			public int Compare(object x, object y)
			{
				string strNameX = (string)x;
				string strNameY = (string)y;

				int iSequenceOffset = 8;
				int iSequenceLength = 4;

				int iDayOffset = 12;
				int iDayLength = 2;

				// Both fields are counted from the end, so full paths work as well as bare names.
				// A name shorter than twelve characters makes Substring throw.
				string strDateHeadX = strNameX.Substring(strNameX.Length - iDayOffset, iDayLength);
				string strDateHeadY = strNameY.Substring(strNameY.Length - iDayOffset, iDayLength);

				if (strDateHeadX != strDateHeadY)
				{
					return Compare(strDateHeadX, strDateHeadY);
				}

				string strDateTailX = strNameX.Substring(strNameX.Length - iSequenceOffset, iSequenceLength);
				string strDateTailY = strNameY.Substring(strNameY.Length - iSequenceOffset, iSequenceLength);

				return Compare(strDateTailX, strDateTailY);
			}
		}
		/// <summary>
		/// Nulls every stored table and header list. The next read then builds fresh tables, and an
		/// export with nothing loaded reports no data.
		/// </summary>
		private void ResetAllDisplayData()
		{
			/* 前の読込みデータをクリアする */
			dataTblDetail = null;		//==== データテーブル
			dataTblFunc = null;			//==== データテーブル
			dataTblDept = null;			//==== データテーブル
			dataTblPLU = null;			//==== データテーブル
			dataTblGroup = null;		//==== データテーブル
			dataTblClerk = null;		//==== データテーブル
			dataTblHourly = null;		//==== データテーブル

			arrListHeaderDetail = null;	//==== カラムヘッダー名
			arrListHeaderFunc = null;	//==== カラムヘッダー名
			arrListHeaderDept = null;	//==== カラムヘッダー名
			arrListHeaderPLU = null;	//==== カラムヘッダー名
			arrListHeaderGroup = null;	//==== カラムヘッダー名
			arrListHeaderClerk = null;	//==== カラムヘッダー名
			arrListHeaderHourly = null;	//==== カラムヘッダー名

			arrFileHeaderDetail = null;	//==== テキスト読込み時のヘッダー
			arrFileHeaderFunc = null;	//==== テキスト読込み時のヘッダー
			arrFileHeaderDept = null;	//==== テキスト読込み時のヘッダー
			arrFileHeaderPLU = null;	//==== テキスト読込み時のヘッダー
			arrFileHeaderGroup = null;	//==== テキスト読込み時のヘッダー
			arrFileHeaderClerk = null;	//==== テキスト読込み時のヘッダー
			arrFileHeaderHourly = null;	//==== テキスト読込み時のヘッダー
		}

		//==== 年月表示リスナ
		private void reportMonthCalendar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Bold days are rebuilt only when the calendar now shows a different year or month
			// than selectedMonth.
			DateTime selectedDateTime = reportMonthCalendar.SelectionStart;
			//==== 月が変わった場合のみ
			if (selectedMonth.Year != selectedDateTime.Year ||
				selectedMonth.Month != selectedDateTime.Month)
			{
				this.reportMonthCalendar_UpdateBoldedDates(selectedDateTime);
			}
		}

		//==== 年月表示
		private void reportMonthCalendar_UpdateBoldedDates(DateTime selectedDateTime)
		{
			// Marks in bold every day of the month that has at least one report file, after
			// clearing the old marks.
			this.selectedMonth = selectedDateTime;
			//==== 太字項目をすべて削除
			reportMonthCalendar.RemoveAllBoldedDates();

			/* チェックパスがフォルダなの? */
			String yearText = this.selectedMonth.Year.ToString();
			String monthText = String.Format("{0:D2}", this.selectedMonth.Month);

			StringBuilder path = new StringBuilder(CV17MFCCS.MAX_PATH);
			CV17MFCCS.GetXZReportPath(path, CV17MFCCS.MAX_PATH);
			string strPath = path.ToString();

			string fullPath = strPath + "\\" + yearText + "\\" + monthText + "\\";
			// A missing month folder leaves no bold days. UpdateBoldedDates still runs so the
			// cleared marks take effect.
			if (false == Directory.Exists(fullPath))
			{
				reportMonthCalendar.UpdateBoldedDates();		//==== 年月更新
				return;
			}
			String pageFilePrefix = "Z";

			// Files of every report type count here, not only the visible one.
			string[] dirs = Directory.GetFiles(fullPath, pageFilePrefix + "*.CSV");
			ZFileCompare zf = new ZFileCompare();
			Array.Sort(dirs, zf);

			//==== ファイル名チェック
			try
			{
				foreach (string s in dirs)
				{
					String fileName = System.IO.Path.GetFileName(s);
					// The day is read from the two characters after the five-character prefix, so
					// "Z001_15..." marks day 15. A name that does not parse throws, and the catch
					// skips the files after it.
					String dateText = fileName.Substring(5, 2);

					this.reportMonthCalendar.AddBoldedDate(new DateTime(int.Parse(yearText), int.Parse(monthText), int.Parse(dateText)));
				}
			}
			catch (System.Exception e)
			{
				Debug.Print(e.StackTrace);
			}

			//==== 月情報を再更新
			reportMonthCalendar.UpdateBoldedDates();
		}

		/* 管理者ツールを起動する */
		private void buttonRenkeiHanjoKaikei_Click(object sender, EventArgs e)
		{
			// The tool's install folder is read from a value under this HKLM key. If the key or
			// value is missing, the exception is caught and the path stays empty.
			string hanjoKaikeiRegPathKey = "SOFTWARE\\DORDARIO\\HANJOKAIKEI\\SYSTEM";		//==== 阪情取付フォルダレジストリキー
			string pathValueName = "InstallPath";	//==== パス名称
			string toolFileName = "";				//==== ツール

			try
			{
				/* アプリケーションキーを取得 */
				Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(hanjoKaikeiRegPathKey);

				/* アプリケーションのフォルダを指定 */
				toolFileName = (string)regKey.GetValue(pathValueName);		//==== Tool取付先

				//*== 取得したレジストリを解放する
				regKey.Close();
			}
			catch (System.Exception Ex)
			{
				Debug.Print(Ex.StackTrace);
			}

			// The executable name is appended directly to the folder text, so it forms a full path
			// only when the registry value ends with a separator.
			toolFileName += "HanjoRenkei.exe";
			string toolErrorMessage = "RenkeiHanjoKaikeiTool";
			bool hanjoKaikeiFlag = true;			//==== 阪情のエラー

			/* 阪情クラウドツールを起動する */
			if (System.IO.File.Exists(toolFileName))
			{
				try
				{
					// The flag is cleared before the launch so an exception during it sets the
					// flag back, and the error message appears both when the file is missing and
					// when starting it fails.
					hanjoKaikeiFlag = false;
					CV17MFCCS.ExecuteDordarioProcess(toolFileName, "/EcrTool", this.Parent.Text, this.Handle);
				}
				catch (System.Exception Ex)
				{
					Debug.Print(Ex.StackTrace);
					hanjoKaikeiFlag = true;		//==== 阪情の場合
				}
			}

			//==== 阪情エラー処理
			if (hanjoKaikeiFlag)
			{
				string appmsg = Properties.Resources.ResourceManager.GetString("ApplicationTitle");
				string reptmsg = Properties.Resources.ResourceManager.GetString(toolErrorMessage);
				CmnClsCS.CmnClsMessageBox(this.Handle, reptmsg, appmsg, CmnClsCS.MBType.MB_ICONINFORMATION);
			}
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer's component container only on an explicit dispose, then defers
			// to the base control.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.reportViewerTabControl = new System.Windows.Forms.TabControl();
			this.DetailPage = new System.Windows.Forms.TabPage();
			this.dataGridViewDetail = new System.Windows.Forms.DataGridView();
			this.FuncPage = new System.Windows.Forms.TabPage();
			this.dataGridViewFunc = new System.Windows.Forms.DataGridView();
			this.DeptPage = new System.Windows.Forms.TabPage();
			this.dataGridViewDept = new System.Windows.Forms.DataGridView();
			this.PLUPage = new System.Windows.Forms.TabPage();
			this.dataGridViewPLU = new System.Windows.Forms.DataGridView();
			this.GroupPage = new System.Windows.Forms.TabPage();
			this.dataGridViewGroup = new System.Windows.Forms.DataGridView();
			this.ClerkPage = new System.Windows.Forms.TabPage();
			this.dataGridViewClerk = new System.Windows.Forms.DataGridView();
			this.HourlyPage = new System.Windows.Forms.TabPage();
			this.dataGridViewHourly = new System.Windows.Forms.DataGridView();
			this.reportMonthCalendar = new System.Windows.Forms.MonthCalendar();
			this.reportMonthComboBox = new System.Windows.Forms.ComboBox();
			this.reportMonthGroupBox = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.writeOutPeriodButton = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
			this.writeOutButton = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
			this.importSDCardButton = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
			this.buttonRenkeiHanjoKaikei = new DORDARIO.ECR.CsECRCV17.Controls.ColorButton();
			this.reportViewerTabControl.SuspendLayout();
			this.DetailPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).BeginInit();
			this.FuncPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunc)).BeginInit();
			this.DeptPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDept)).BeginInit();
			this.PLUPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPLU)).BeginInit();
			this.GroupPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).BeginInit();
			this.ClerkPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewClerk)).BeginInit();
			this.HourlyPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewHourly)).BeginInit();
			this.reportMonthGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// reportViewerTabControl
			// 
			this.reportViewerTabControl.Controls.Add(this.DetailPage);
			this.reportViewerTabControl.Controls.Add(this.FuncPage);
			this.reportViewerTabControl.Controls.Add(this.DeptPage);
			this.reportViewerTabControl.Controls.Add(this.PLUPage);
			this.reportViewerTabControl.Controls.Add(this.GroupPage);
			this.reportViewerTabControl.Controls.Add(this.ClerkPage);
			this.reportViewerTabControl.Controls.Add(this.HourlyPage);
			this.reportViewerTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.reportViewerTabControl.Font = new System.Drawing.Font("MS UI Gothic", 11F);
			this.reportViewerTabControl.Location = new System.Drawing.Point(0, 0);
			this.reportViewerTabControl.Multiline = true;
			this.reportViewerTabControl.Name = "reportViewerTabControl";
			this.reportViewerTabControl.SelectedIndex = 0;
			this.reportViewerTabControl.Size = new System.Drawing.Size(543, 635);
			this.reportViewerTabControl.TabIndex = 16;
			this.reportViewerTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ReportViewerTabControl_DrawItem);
			// 
			// DetailPage
			// 
			this.DetailPage.BackColor = System.Drawing.Color.Transparent;
			this.DetailPage.Controls.Add(this.dataGridViewDetail);
			this.DetailPage.Font = new System.Drawing.Font("MS UI Gothic", 11F);
			this.DetailPage.Location = new System.Drawing.Point(4, 25);
			this.DetailPage.Name = "DetailPage";
			this.DetailPage.Padding = new System.Windows.Forms.Padding(3);
			this.DetailPage.Size = new System.Drawing.Size(535, 606);
			this.DetailPage.TabIndex = 0;
			this.DetailPage.Text = "売上明細";
			// 
			// dataGridViewDetail
			// 
			this.dataGridViewDetail.AllowUserToAddRows = false;
			this.dataGridViewDetail.AllowUserToDeleteRows = false;
			this.dataGridViewDetail.AllowUserToOrderColumns = true;
			this.dataGridViewDetail.AllowUserToResizeRows = false;
			this.dataGridViewDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDetail.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewDetail.Name = "dataGridViewDetail";
			this.dataGridViewDetail.ReadOnly = true;
			this.dataGridViewDetail.RowHeadersVisible = false;
			this.dataGridViewDetail.RowTemplate.Height = 21;
			this.dataGridViewDetail.Size = new System.Drawing.Size(505, 589);
			this.dataGridViewDetail.TabIndex = 9;
			// 
			// FuncPage
			// 
			this.FuncPage.BackColor = System.Drawing.SystemColors.Control;
			this.FuncPage.Controls.Add(this.dataGridViewFunc);
			this.FuncPage.Location = new System.Drawing.Point(4, 25);
			this.FuncPage.Name = "FuncPage";
			this.FuncPage.Size = new System.Drawing.Size(535, 606);
			this.FuncPage.TabIndex = 8;
			this.FuncPage.Text = "取引キー";
			// 
			// dataGridViewFunc
			// 
			this.dataGridViewFunc.AllowUserToAddRows = false;
			this.dataGridViewFunc.AllowUserToDeleteRows = false;
			this.dataGridViewFunc.AllowUserToOrderColumns = true;
			this.dataGridViewFunc.AllowUserToResizeRows = false;
			this.dataGridViewFunc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewFunc.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewFunc.Name = "dataGridViewFunc";
			this.dataGridViewFunc.ReadOnly = true;
			this.dataGridViewFunc.RowHeadersVisible = false;
			this.dataGridViewFunc.RowTemplate.Height = 21;
			this.dataGridViewFunc.Size = new System.Drawing.Size(505, 589);
			this.dataGridViewFunc.TabIndex = 10;
			// 
			// DeptPage
			// 
			this.DeptPage.BackColor = System.Drawing.Color.Transparent;
			this.DeptPage.Controls.Add(this.dataGridViewDept);
			this.DeptPage.Location = new System.Drawing.Point(4, 25);
			this.DeptPage.Name = "DeptPage";
			this.DeptPage.Padding = new System.Windows.Forms.Padding(3);
			this.DeptPage.Size = new System.Drawing.Size(535, 606);
			this.DeptPage.TabIndex = 2;
			this.DeptPage.Text = "部門";
			// 
			// dataGridViewDept
			// 
			this.dataGridViewDept.AllowUserToAddRows = false;
			this.dataGridViewDept.AllowUserToDeleteRows = false;
			this.dataGridViewDept.AllowUserToOrderColumns = true;
			this.dataGridViewDept.AllowUserToResizeRows = false;
			this.dataGridViewDept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewDept.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewDept.Name = "dataGridViewDept";
			this.dataGridViewDept.ReadOnly = true;
			this.dataGridViewDept.RowHeadersVisible = false;
			this.dataGridViewDept.RowTemplate.Height = 21;
			this.dataGridViewDept.Size = new System.Drawing.Size(505, 590);
			this.dataGridViewDept.TabIndex = 10;
			// 
			// PLUPage
			// 
			this.PLUPage.BackColor = System.Drawing.Color.Transparent;
			this.PLUPage.Controls.Add(this.dataGridViewPLU);
			this.PLUPage.Location = new System.Drawing.Point(4, 25);
			this.PLUPage.Name = "PLUPage";
			this.PLUPage.Padding = new System.Windows.Forms.Padding(3);
			this.PLUPage.Size = new System.Drawing.Size(535, 606);
			this.PLUPage.TabIndex = 3;
			this.PLUPage.Text = "PLU（商品）";
			// 
			// dataGridViewPLU
			// 
			this.dataGridViewPLU.AllowUserToAddRows = false;
			this.dataGridViewPLU.AllowUserToDeleteRows = false;
			this.dataGridViewPLU.AllowUserToOrderColumns = true;
			this.dataGridViewPLU.AllowUserToResizeRows = false;
			this.dataGridViewPLU.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPLU.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewPLU.Name = "dataGridViewPLU";
			this.dataGridViewPLU.ReadOnly = true;
			this.dataGridViewPLU.RowHeadersVisible = false;
			this.dataGridViewPLU.RowTemplate.Height = 21;
			this.dataGridViewPLU.Size = new System.Drawing.Size(505, 590);
			this.dataGridViewPLU.TabIndex = 10;
			// 
			// GroupPage
			// 
			this.GroupPage.BackColor = System.Drawing.Color.Transparent;
			this.GroupPage.Controls.Add(this.dataGridViewGroup);
			this.GroupPage.Location = new System.Drawing.Point(4, 25);
			this.GroupPage.Name = "GroupPage";
			this.GroupPage.Padding = new System.Windows.Forms.Padding(3);
			this.GroupPage.Size = new System.Drawing.Size(535, 606);
			this.GroupPage.TabIndex = 7;
			this.GroupPage.Text = "グループ";
			// 
			// dataGridViewGroup
			// 
			this.dataGridViewGroup.AllowUserToAddRows = false;
			this.dataGridViewGroup.AllowUserToDeleteRows = false;
			this.dataGridViewGroup.AllowUserToOrderColumns = true;
			this.dataGridViewGroup.AllowUserToResizeRows = false;
			this.dataGridViewGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewGroup.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewGroup.Name = "dataGridViewGroup";
			this.dataGridViewGroup.ReadOnly = true;
			this.dataGridViewGroup.RowHeadersVisible = false;
			this.dataGridViewGroup.RowTemplate.Height = 21;
			this.dataGridViewGroup.Size = new System.Drawing.Size(505, 589);
			this.dataGridViewGroup.TabIndex = 10;
			// 
			// ClerkPage
			// 
			this.ClerkPage.BackColor = System.Drawing.Color.Transparent;
			this.ClerkPage.Controls.Add(this.dataGridViewClerk);
			this.ClerkPage.Location = new System.Drawing.Point(4, 25);
			this.ClerkPage.Name = "ClerkPage";
			this.ClerkPage.Padding = new System.Windows.Forms.Padding(3);
			this.ClerkPage.Size = new System.Drawing.Size(535, 606);
			this.ClerkPage.TabIndex = 4;
			this.ClerkPage.Text = "担当者";
			// 
			// dataGridViewClerk
			// 
			this.dataGridViewClerk.AllowUserToAddRows = false;
			this.dataGridViewClerk.AllowUserToDeleteRows = false;
			this.dataGridViewClerk.AllowUserToOrderColumns = true;
			this.dataGridViewClerk.AllowUserToResizeRows = false;
			this.dataGridViewClerk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewClerk.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewClerk.Name = "dataGridViewClerk";
			this.dataGridViewClerk.ReadOnly = true;
			this.dataGridViewClerk.RowHeadersVisible = false;
			this.dataGridViewClerk.RowTemplate.Height = 21;
			this.dataGridViewClerk.Size = new System.Drawing.Size(505, 589);
			this.dataGridViewClerk.TabIndex = 10;
			// 
			// HourlyPage
			// 
			this.HourlyPage.BackColor = System.Drawing.Color.Transparent;
			this.HourlyPage.Controls.Add(this.dataGridViewHourly);
			this.HourlyPage.Location = new System.Drawing.Point(4, 25);
			this.HourlyPage.Name = "HourlyPage";
			this.HourlyPage.Padding = new System.Windows.Forms.Padding(3);
			this.HourlyPage.Size = new System.Drawing.Size(535, 606);
			this.HourlyPage.TabIndex = 5;
			this.HourlyPage.Text = "時間帯別";
			// 
			// dataGridViewHourly
			// 
			this.dataGridViewHourly.AllowUserToAddRows = false;
			this.dataGridViewHourly.AllowUserToDeleteRows = false;
			this.dataGridViewHourly.AllowUserToOrderColumns = true;
			this.dataGridViewHourly.AllowUserToResizeRows = false;
			this.dataGridViewHourly.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewHourly.Location = new System.Drawing.Point(15, 11);
			this.dataGridViewHourly.Name = "dataGridViewHourly";
			this.dataGridViewHourly.ReadOnly = true;
			this.dataGridViewHourly.RowHeadersVisible = false;
			this.dataGridViewHourly.RowTemplate.Height = 21;
			this.dataGridViewHourly.Size = new System.Drawing.Size(505, 589);
			this.dataGridViewHourly.TabIndex = 10;
			// 
			// reportMonthCalendar
			// 
			this.reportMonthCalendar.Location = new System.Drawing.Point(555, 22);
			this.reportMonthCalendar.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
			this.reportMonthCalendar.MaxSelectionCount = 1;
			this.reportMonthCalendar.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);
			this.reportMonthCalendar.Name = "reportMonthCalendar";
			this.reportMonthCalendar.TabIndex = 18;
			this.reportMonthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.DateChangedReportCalendar);
			this.reportMonthCalendar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.reportMonthCalendar_MouseUp);
			// 
			// reportMonthComboBox
			// 
			this.reportMonthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.reportMonthComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.reportMonthComboBox.Font = new System.Drawing.Font("MS UI Gothic", 10F);
			this.reportMonthComboBox.FormattingEnabled = true;
			this.reportMonthComboBox.Location = new System.Drawing.Point(43, 33);
			this.reportMonthComboBox.Name = "reportMonthComboBox";
			this.reportMonthComboBox.Size = new System.Drawing.Size(131, 21);
			this.reportMonthComboBox.TabIndex = 21;
			this.reportMonthComboBox.SelectedIndexChanged += new System.EventHandler(this.ReportMonthComboBox_SelectedIndexChanged);
			// 
			// reportMonthGroupBox
			// 
			this.reportMonthGroupBox.Controls.Add(this.reportMonthComboBox);
			this.reportMonthGroupBox.Location = new System.Drawing.Point(555, 22);
			this.reportMonthGroupBox.Name = "reportMonthGroupBox";
			this.reportMonthGroupBox.Size = new System.Drawing.Size(220, 81);
            this.reportMonthGroupBox.TabIndex = 22;
			this.reportMonthGroupBox.TabStop = false;
			this.reportMonthGroupBox.Text = "年/月を指定してください。";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(556, 364);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(222, 62);
			this.label2.TabIndex = 23;
			this.label2.Text = "同一日のデータを複数取込むと、１つのファイルへ結合して書出す時に、取込んだ順番になります。";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(556, 420);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(222, 137);
			this.label1.TabIndex = 24;
			this.label1.Text = "ファイル名の先頭の文字列\r\n  Z001～ : 売上明細\r\n  Z002～ : 取引キー\r\n  Z004～ : PLU（商品）\r\n  Z005～ : 部門\r\n  Z006～ : グループ\r\n  Z009～ : 時間帯" +
    "別\r\n  Z011～ : 担当者";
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
			this.writeOutPeriodButton.TabIndex = 20;
			this.writeOutPeriodButton.Text = "期間を指定して書出す";
			this.writeOutPeriodButton.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.ETP_BTM_LF;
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
			this.writeOutButton.TabIndex = 19;
			this.writeOutButton.Text = "このデータを書出す";
			this.writeOutButton.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.ETP_BTM_LF;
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
			this.importSDCardButton.TabIndex = 17;
			this.importSDCardButton.Text = "SDカードからデータを取込む";
			this.importSDCardButton.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.ETP_BTM_LF;
			this.importSDCardButton.UseVisualStyleBackColor = false;
			this.importSDCardButton.Click += new System.EventHandler(this.ImportSDCardButton_Click);
			// 
			// buttonRenkeiHanjoKaikei
			// 
			this.buttonRenkeiHanjoKaikei.ActiveOn = false;
			this.buttonRenkeiHanjoKaikei.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(191)))));
			this.buttonRenkeiHanjoKaikei.BoldFont = true;
			this.buttonRenkeiHanjoKaikei.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonRenkeiHanjoKaikei.Location = new System.Drawing.Point(555, 575);
			this.buttonRenkeiHanjoKaikei.Name = "buttonRenkeiHanjoKaikei";
			this.buttonRenkeiHanjoKaikei.Size = new System.Drawing.Size(220, 31);
			this.buttonRenkeiHanjoKaikei.TabIndex = 25;
			this.buttonRenkeiHanjoKaikei.Text = "管理者ツールを起動する";
			this.buttonRenkeiHanjoKaikei.TextPos = DORDARIO.ECR.CsECRCV17.CsInterlopCV17.CmnClsCS.EnumTextPos.ETP_BTM_LF;
			this.buttonRenkeiHanjoKaikei.UseVisualStyleBackColor = false;
			this.buttonRenkeiHanjoKaikei.Click += new System.EventHandler(this.buttonRenkeiHanjoKaikei_Click);
			// 
			// ViewReportControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.reportMonthGroupBox);
			this.Controls.Add(this.reportMonthCalendar);
			this.Controls.Add(this.writeOutPeriodButton);
			this.Controls.Add(this.writeOutButton);
			this.Controls.Add(this.importSDCardButton);
			this.Controls.Add(this.buttonRenkeiHanjoKaikei);
			this.Controls.Add(this.reportViewerTabControl);
			this.Name = "ViewReportControl";
			this.Size = new System.Drawing.Size(778, 635);
			this.Load += new System.EventHandler(this.ViewReportControl_Load);
			this.VisibleChanged += new System.EventHandler(this.ViewReportControl_VisibleChanged);
			this.reportViewerTabControl.ResumeLayout(false);
			this.DetailPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDetail)).EndInit();
			this.FuncPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewFunc)).EndInit();
			this.DeptPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewDept)).EndInit();
			this.PLUPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewPLU)).EndInit();
			this.GroupPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).EndInit();
			this.ClerkPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewClerk)).EndInit();
			this.HourlyPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewHourly)).EndInit();
			this.reportMonthGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
