/*
 * Runs one main window that shows either a managed view or a native settings tab in a single
 * editor region. The constructor creates the views once, Load lays them over the hidden
 * editorAreaPanel, and Shown reads the current register and then either opens register selection
 * or clicks the daily report button. A navigation click first lets any open native tab resolve its
 * unsaved changes through ConfirmChanged. It then hides the views and closes tabs through
 * UnvisibleSettingControl, shows its target, and moves the indicator through ActiveButtonOn.
 * Native tabs are opened by posting a custom message to this form's own queue, and WndProc
 * allocates the tab, stores its handle in the matching field and runs it.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;

namespace DORDARIO.ECR.CsECRCV17
{
    /// <summary>
    /// This is the main window. It switches between report, journal, settings, logo and scheduled
    /// change views, and it hosts the native settings tabs in the editor area.
    /// </summary>
    public class ToolMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the child started by DoMainExecInThread, so that the next call to that method can
        /// find it and kill it before starting another.
        /// </summary>
        private System.Diagnostics.Process execProcessInThread;
        /// <summary>
        /// DoFuncExec and DoMainExecInThread both read the file name and arguments from these
        /// fields, so a caller must set them before calling either method. Process.Start throws if
        /// the file name is still empty.
        /// </summary>
        string exeFileNameInThread = "";
        string exeArgumentsInThread = "";

        /// <summary>
        /// Each handle is non-zero only while its native settings tab is open in the editor area.
        /// It is set in WndProc and set back to zero only after that tab agrees to close. The click
        /// guards, ConfirmChanged and UnvisibleSettingControl all rely on this.
        /// </summary>
        IntPtr sectionSettingDlg = System.IntPtr.Zero;
        IntPtr PLUSettingDlg = System.IntPtr.Zero;
        IntPtr scanPLUSettingDlg = System.IntPtr.Zero;
        IntPtr receiptSettingDlg = System.IntPtr.Zero;
        IntPtr stampSettingDlg = System.IntPtr.Zero;
        IntPtr taxSettingDlg = System.IntPtr.Zero;

        /// <summary>
        /// A single instance serves both the daily and the monthly report. Callers set MonthFlag
        /// before each Show to choose which one it displays.
        /// </summary>
        ViewReportControl viewReportControl;

        AnotherSettingControl anotherSettingControl;

        /// <summary>
        /// Its CheckSaveChanged runs before the register changes, before scheduled change mode
        /// starts, and on closing in normal mode. A false result stops each of those actions.
        /// </summary>
        PgmReadWriteControl pgmReadWriteControl;

        ViewEJControl viewEJControl;

        LogoReadWriteControl logoReadWriteControl;

        /// <summary>
        /// Shown in place of pgmReadWriteControl whenever reserveSettingFlag is true. In that mode,
        /// closing consults its CheckSaveChanged instead.
        /// </summary>
        ReserveReadWriteControl reserveReadWriteControl;

        /// <summary>
        /// Once set, this flag stays true for the rest of this form's life, because nothing here
        /// clears it. The read/write button and closing then use reserveReadWriteControl instead of
        /// pgmReadWriteControl.
        /// </summary>
        private bool reserveSettingFlag;
        /// <summary>
        /// These three flags and SDFuncTypeFlag are filled by reference from GetCurRegInfo or
        /// ModifyRegType for the current register.
        /// </summary>
        private bool scanningPLUFlag;
        private bool sheetKeyFlag;
        /// <summary>
        /// Passed unchanged to pgmReadWriteControl and logoReadWriteControl. This form never
        /// inspects the value itself.
        /// </summary>
        private Int32 SDFuncTypeFlag;

        private System.ComponentModel.IContainer components;
        private Controls.ColorButton sectionSettingButton;
        private Controls.ColorButton itemSettingButton;
        private Controls.ColorButton stampSettingButton;
        private Controls.ColorButton receiptSettingButton;
        private Controls.ColorButton settingReadWriteButton;
        private Controls.ColorButton anotherSettingButton;
        private Controls.ColorButton taxSettingButton;
        private Controls.ColorButton viewDailyButton;
        private Controls.ColorButton viewEJButton;
        private Controls.ColorButton viewMonthlyButton;
        private Controls.ColorButton helpButton;
        private Controls.ColorButton reserveSettingButton;
        private Controls.ColorButton endButton;
        private Controls.ColorButton toolsSettingButton;
        /// <summary>
        /// ActiveButtonOn changes only its Y position. Its X stays at the designer value, just
        /// right of the button column.
        /// </summary>
        private ActiveFuncDispControl activeDispControl;
        /// <summary>
        /// Once Load hides it, only its bounds matter. Load uses them to place the views, and
        /// WndProc passes them to each native tab.
        /// </summary>
        private System.Windows.Forms.Panel editorAreaPanel;
        private System.Windows.Forms.Label settingRegLabel;
        private System.Windows.Forms.Label viewRegDataLabel;
        private System.Windows.Forms.Button changeStoreButton;
        private System.Windows.Forms.Label machineNameLabel;
        private System.Windows.Forms.Label storeNameLabel;
        private System.Windows.Forms.Label reserveSettingLabel;
        private System.Windows.Forms.Label makeStampLabel;
        private Controls.ColorButton logoReadWriteButton;
        private System.Windows.Forms.Label reserveNowLabel;
        private System.Windows.Forms.Label reserveExitLabel;
        private Controls.ColorButton scanItemSettingButton;
        /// <summary>
        /// Visible while EnableSettingButton(false) is in effect. It shares its top-left corner
        /// with sectionSettingButton and covers the column down to the other setting buttons.
        /// </summary>
        private System.Windows.Forms.Label readSettingFileLabel;

        /// <summary>
        /// Each view is created once here. After that the views are only shown or hidden, never
        /// recreated. Their Parent and bounds are assigned later, in Load.
        /// </summary>
        public ToolMainForm()
        {
            InitializeComponent();

            viewReportControl = new ViewReportControl();

            anotherSettingControl = new AnotherSettingControl();

            pgmReadWriteControl = new PgmReadWriteControl();

            viewEJControl = new ViewEJControl();

            logoReadWriteControl = new LogoReadWriteControl();

            reserveReadWriteControl = new ReserveReadWriteControl();
        }

        private void ToolMainForm_Load(object sender, System.EventArgs e)
        {
            // Reading Handle creates the window handle if it does not exist yet, so the native
            // calls below receive a real window.
            IntPtr hWnd = this.Handle;

            storeNameLabel.Text = "";
            machineNameLabel.Text = "";

            // ブラウザ実行用一時フォルダ削除
            CV17MFCCS.DeleteTempFolder(hWnd);

            // ツール用一時フォルダがなかったら作成
            CV17MFCCS.FirstRunningCheck(hWnd);

            // 帳票表示
            viewReportControl.Parent = this;
            // The views are laid over the bounds of editorAreaPanel rather than placed inside it.
            // The panel is then hidden and serves only as a layout rectangle, which the native
            // tabs also receive in WndProc.
            viewReportControl.Left = editorAreaPanel.Left;
            viewReportControl.Top = editorAreaPanel.Top;
            viewReportControl.Width = editorAreaPanel.Width;
            viewReportControl.Height = editorAreaPanel.Height;
            // viewReportControl is the only view left visible after Load, and MonthFlag false
            // makes it start on the daily report.
            viewReportControl.MonthFlag = false;
            viewReportControl.Show();

            // その他設定
            anotherSettingControl.Parent = this;
            anotherSettingControl.Left = editorAreaPanel.Left;
            anotherSettingControl.Top = editorAreaPanel.Top;
            anotherSettingControl.Width = editorAreaPanel.Width;
            anotherSettingControl.Height = editorAreaPanel.Height;
            anotherSettingControl.Hide();

            // プログラム動作
            pgmReadWriteControl.Parent = this;
            pgmReadWriteControl.Left = editorAreaPanel.Left;
            pgmReadWriteControl.Top = editorAreaPanel.Top;
            pgmReadWriteControl.Width = editorAreaPanel.Width;
            pgmReadWriteControl.Height = editorAreaPanel.Height;
            pgmReadWriteControl.Hide();
            // Only the two read/write controls get a reference back to this form. None of the
            // other views receive one.
            pgmReadWriteControl.MainForm = this;

            // 予約変更動作
            reserveReadWriteControl.Parent = this;
            reserveReadWriteControl.Left = editorAreaPanel.Left;
            reserveReadWriteControl.Top = editorAreaPanel.Top;
            reserveReadWriteControl.Width = editorAreaPanel.Width;
            reserveReadWriteControl.Height = editorAreaPanel.Height;
            reserveReadWriteControl.Hide();
            reserveReadWriteControl.MainForm = this;

            // 電子ジャーナル閲覧
            viewEJControl.Parent = this;
            viewEJControl.Left = editorAreaPanel.Left;
            viewEJControl.Top = editorAreaPanel.Top;
            viewEJControl.Width = editorAreaPanel.Width;
            viewEJControl.Height = editorAreaPanel.Height;
            viewEJControl.Hide();

            // グラフィックス読込/書込
            logoReadWriteControl.Parent = this;
            logoReadWriteControl.Left = editorAreaPanel.Left;
            logoReadWriteControl.Top = editorAreaPanel.Top;
            logoReadWriteControl.Width = editorAreaPanel.Width;
            logoReadWriteControl.Height = editorAreaPanel.Height;
            logoReadWriteControl.Hide();

            // エディタ領域は見えないようにしておく。
            editorAreaPanel.Hide();

            // バージョン情報取得
            Int32 iProductNameBufferCount = 256;
            // The buffer capacity and the count passed with it must match, so the native side
            // writes at most 256 characters.
            StringBuilder ProductNameVersion = new StringBuilder(iProductNameBufferCount);
            CV17MFCCS.GetToolNameAndVersion(ProductNameVersion, iProductNameBufferCount);
            // The title comes from the native library and replaces the designer text. WndProc
            // later passes this same Text to the about dialog.
            Text = ProductNameVersion.ToString();

            // Needs the window handle, which exists by this point because Handle was read at the
            // top of Load.
            AppendSystemMenu();
        }

        private void ToolMainForm_Shown(object sender, System.EventArgs e)
        {
            CV17MFCCS.ShowInitScreenOnIniFlag(false);

            // 起動時に登録されているレジ名称を表示
            Int32 iRegNo = -1;
            // The buffer capacities come from the interop length constants, and the native side
            // fills in the register and store names.
            StringBuilder sbStoreName = new StringBuilder(CV17MFCCS.STORE_NAME_LEN);
            StringBuilder sbRegName = new StringBuilder(CV17MFCCS.REGISTER_NAME_LEN);
            bool bInit = CV17MFCCS.GetCurRegInfo(sbRegName, sbStoreName, ref iRegNo, ref scanningPLUFlag, ref sheetKeyFlag, ref SDFuncTypeFlag);
            // With no registered register, the viewing and setting buttons are disabled, and
            // register selection opens at once as if clicked.
            if (!bInit || iRegNo < 0)
            {
                EnableAllButton(false);
                viewReportControl.Enabled = false;
                toolsSettingButton.PerformClick();       // レジ指定ボタンをクリックした扱いにする。
                return;
            }

            // 現在登録されているレジ名のINIファイルがあるか調べて、なかったらダウンロードリソースから作成
            CV17MFCCS.CheckUserDataIniFile();

            // Invalidate(true) also marks the child controls for repainting, so the report view
            // redraws with the register's data.
            viewReportControl.Invalidate(true);

            // 画面に表示
            machineNameLabel.Text = sbRegName.ToString();
            storeNameLabel.Text = sbStoreName.ToString();

            // These are the same three pushes that toolsSettingButton_Click makes after a
            // successful selection. A change here should be mirrored there.
            pgmReadWriteControl.SDFuncTypeFlag = SDFuncTypeFlag;
            logoReadWriteControl.SDFuncTypeFlag = SDFuncTypeFlag;
            anotherSettingControl.UseSheetKey(sheetKeyFlag);

            // 起動時は売上日報の閲覧
            if (viewDailyButton.Enabled)
            {
                // PerformClick goes through ViewDailyButton_Click, so the confirm and hide steps
                // and the indicator move run just as for a user click.
                viewDailyButton.PerformClick();
            }
        }

        #region ツール実行

        /// <summary>
        /// SynchronizingObject raises Exited on the UI thread, so ExitChildProcess can touch the
        /// form safely. Exited is raised only because EnableRaisingEvents is true.
        /// </summary>
        private void DoFuncExec()
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // The target comes from the shared fields. The form is not disabled here, but
            // ExitChildProcess enables and shows it when the child ends, which undoes any Enabled
            // = false or Hide a caller applied first.
            p.StartInfo.FileName = exeFileNameInThread;
            p.StartInfo.Arguments = exeArgumentsInThread;
            //指定された実行ファイルを実行するのに使うプロセスオブジェクト
            p.SynchronizingObject = this;
            //指定されアプリケーションの実行が終了したときのイベントハンドラ
            p.Exited += new EventHandler(p_Exited);
            //プロセスが終了したときのイベントを発生させる。
            p.EnableRaisingEvents = true;
            //上記のパラメータで実行ファイルを実行する。
            p.Start();
            // This blocks until the child's message loop is idle. It throws for a process that has
            // no graphical interface.
            p.WaitForInputIdle();
        }

        void p_Exited(object sender, EventArgs e)
        {
            ExitChildProcess();
        }

        /// <summary>
        /// Enables, shows and activates this form again once the child process has ended.
        /// </summary>
        private void ExitChildProcess()
        {
            this.Enabled = true;
            this.Show();
            Activate();
            this.Focus();
        }

        /// <summary>
        /// Like DoFuncExec, this blocks until the child is idle. Unlike DoFuncExec, it keeps the
        /// Process object so that a later call can end it.
        /// </summary>
        private void DoMainExecInThread()
        {
            // Any earlier child is killed first, so only one runs from this path at a time. Kill
            // throws if that process has already exited, and the error is ignored on purpose.
            if (execProcessInThread != null)
            {
                try
                {
                    execProcessInThread.Kill();
                }
                catch (Exception)
                {
                }
                // Cleared before the new start, so if Start below throws, the field does not still
                // refer to the killed process.
                execProcessInThread = null;
            }

            // No Exited handler is attached here, so this path never re-enables the form when the
            // child ends.
            execProcessInThread = new System.Diagnostics.Process();
            execProcessInThread.StartInfo.FileName = exeFileNameInThread;
            execProcessInThread.StartInfo.Arguments = exeArgumentsInThread;
            //指定された実行ファイルを実行するのに使うプロセスオブジェクト
            execProcessInThread.SynchronizingObject = this;
            execProcessInThread.Start();
            execProcessInThread.WaitForInputIdle();
        }
        #endregion

        #region ボタン

        /// <summary>
        /// Covers every button that ActiveButtonOn can highlight. Help and exit are never
        /// highlighted, so they are not listed. A new navigation button needs a line here, or two
        /// buttons will show as active.
        /// </summary>
        private void ActiveOffAllButton()
        {
            viewDailyButton.ActiveOn = false;
            viewMonthlyButton.ActiveOn = false;
            viewEJButton.ActiveOn = false;
            settingReadWriteButton.ActiveOn = false;
            sectionSettingButton.ActiveOn = false;
            itemSettingButton.ActiveOn = false;
            scanItemSettingButton.ActiveOn = false;     // 2018/3/29 >>>>
            receiptSettingButton.ActiveOn = false;
            stampSettingButton.ActiveOn = false;
            taxSettingButton.ActiveOn = false;
            anotherSettingButton.ActiveOn = false;
            reserveSettingButton.ActiveOn = false;      // 2007/1/9
            toolsSettingButton.ActiveOn = false;
            logoReadWriteButton.ActiveOn = false;       // 2007/7/10
        }

        private void ActiveButtonOn(Controls.ColorButton activeControl)
        {
            ActiveOffAllButton();
            activeControl.ActiveOn = true;

            // Location is a copy of a struct, so the changed Point has to be assigned back for the
            // move to take effect.
            Point pt = activeDispControl.Location;
            Int32 iHlt = activeDispControl.Height;
            // Centres the indicator on the active button, using integer division. Example: Top
            // 120, Height 27 and indicator height 66 give 120 + 13 - 33 = 100.
            pt.Y = activeControl.Top + activeControl.Height / 2 - (iHlt / 2);
            activeDispControl.Location = pt;
        }

        /// <summary>
        /// Runs register selection through the native ModifyRegType call. It then updates the name
        /// labels, the button states and the child controls' flags from what that call returns.
        /// </summary>
        private void toolsSettingButton_Click(object sender, EventArgs e)
        {
            // Unsaved changes in an open tab and in the program read/write view are both resolved
            // before the register is changed. A false from either one keeps the current register.
            if (!ConfirmChanged())
            {
                return;
            }

            // プログラム設定内のチェック変更
            if (!pgmReadWriteControl.CheckSaveChanged())
            {
                return;
            }

            IntPtr hWnd = this.Handle;

            string strOpenFileName = "";
            Int32 iRegNo = -1;       // 戻り値のレジスタ番号
            bool bNew = false;
            StringBuilder sbStoreName = new StringBuilder(CV17MFCCS.STORE_NAME_LEN);
            StringBuilder sbRegName = new StringBuilder(CV17MFCCS.REGISTER_NAME_LEN);
            Int32 iReg = iRegNo;
            // The three flag fields are passed by reference, so they hold the native side's values
            // before iRegNo is checked, including on the no-register path.
            CV17MFCCS.ModifyRegType(hWnd, strOpenFileName, sbRegName, sbStoreName, ref iRegNo, ref bNew, ref scanningPLUFlag, ref sheetKeyFlag, ref SDFuncTypeFlag);
            // A negative number means no register was chosen. The labels still show whatever names
            // came back, and only register selection, help and exit stay usable.
            if (iRegNo < 0)
            {
                // 画面に表示
                machineNameLabel.Text = sbRegName.ToString();
                storeNameLabel.Text = sbStoreName.ToString();

                EnableAllButton(false);
                viewReportControl.Enabled = false;

                viewReportControl.Invalidate(true);

                // Besides disabling the setting buttons, this also brings the read-settings prompt
                // over them.
                EnableSettingButton(false);

                pgmReadWriteControl.DisableWritePgmButton();

                return;
            }

            // 設定ファイルをダウンロードフォルダから複製
            CV17MFCCS.CheckUserDataIniFile();

            // 画面に表示
            machineNameLabel.Text = sbRegName.ToString();
            storeNameLabel.Text = sbStoreName.ToString();

            // Re-enables the report view, which the no-register path here and in
            // ToolMainForm_Shown disables.
            viewReportControl.Enabled = true;

            viewReportControl.Invalidate(true);

            // The flags returned for the new register must reach the child controls here, as they
            // do in ToolMainForm_Shown. Otherwise those controls keep the old register's SD card
            // and sheet key behaviour.
            pgmReadWriteControl.SDFuncTypeFlag = SDFuncTypeFlag;
            logoReadWriteControl.SDFuncTypeFlag = SDFuncTypeFlag;
            anotherSettingControl.UseSheetKey(sheetKeyFlag);

            // Register info is loaded, but the item setting buttons stay disabled until a settings
            // file has been read.
            if (bNew || iReg < 0)
            {
                EnableAllButton(true);
                EnableSettingButton(false);

                pgmReadWriteControl.DisableWritePgmButton();

                // 売上日報に飛ぶ
                if (viewDailyButton.Enabled)
                {
                    viewDailyButton.PerformClick();
                }
            }
        }

        /// <summary>
        /// This shares the register selection path, including its unsaved change checks.
        /// </summary>
        private void changeStoreButton_Click(object sender, System.EventArgs e)
        {
            toolsSettingButton.PerformClick();
        }

        /// <summary>
        /// Hides every managed view, then closes any open native tab. It returns false as soon as
        /// one tab refuses to close. A refused tab keeps its handle, so the next call asks it
        /// again. Tabs already closed in this call stay closed.
        /// </summary>
        private bool UnvisibleSettingControl()
        {
            // Only these five views are hidden here. A false return comes after they are hidden,
            // so a caller that stops then leaves none of them showing.
            viewReportControl.Hide();
            anotherSettingControl.Hide();
            viewEJControl.Hide();
            pgmReadWriteControl.Hide();
            logoReadWriteControl.Hide();        // 2007/07/10

            // Tabs are checked in a fixed order: section, PLU, scanned PLU, stamp, receipt, tax.
            // Each opening path runs this method first, so normally at most one handle is
            // non-zero.
            if (sectionSettingDlg != System.IntPtr.Zero)
            {
                // The section, PLU and scanned PLU tabs share the ItemSetTab close call. Stamp,
                // receipt and tax each use their own call.
                if (!CV17MFCCS.FormInsideCloseItemSetTab(sectionSettingDlg))
                {
                    return false;
                }
                sectionSettingDlg = System.IntPtr.Zero;
            }

            if (PLUSettingDlg != System.IntPtr.Zero)
            {
                if (!CV17MFCCS.FormInsideCloseItemSetTab(PLUSettingDlg))
                {
                    return false;
                }
                PLUSettingDlg = System.IntPtr.Zero;
            }
            // スキャンPLU 2018/3/9 >>>>
            if (scanPLUSettingDlg != System.IntPtr.Zero)
            {
                if (!CV17MFCCS.FormInsideCloseItemSetTab(scanPLUSettingDlg))
                {
                    return false;
                }
                scanPLUSettingDlg = System.IntPtr.Zero;
            }
            // スキャンPLU 2018/3/9 <<<<

            if (stampSettingDlg != System.IntPtr.Zero)
            {
                if (!CV17MFCCS.FormInsideCloseStampSetTab(stampSettingDlg))
                {
                    return false;
                }
                stampSettingDlg = System.IntPtr.Zero;
            }

            if (receiptSettingDlg != System.IntPtr.Zero)
            {
                if (!CV17MFCCS.FormInsideClosePrtReceiptSetTab(receiptSettingDlg))
                {
                    return false;
                }
                receiptSettingDlg = System.IntPtr.Zero;
            }

            if (taxSettingDlg != System.IntPtr.Zero)
            {
                if (!CV17MFCCS.FormInsideCloseTaxTabDlg(taxSettingDlg))
                {
                    return false;
                }
                taxSettingDlg = System.IntPtr.Zero;
            }
            return true;
        }

        /// <summary>
        /// Lets each open native tab resolve its unsaved changes. A false from any of them means
        /// the user cancelled, and the caller must keep the current screen.
        /// </summary>
        private bool ConfirmChanged()
        {
            // The && short-circuits, so the native confirm runs only for a non-zero handle. This
            // method only asks; callers still rely on UnvisibleSettingControl to close the tab.
            if (sectionSettingDlg != System.IntPtr.Zero && !CV17MFCCS.ConfirmChangedItemSetTab(sectionSettingDlg))
            {
                return false;
            }

            if (PLUSettingDlg != System.IntPtr.Zero && !CV17MFCCS.ConfirmChangedItemSetTab(PLUSettingDlg))
            {
                return false;
            }
            // スキャンPLU 2018/3/9 >>>>
            if (scanPLUSettingDlg != System.IntPtr.Zero && !CV17MFCCS.ConfirmChangedItemSetTab(scanPLUSettingDlg))
            {
                return false;
            }
            // スキャンPLU 2018/3/9 <<<<
            if (stampSettingDlg != System.IntPtr.Zero && !CV17MFCCS.ConfirmChangedeStampSetTab(stampSettingDlg))
            {
                return false;
            }

            if (receiptSettingDlg != System.IntPtr.Zero && !CV17MFCCS.ConfirmChangedPrtReceiptSetTab(receiptSettingDlg))
            {
                return false;
            }

            if (taxSettingDlg != System.IntPtr.Zero && !CV17MFCCS.ConfirmChangedTaxTabDlg(taxSettingDlg))
            {
                return false;
            }

            return true;
        }

        private void ViewDailyButton_Click(object sender, System.EventArgs e)
        {
            // ConfirmChanged runs before anything is closed, so a cancel leaves the open tab and
            // the highlighted button exactly as they were.
            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            // MonthFlag is set before Show so the view opens on the daily report.
            // ViewMonthlyButton_Click sets it to true instead.
            viewReportControl.MonthFlag = false;
            viewReportControl.Show();

            ActiveButtonOn(viewDailyButton);
        }

        private void ViewMonthlyButton_Click(object sender, System.EventArgs e)
        {
            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            viewReportControl.MonthFlag = true;
            viewReportControl.Show();

            ActiveButtonOn(viewMonthlyButton);
        }

        private void ViewEJButton_Click(object sender, System.EventArgs e)
        {
            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            // The same sequence as the report buttons, except that the electronic journal view has
            // no mode flag to set.
            viewEJControl.Show();

            ActiveButtonOn(viewEJButton);
        }

        private void SettingReadWriteButton_Click(object sender, System.EventArgs e)
        {
            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            // The choice depends only on reserveSettingFlag. Once scheduled change mode starts,
            // this button always leads to the scheduled change view.
            if (!reserveSettingFlag)
            {
                pgmReadWriteControl.Show();
            }
            else
            {
                reserveReadWriteControl.Show();
            }

            ActiveButtonOn(settingReadWriteButton);
        }

        /// <summary>
        /// Posting instead of opening the tab directly lets the click handler return first. WndProc
        /// then creates the tab when the message loop dispatches the message.
        /// </summary>
        private void DoModalMFCDialog(Win32CS.eWindowMessage eWinMsg)
        {
            IntPtr hWnd = this.Handle;

            // ModelessマルチスレッドなアプリケーションでModal MFCダイアログを呼ぶ方法
            //  http://support2.microsoft.com/default.aspx?scid=kb;ja;158262
            Win32CS.PostMessage(hWnd, eWinMsg, System.IntPtr.Zero, System.IntPtr.Zero);
        }

        private void SectionSettingButton_Click(object sender, System.EventArgs e)
        {
            // A tab that is already open is left as it is; posting again would allocate a second
            // tab over the same area. Unsaved changes are checked before anything is closed, so a
            // cancel leaves the screen untouched.
            if (sectionSettingDlg != System.IntPtr.Zero)
            {
                return;
            }

            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            // The highlight is moved before posting, because the tab itself appears only later,
            // from WndProc.
            ActiveButtonOn(sectionSettingButton);
            DoModalMFCDialog(Win32CS.eWindowMessage.WM_MODALDIALOG_SECTIONSETTING);
        }

        private void ItemSettingButton_Click(object sender, System.EventArgs e)
        {
            // The same early return as SectionSettingButton_Click, keyed on the PLU tab's handle.
            if (PLUSettingDlg != System.IntPtr.Zero)
            {
                return;
            }

            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            ActiveButtonOn(itemSettingButton);
            DoModalMFCDialog(Win32CS.eWindowMessage.WM_MODALDIALOG_ITEMSETTING);
        }
        // スキャンPLU 2018/3/7 >>>>
        private void scanItemSettingButton_Click(object sender, System.EventArgs e)
        {
            // The button can be clicked only when enabled, and EnableSettingButton enables it only
            // if scanningPLUFlag is true.
            if (scanPLUSettingDlg != System.IntPtr.Zero)
            {
                return;
            }

            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            ActiveButtonOn(scanItemSettingButton);
            DoModalMFCDialog(Win32CS.eWindowMessage.WM_MODALDIALOG_SCANITEMSETTING);
        }
        // スキャンPLU 2018/3/7 ＜＜＜＜

        private void ReceiptSettingButton_Click(object sender, System.EventArgs e)
        {
            // Receipt uses its own tab type, but the guard and confirm order are the same as for
            // the item tabs.
            if (receiptSettingDlg != System.IntPtr.Zero)
            {
                return;
            }

            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            ActiveButtonOn(receiptSettingButton);
            DoModalMFCDialog(Win32CS.eWindowMessage.WM_MODALDIALOG_PRTRECEIPTSETTING);
        }

        private void StampSettingButton_Click(object sender, System.EventArgs e)
        {
            // Stamp is not one of the buttons EnableSettingButton controls. Only EnableAllButton
            // and scheduled change mode affect it.
            if (stampSettingDlg != System.IntPtr.Zero)
            {
                return;
            }

            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            ActiveButtonOn(stampSettingButton);
            DoModalMFCDialog(Win32CS.eWindowMessage.WM_MODALDIALOG_STAMPSETTING);
        }

        private void TaxSettingButton_Click(object sender, System.EventArgs e)
        {
            // The tax tab follows the same guard, confirm, close, highlight and post order as the
            // other native tabs.
            if (taxSettingDlg != System.IntPtr.Zero)
            {
                return;
            }

            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            ActiveButtonOn(taxSettingButton);
            DoModalMFCDialog(Win32CS.eWindowMessage.WM_MODALDIALOG_TAXSETTING);
        }

        private void AnotherSettingButton_Click(object sender, System.EventArgs e)
        {
            // There is no handle guard, because this shows a managed view. Clicking it again while
            // it is shown re-runs the hide and show.
            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            anotherSettingControl.Show();

            ActiveButtonOn(anotherSettingButton);
        }

        private void ReserveSettingButton_Click(object sender, System.EventArgs e)
        {
            if (!ConfirmChanged())
            {
                return;
            }

            // プログラム設定内のチェック変更
            if (!pgmReadWriteControl.CheckSaveChanged())
            {
                return;
            }

            // The flag is set before the read/write button is clicked, so that click shows the
            // scheduled change view.
            reserveSettingFlag = true;

            // Nothing in this form hides these two labels again, so they stay for the rest of the
            // session.
            reserveNowLabel.Show();
            reserveExitLabel.Show();
            // In scheduled change mode the register cannot be changed, and the viewing, stamp and
            // logo buttons are hidden. reserveExitLabel tells the user to restart to leave this
            // mode.
            HideNormalNoReserveControl();

            // 予約変更保存ボタンへ
            settingReadWriteButton.PerformClick();
        }

        private void HelpButton_Click(object sender, System.EventArgs e)
        {
            IntPtr hWnd = this.Handle;
            // The native call receives the window handle. No view is switched, and the highlight
            // does not change.
            CV17MFCCS.ShowHelpPDF(hWnd);
        }

        private void EndButton_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, where unsaved changes can still cancel it.
            this.Close();
        }

        /// <summary>
        /// The settings tabs are opened here from the posted messages, not in the click handlers.
        /// Each handle is stored before its DoModal call, so the other handlers can see that tab as
        /// open.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // ｱﾌﾟﾘで定義したﾒｯｾｰｼﾞによる処理呼び出し
            //  普通に処理すると iThreadId がとれない
            if (m.Msg == (int)Win32CS.eWindowMessage.WM_MODALDIALOG_SECTIONSETTING)
            {
                IntPtr hWnd = this.Handle;
                // The option string selects which list the shared ItemSetTab edits. The tab
                // receives the editor panel rectangle as left, top, right and bottom in this
                // form's client coordinates.
                sectionSettingDlg = CV17MFCCS.AllocItemSetTab(hWnd, editorAreaPanel.Left, editorAreaPanel.Top, editorAreaPanel.Right, editorAreaPanel.Bottom, CV17MFCCS.stringOptionSection);
                CV17MFCCS.FormInsideDoModalItemSetTab(sectionSettingDlg);
            }
            else if (m.Msg == (int)Win32CS.eWindowMessage.WM_MODALDIALOG_ITEMSETTING)
            {
                IntPtr hWnd = this.Handle;
                PLUSettingDlg = CV17MFCCS.AllocItemSetTab(hWnd, editorAreaPanel.Left, editorAreaPanel.Top, editorAreaPanel.Right, editorAreaPanel.Bottom, CV17MFCCS.stringOptionPLU);
                CV17MFCCS.FormInsideDoModalItemSetTab(PLUSettingDlg);
            }
            // スキャンPLU 2018/3/7 >>>>
            else if (m.Msg == (int)Win32CS.eWindowMessage.WM_MODALDIALOG_SCANITEMSETTING)
            {
                IntPtr hWnd = this.Handle;
                scanPLUSettingDlg = CV17MFCCS.AllocItemSetTab(hWnd, editorAreaPanel.Left, editorAreaPanel.Top, editorAreaPanel.Right, editorAreaPanel.Bottom, CV17MFCCS.stringOptionScanPLU);
                CV17MFCCS.FormInsideDoModalItemSetTab(scanPLUSettingDlg);
            }
            // スキャンPLU 2018/3/7 ＜＜＜＜
            else if (m.Msg == (int)Win32CS.eWindowMessage.WM_MODALDIALOG_PRTRECEIPTSETTING)
            {
                IntPtr hWnd = this.Handle;
                // The receipt tab takes no option string, and its handle is stored before its own
                // DoModal call, just like the others.
                receiptSettingDlg = CV17MFCCS.AllocPrtReceiptSetTab(hWnd, editorAreaPanel.Left, editorAreaPanel.Top, editorAreaPanel.Right, editorAreaPanel.Bottom);
                CV17MFCCS.FormInsideDoModalPrtReceiptSetTab(receiptSettingDlg);
                // This branch returns before base.WndProc, so the receipt message never reaches
                // the default handler. The other custom messages fall through to it.
                return;
            }
            else if (m.Msg == (int)Win32CS.eWindowMessage.WM_MODALDIALOG_STAMPSETTING)
            {
                IntPtr hWnd = this.Handle;
                stampSettingDlg = CV17MFCCS.AllocStampSetTab(hWnd, editorAreaPanel.Left, editorAreaPanel.Top, editorAreaPanel.Right, editorAreaPanel.Bottom);
                CV17MFCCS.FormInsideDoModalStampSetTab(stampSettingDlg);
            }
            else if (m.Msg == (int)Win32CS.eWindowMessage.WM_MODALDIALOG_TAXSETTING)
            {
                IntPtr hWnd = this.Handle;
                taxSettingDlg = CV17MFCCS.AllocTaxTabDlg(hWnd, editorAreaPanel.Left, editorAreaPanel.Top, editorAreaPanel.Right, editorAreaPanel.Bottom);
                CV17MFCCS.FormInsideDoModalTaxTabDlg(taxSettingDlg);
            }
            // Form にｼｽﾃﾑ ﾒﾆｭｰの“About ..."に対するｺﾏﾝﾄﾞ ﾒｯｾｰｼﾞが送られる (WM_SYSCOMMAND)
            else if (m.Msg == 0x0112 && m.WParam == System.IntPtr.Zero)
            {
                // The WParam test matches the item ID that AppendSystemMenu adds. ShowDialog
                // blocks until the about dialog closes, and the message then still reaches
                // base.WndProc.
                AboutTool aboutTool = new AboutTool();
                aboutTool.ToolNameVersion = this.Text;
                aboutTool.ShowDialog();
            }


            // Every message except the receipt one reaches the default handler, the other custom
            // ones included.
            base.WndProc(ref m);
        }

        private void LogoReadWriteButton_Click(object sender, System.EventArgs e)
        {
            if (!ConfirmChanged())
            {
                return;
            }

            if (!UnvisibleSettingControl())
            {
                return;
            }

            // Like the other managed views, this needs no handle guard. The confirm and close
            // steps run before it is shown.
            logoReadWriteControl.Show();

            ActiveButtonOn(logoReadWriteButton);
        }

        #endregion // ボタン

        /// <summary>
        /// The scanned product button can only be enabled when the current register reports
        /// scanning PLU support. The label has the same top-left corner as the setting buttons and
        /// is brought to the front so its prompt covers them while they are disabled.
        /// </summary>
        public void EnableSettingButton(bool enable)
        {
            sectionSettingButton.Enabled = enable;
            itemSettingButton.Enabled = enable;
            if (enable)
            {
                // Example: EnableSettingButton(true) with scanningPLUFlag false enables the
                // section, PLU, receipt, other and tax buttons and leaves the scanned PLU button
                // disabled.
                scanItemSettingButton.Enabled = scanningPLUFlag;
            }
            else
            {
                scanItemSettingButton.Enabled = enable;
            }
            receiptSettingButton.Enabled = enable;
            anotherSettingButton.Enabled = enable;
            taxSettingButton.Enabled = enable;

            if (!enable)
            {
                readSettingFileLabel.BringToFront();
                readSettingFileLabel.Visible = true;
            }
            else
            {
                // The label is hidden when the buttons are enabled, so it no longer covers them.
                readSettingFileLabel.Visible = false;
            }
        }

        /// <summary>
        /// Calling EnableSettingButton(false) here also brings up the prompt label over the setting
        /// buttons.
        /// </summary>
        private void HideNormalNoReserveControl()
        {
            changeStoreButton.Enabled = false;

            viewDailyButton.Hide();
            viewEJButton.Hide();
            viewMonthlyButton.Hide();
            stampSettingButton.Hide();
            reserveSettingButton.Hide();

            viewRegDataLabel.Hide();
            // Together with disabling changeStoreButton above, this closes both ways into
            // toolsSettingButton_Click.
            toolsSettingButton.Hide();
            reserveSettingLabel.Hide();
            makeStampLabel.Hide();
            logoReadWriteButton.Hide();

            EnableSettingButton(false);
        }

        /// <summary>
        /// This does not touch the item setting buttons, which EnableSettingButton controls.
        /// Register selection, help and exit are never disabled here, so a way out always remains.
        /// </summary>
        private void EnableAllButton(bool enable)
        {
            viewDailyButton.Enabled = enable;
            viewEJButton.Enabled = enable;
            viewMonthlyButton.Enabled = enable;
            stampSettingButton.Enabled = enable;
            reserveSettingButton.Enabled = enable;
            settingReadWriteButton.Enabled = enable;
            reserveSettingLabel.Enabled = enable;
            makeStampLabel.Enabled = enable;
            logoReadWriteButton.Enabled = enable;
            viewRegDataLabel.Enabled = enable;
            settingRegLabel.Enabled = enable;
            // Enabled changes only how the label looks. Whether it is visible is decided by
            // EnableSettingButton.
            readSettingFileLabel.Enabled = enable;
        }

        /// <summary>
        /// The open tab's ConfirmChanged and the save check that matches the current mode decide
        /// whether closing goes ahead. Cancel is set when either of them returns false.
        /// </summary>
        private void ToolMainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Stays false unless the save check for the current mode fails. It is assigned to
            // e.Cancel only once, at the end.
            bool ret = false;

            // Both branches call ConfirmChanged in the same way. Only the control whose
            // CheckSaveChanged is consulted differs.
            if (!reserveSettingFlag)
            {
                if (!ConfirmChanged())
                {
                    e.Cancel = true;
                    return;
                }

                // プログラム設定内のチェック変更
                if (!pgmReadWriteControl.CheckSaveChanged())
                {
                    // A false from the save check cancels closing, just as it stops register
                    // selection and scheduled change mode elsewhere.
                    ret = true;
                }
            }
            else
            {
                if (!ConfirmChanged())
                {
                    e.Cancel = true;
                    return;
                }

                // 予約変更プログラム設定内のチェック変更
                if (!reserveReadWriteControl.CheckSaveChanged())
                {
                    ret = true;
                }
            }

            e.Cancel = ret;
        }

        // システム メニューに新規項目を追加する
        [DllImport("USER32.DLL")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, UInt32 bRevert);

        /// <summary>
        /// These are imported from user32 to edit the window's own system menu, which WinForms does
        /// not expose.
        /// </summary>
        [DllImport("USER32.DLL")]
        private static extern bool AppendMenu(IntPtr hMenu, UInt32 uFlags, UInt32 uIDNewItem, string lpNewItem);

        // MENU uFlags
        private const UInt32 MF_BYCOMMAND = 0x00000000;
        /// <summary>
        /// MF_STRING and MF_BYCOMMAND are both zero, so the item below is added as a plain text
        /// entry by flags alone.
        /// </summary>
        private const UInt32 MF_STRING = 0x00000000;
        private const UInt32 MF_SEPARATOR = 0x00000800;

        private void AppendSystemMenu()
        {
            // A bRevert of 0 returns the window's current system menu for editing. The item ID 0
            // added here is the value WndProc matches.
            IntPtr hSysMenu = GetSystemMenu(this.Handle, 0);
            // The separator is appended first so the new item sits apart from the standard system
            // menu entries.
            AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
            // Choosing this item sends WM_SYSCOMMAND with the item ID in WParam, which WndProc
            // handles by opening the about dialog.
            AppendMenu(hSysMenu, MF_STRING, 0, "カシオ レジスター ツールについて...");
        }


        /// <summary>
        /// リソースを破棄する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released explicitly. The views attached through Parent
            // in Load are in this form's Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Control disposal also disposes the child controls, so the managed views created in
            // the constructor are released here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The editor panel at 291,12 with size 780 by 635 defines where every
        /// view and native tab is placed. The item setting buttons start disabled, and
        /// readSettingFileLabel sits at the same point as sectionSettingButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolMainForm));
            this.editorAreaPanel = new System.Windows.Forms.Panel();
            this.settingRegLabel = new System.Windows.Forms.Label();
            this.viewRegDataLabel = new System.Windows.Forms.Label();
            this.changeStoreButton = new System.Windows.Forms.Button();
            this.machineNameLabel = new System.Windows.Forms.Label();
            this.storeNameLabel = new System.Windows.Forms.Label();
            this.reserveSettingLabel = new System.Windows.Forms.Label();
            this.makeStampLabel = new System.Windows.Forms.Label();
            this.reserveNowLabel = new System.Windows.Forms.Label();
            this.reserveExitLabel = new System.Windows.Forms.Label();
            this.scanItemSettingButton = new Controls.ColorButton();
            this.logoReadWriteButton = new Controls.ColorButton();
            this.toolsSettingButton = new Controls.ColorButton();
            this.endButton = new Controls.ColorButton();
            this.reserveSettingButton = new Controls.ColorButton();
            this.viewDailyButton = new Controls.ColorButton();
            this.viewEJButton = new Controls.ColorButton();
            this.viewMonthlyButton = new Controls.ColorButton();
            this.settingReadWriteButton = new Controls.ColorButton();
            this.helpButton = new Controls.ColorButton();
            this.anotherSettingButton = new Controls.ColorButton();
            this.taxSettingButton = new Controls.ColorButton();
            this.stampSettingButton = new Controls.ColorButton();
            this.receiptSettingButton = new Controls.ColorButton();
            this.itemSettingButton = new Controls.ColorButton();
            this.sectionSettingButton = new Controls.ColorButton();
            this.readSettingFileLabel = new System.Windows.Forms.Label();
            this.activeDispControl = new ActiveFuncDispControl();
            this.SuspendLayout();
            // 
            // editorAreaPanel
            // 
            this.editorAreaPanel.Location = new System.Drawing.Point(291, 12);
            this.editorAreaPanel.Name = "editorAreaPanel";
            this.editorAreaPanel.Size = new System.Drawing.Size(780, 635);
            this.editorAreaPanel.TabIndex = 22;
            // 
            // settingRegLabel
            // 
            this.settingRegLabel.BackColor = System.Drawing.Color.Transparent;
            this.settingRegLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.settingRegLabel.Location = new System.Drawing.Point(10, 211);
            this.settingRegLabel.Name = "settingRegLabel";
            this.settingRegLabel.Size = new System.Drawing.Size(268, 18);
            this.settingRegLabel.TabIndex = 8;
            this.settingRegLabel.Text = "レジスターの設定";
            // 
            // viewRegDataLabel
            // 
            this.viewRegDataLabel.BackColor = System.Drawing.Color.Transparent;
            this.viewRegDataLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.viewRegDataLabel.Location = new System.Drawing.Point(10, 98);
            this.viewRegDataLabel.Name = "viewRegDataLabel";
            this.viewRegDataLabel.Size = new System.Drawing.Size(268, 18);
            this.viewRegDataLabel.TabIndex = 4;
            this.viewRegDataLabel.Text = "売上データの閲覧";
            // 
            // changeStoreButton
            // 
            this.changeStoreButton.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.changeStoreButton.Image = ((System.Drawing.Image)(resources.GetObject("changeStoreButton.Image")));
            this.changeStoreButton.Location = new System.Drawing.Point(15, 18);
            this.changeStoreButton.Name = "changeStoreButton";
            this.changeStoreButton.Size = new System.Drawing.Size(45, 36);
            this.changeStoreButton.TabIndex = 0;
            this.changeStoreButton.UseVisualStyleBackColor = false;
            this.changeStoreButton.Click += new System.EventHandler(this.changeStoreButton_Click);
            // 
            // machineNameLabel
            // 
            this.machineNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.machineNameLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.machineNameLabel.Location = new System.Drawing.Point(70, 36);
            this.machineNameLabel.Name = "machineNameLabel";
            this.machineNameLabel.Size = new System.Drawing.Size(215, 18);
            this.machineNameLabel.TabIndex = 2;
            this.machineNameLabel.Text = "TE-400";
            this.machineNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // storeNameLabel
            // 
            this.storeNameLabel.AutoEllipsis = true;
            this.storeNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.storeNameLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.storeNameLabel.Location = new System.Drawing.Point(70, 18);
            this.storeNameLabel.Name = "storeNameLabel";
            this.storeNameLabel.Size = new System.Drawing.Size(215, 20);
            this.storeNameLabel.TabIndex = 1;
            this.storeNameLabel.Text = "レジスター機種";
            this.storeNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // reserveSettingLabel
            // 
            this.reserveSettingLabel.BackColor = System.Drawing.Color.Transparent;
            this.reserveSettingLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.reserveSettingLabel.Location = new System.Drawing.Point(10, 535);
            this.reserveSettingLabel.Name = "reserveSettingLabel";
            this.reserveSettingLabel.Size = new System.Drawing.Size(268, 18);
            this.reserveSettingLabel.TabIndex = 19;
            this.reserveSettingLabel.Text = "レジスターの予約変更の設定";
            // 
            // makeStampLabel
            // 
            this.makeStampLabel.BackColor = System.Drawing.Color.Transparent;
            this.makeStampLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.makeStampLabel.Location = new System.Drawing.Point(10, 450);
            this.makeStampLabel.Name = "makeStampLabel";
            this.makeStampLabel.Size = new System.Drawing.Size(268, 18);
            this.makeStampLabel.TabIndex = 16;
            this.makeStampLabel.Text = "電子店名スタンプの作成";
            // 
            // reserveNowLabel
            // 
            this.reserveNowLabel.BackColor = System.Drawing.Color.FromArgb(255, 220, 226);
            this.reserveNowLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reserveNowLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.reserveNowLabel.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.reserveNowLabel.Location = new System.Drawing.Point(14, 105);
            this.reserveNowLabel.Name = "reserveNowLabel";
            this.reserveNowLabel.Size = new System.Drawing.Size(264, 56);
            this.reserveNowLabel.TabIndex = 0;
            this.reserveNowLabel.Text = "SDカードからの予約変更の設定中";
            this.reserveNowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.reserveNowLabel.UseMnemonic = false;
            this.reserveNowLabel.Visible = false;
            // 
            // reserveExitLabel
            // 
            this.reserveExitLabel.BackColor = System.Drawing.Color.Transparent;
            this.reserveExitLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.reserveExitLabel.Location = new System.Drawing.Point(22, 535);
            this.reserveExitLabel.Name = "reserveExitLabel";
            this.reserveExitLabel.Size = new System.Drawing.Size(260, 59);
            this.reserveExitLabel.TabIndex = 21;
            this.reserveExitLabel.Text = "現行の設定に戻るには、ツールを\r\n終了して、再起動してください。";
            this.reserveExitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reserveExitLabel.Visible = false;
            // 
            // scanItemSettingButton
            // 
            this.scanItemSettingButton.ActiveOn = false;
            this.scanItemSettingButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.scanItemSettingButton.BoldFont = true;
            this.scanItemSettingButton.Enabled = false;
            this.scanItemSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.scanItemSettingButton.Location = new System.Drawing.Point(22, 329);
            this.scanItemSettingButton.Name = "scanItemSettingButton";
            this.scanItemSettingButton.Size = new System.Drawing.Size(254, 27);
            this.scanItemSettingButton.TabIndex = 12;
            this.scanItemSettingButton.Text = "ｽｷｬﾆﾝｸﾞPLU(商品)を設定する";
            this.scanItemSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.scanItemSettingButton.UseVisualStyleBackColor = false;
            this.scanItemSettingButton.Click += new System.EventHandler(this.scanItemSettingButton_Click);
            // 
            // logoReadWriteButton
            // 
            this.logoReadWriteButton.ActiveOn = false;
            this.logoReadWriteButton.BackColor = System.Drawing.Color.FromArgb(255, 230, 155);
            this.logoReadWriteButton.BoldFont = true;
            this.logoReadWriteButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.logoReadWriteButton.Location = new System.Drawing.Point(22, 472);
            this.logoReadWriteButton.Name = "logoReadWriteButton";
            this.logoReadWriteButton.Size = new System.Drawing.Size(254, 27);
            this.logoReadWriteButton.TabIndex = 17;
            this.logoReadWriteButton.Text = "読み込みや書き込みをする";
            this.logoReadWriteButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.logoReadWriteButton.UseVisualStyleBackColor = false;
            this.logoReadWriteButton.Click += new System.EventHandler(this.LogoReadWriteButton_Click);
            // 
            // toolsSettingButton
            // 
            this.toolsSettingButton.ActiveOn = false;
            this.toolsSettingButton.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.toolsSettingButton.BoldFont = true;
            this.toolsSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.toolsSettingButton.Location = new System.Drawing.Point(15, 59);
            this.toolsSettingButton.Name = "toolsSettingButton";
            this.toolsSettingButton.Size = new System.Drawing.Size(205, 28);
            this.toolsSettingButton.TabIndex = 3;
            this.toolsSettingButton.Text = "レジスター機種を設定する";
            this.toolsSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.toolsSettingButton.UseVisualStyleBackColor = false;
            this.toolsSettingButton.Click += new System.EventHandler(this.toolsSettingButton_Click);
            // 
            // endButton
            // 
            this.endButton.ActiveOn = false;
            this.endButton.BackColor = System.Drawing.Color.FromArgb(255, 191, 191);
            this.endButton.BoldFont = true;
            this.endButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.endButton.Location = new System.Drawing.Point(150, 615);
            this.endButton.Name = "endButton";
            this.endButton.Size = new System.Drawing.Size(122, 31);
            this.endButton.TabIndex = 25;
            this.endButton.Text = "終了";
            this.endButton.TextPos = CmnClsCS.EnumTextPos.Center;
            this.endButton.UseVisualStyleBackColor = false;
            this.endButton.Click += new System.EventHandler(this.EndButton_Click);
            // 
            // reserveSettingButton
            // 
            this.reserveSettingButton.ActiveOn = false;
            this.reserveSettingButton.BackColor = System.Drawing.Color.FromArgb(255, 200, 208);
            this.reserveSettingButton.BoldFont = true;
            this.reserveSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.reserveSettingButton.Location = new System.Drawing.Point(22, 557);
            this.reserveSettingButton.Name = "reserveSettingButton";
            this.reserveSettingButton.Size = new System.Drawing.Size(250, 27);
            this.reserveSettingButton.TabIndex = 20;
            this.reserveSettingButton.Text = "レジスターの予約変更を設定する";
            this.reserveSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.reserveSettingButton.UseVisualStyleBackColor = false;
            this.reserveSettingButton.Click += new System.EventHandler(this.ReserveSettingButton_Click);
            // 
            // viewDailyButton
            // 
            this.viewDailyButton.ActiveOn = false;
            this.viewDailyButton.BackColor = System.Drawing.Color.FromArgb(198, 212, 255);
            this.viewDailyButton.BoldFont = true;
            this.viewDailyButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.viewDailyButton.Location = new System.Drawing.Point(22, 120);
            this.viewDailyButton.Name = "viewDailyButton";
            this.viewDailyButton.Size = new System.Drawing.Size(254, 27);
            this.viewDailyButton.TabIndex = 5;
            this.viewDailyButton.Text = "売上日報を閲覧する";
            this.viewDailyButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.viewDailyButton.UseVisualStyleBackColor = false;
            this.viewDailyButton.Click += new System.EventHandler(this.ViewDailyButton_Click);
            // 
            // viewEJButton
            // 
            this.viewEJButton.ActiveOn = false;
            this.viewEJButton.BackColor = System.Drawing.Color.FromArgb(198, 212, 255);
            this.viewEJButton.BoldFont = true;
            this.viewEJButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.viewEJButton.Location = new System.Drawing.Point(22, 180);
            this.viewEJButton.Name = "viewEJButton";
            this.viewEJButton.Size = new System.Drawing.Size(254, 27);
            this.viewEJButton.TabIndex = 7;
            this.viewEJButton.Text = "電子ジャーナルを閲覧する";
            this.viewEJButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.viewEJButton.UseVisualStyleBackColor = false;
            this.viewEJButton.Click += new System.EventHandler(this.ViewEJButton_Click);
            // 
            // viewMonthlyButton
            // 
            this.viewMonthlyButton.ActiveOn = false;
            this.viewMonthlyButton.BackColor = System.Drawing.Color.FromArgb(198, 212, 255);
            this.viewMonthlyButton.BoldFont = true;
            this.viewMonthlyButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.viewMonthlyButton.Location = new System.Drawing.Point(22, 150);
            this.viewMonthlyButton.Name = "viewMonthlyButton";
            this.viewMonthlyButton.Size = new System.Drawing.Size(254, 27);
            this.viewMonthlyButton.TabIndex = 6;
            this.viewMonthlyButton.Text = "売上月報を閲覧する";
            this.viewMonthlyButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.viewMonthlyButton.UseVisualStyleBackColor = false;
            this.viewMonthlyButton.Click += new System.EventHandler(this.ViewMonthlyButton_Click);
            // 
            // settingReadWriteButton
            // 
            this.settingReadWriteButton.ActiveOn = false;
            this.settingReadWriteButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.settingReadWriteButton.BoldFont = true;
            this.settingReadWriteButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.settingReadWriteButton.Location = new System.Drawing.Point(22, 234);
            this.settingReadWriteButton.Name = "settingReadWriteButton";
            this.settingReadWriteButton.Size = new System.Drawing.Size(254, 27);
            this.settingReadWriteButton.TabIndex = 9;
            this.settingReadWriteButton.Text = "読み込みや書き込みをする";
            this.settingReadWriteButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.settingReadWriteButton.UseVisualStyleBackColor = false;
            this.settingReadWriteButton.Click += new System.EventHandler(this.SettingReadWriteButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.ActiveOn = false;
            this.helpButton.BackColor = System.Drawing.Color.FromArgb(211, 191, 255);
            this.helpButton.BoldFont = true;
            this.helpButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.helpButton.Location = new System.Drawing.Point(15, 615);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(122, 31);
            this.helpButton.TabIndex = 24;
            this.helpButton.Text = "ヘルプ";
            this.helpButton.TextPos = CmnClsCS.EnumTextPos.Center;
            this.helpButton.UseVisualStyleBackColor = false;
            this.helpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // anotherSettingButton
            // 
            this.anotherSettingButton.ActiveOn = false;
            this.anotherSettingButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.anotherSettingButton.BoldFont = true;
            this.anotherSettingButton.Enabled = false;
            this.anotherSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.anotherSettingButton.Location = new System.Drawing.Point(22, 419);
            this.anotherSettingButton.Name = "anotherSettingButton";
            this.anotherSettingButton.Size = new System.Drawing.Size(254, 27);
            this.anotherSettingButton.TabIndex = 15;
            this.anotherSettingButton.Text = "その他を設定する";
            this.anotherSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.anotherSettingButton.UseVisualStyleBackColor = false;
            this.anotherSettingButton.Click += new System.EventHandler(this.AnotherSettingButton_Click);
            // 
            // taxSettingButton
            // 
            this.taxSettingButton.ActiveOn = false;
            this.taxSettingButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.taxSettingButton.BoldFont = true;
            this.taxSettingButton.Enabled = false;
            this.taxSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.taxSettingButton.Location = new System.Drawing.Point(22, 389);
            this.taxSettingButton.Name = "taxSettingButton";
            this.taxSettingButton.Size = new System.Drawing.Size(254, 27);
            this.taxSettingButton.TabIndex = 14;
            this.taxSettingButton.Text = "税を設定する";
            this.taxSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.taxSettingButton.UseVisualStyleBackColor = false;
            this.taxSettingButton.Click += new System.EventHandler(this.TaxSettingButton_Click);
            // 
            // stampSettingButton
            // 
            this.stampSettingButton.ActiveOn = false;
            this.stampSettingButton.BackColor = System.Drawing.Color.FromArgb(255, 230, 155);
            this.stampSettingButton.BoldFont = true;
            this.stampSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.stampSettingButton.Location = new System.Drawing.Point(22, 502);
            this.stampSettingButton.Name = "stampSettingButton";
            this.stampSettingButton.Size = new System.Drawing.Size(254, 27);
            this.stampSettingButton.TabIndex = 18;
            this.stampSettingButton.Text = "電子店名スタンプを作成する";
            this.stampSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.stampSettingButton.UseVisualStyleBackColor = false;
            this.stampSettingButton.Click += new System.EventHandler(this.StampSettingButton_Click);
            // 
            // receiptSettingButton
            // 
            this.receiptSettingButton.ActiveOn = false;
            this.receiptSettingButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.receiptSettingButton.BoldFont = true;
            this.receiptSettingButton.Enabled = false;
            this.receiptSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.receiptSettingButton.Location = new System.Drawing.Point(22, 359);
            this.receiptSettingButton.Name = "receiptSettingButton";
            this.receiptSettingButton.Size = new System.Drawing.Size(254, 27);
            this.receiptSettingButton.TabIndex = 13;
            this.receiptSettingButton.Text = "レシートを設定する";
            this.receiptSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.receiptSettingButton.UseVisualStyleBackColor = false;
            this.receiptSettingButton.Click += new System.EventHandler(this.ReceiptSettingButton_Click);
            // 
            // itemSettingButton
            // 
            this.itemSettingButton.ActiveOn = false;
            this.itemSettingButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.itemSettingButton.BoldFont = true;
            this.itemSettingButton.Enabled = false;
            this.itemSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.itemSettingButton.Location = new System.Drawing.Point(22, 299);
            this.itemSettingButton.Name = "itemSettingButton";
            this.itemSettingButton.Size = new System.Drawing.Size(254, 27);
            this.itemSettingButton.TabIndex = 11;
            this.itemSettingButton.Text = "PLU(商品)を設定する";
            this.itemSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.itemSettingButton.UseVisualStyleBackColor = false;
            this.itemSettingButton.Click += new System.EventHandler(this.ItemSettingButton_Click);
            // 
            // sectionSettingButton
            // 
            this.sectionSettingButton.ActiveOn = false;
            this.sectionSettingButton.BackColor = System.Drawing.Color.FromArgb(214, 255, 189);
            this.sectionSettingButton.BoldFont = true;
            this.sectionSettingButton.Enabled = false;
            this.sectionSettingButton.Font = new System.Drawing.Font("メイリオ", 9F);
            this.sectionSettingButton.Location = new System.Drawing.Point(22, 269);
            this.sectionSettingButton.Name = "sectionSettingButton";
            this.sectionSettingButton.Size = new System.Drawing.Size(254, 27);
            this.sectionSettingButton.TabIndex = 10;
            this.sectionSettingButton.Text = "部門を設定する";
            this.sectionSettingButton.TextPos = CmnClsCS.EnumTextPos.Left;
            this.sectionSettingButton.UseVisualStyleBackColor = false;
            this.sectionSettingButton.Click += new System.EventHandler(this.SectionSettingButton_Click);
            // 
            // readSettingFileLabel
            // 
            this.readSettingFileLabel.BackColor = System.Drawing.Color.Transparent;
            this.readSettingFileLabel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.readSettingFileLabel.Location = new System.Drawing.Point(22, 269);
            this.readSettingFileLabel.Name = "readSettingFileLabel";
            this.readSettingFileLabel.Size = new System.Drawing.Size(256, 177);
            this.readSettingFileLabel.TabIndex = 21;
            this.readSettingFileLabel.Text = "レジスターの設定を読み込んでください。";
            // 
            // activeDispControl
            // 
            this.activeDispControl.BackColor = System.Drawing.Color.FromArgb(255, 144, 32);
            this.activeDispControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.activeDispControl.Location = new System.Drawing.Point(276, 215);
            this.activeDispControl.Margin = new System.Windows.Forms.Padding(4);
            this.activeDispControl.Name = "activeDispControl";
            this.activeDispControl.Size = new System.Drawing.Size(16, 66);
            this.activeDispControl.TabIndex = 23;
            // 
            // ToolMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1084, 659);
            this.Controls.Add(this.readSettingFileLabel);
            this.Controls.Add(this.reserveExitLabel);
            this.Controls.Add(this.scanItemSettingButton);
            this.Controls.Add(this.reserveNowLabel);
            this.Controls.Add(this.logoReadWriteButton);
            this.Controls.Add(this.makeStampLabel);
            this.Controls.Add(this.reserveSettingLabel);
            this.Controls.Add(this.storeNameLabel);
            this.Controls.Add(this.changeStoreButton);
            this.Controls.Add(this.viewRegDataLabel);
            this.Controls.Add(this.machineNameLabel);
            this.Controls.Add(this.settingRegLabel);
            this.Controls.Add(this.editorAreaPanel);
            this.Controls.Add(this.toolsSettingButton);
            this.Controls.Add(this.endButton);
            this.Controls.Add(this.reserveSettingButton);
            this.Controls.Add(this.viewDailyButton);
            this.Controls.Add(this.viewEJButton);
            this.Controls.Add(this.viewMonthlyButton);
            this.Controls.Add(this.settingReadWriteButton);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.anotherSettingButton);
            this.Controls.Add(this.taxSettingButton);
            this.Controls.Add(this.stampSettingButton);
            this.Controls.Add(this.receiptSettingButton);
            this.Controls.Add(this.itemSettingButton);
            this.Controls.Add(this.sectionSettingButton);
            this.Controls.Add(this.activeDispControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ToolMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "カシオレジスターツール for SR-S500/SR-C550/SR-S4000/SR-S200 Ver 1.1.1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ToolMainForm_FormClosing);
            this.Load += new System.EventHandler(this.ToolMainForm_Load);
            this.Shown += new System.EventHandler(this.ToolMainForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
