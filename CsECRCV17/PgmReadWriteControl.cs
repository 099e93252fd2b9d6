/*
 * Reads and writes the register's settings file through CV17MFCCS. readTime carries the time of
 * the file that was read across the read, the save check and the write, always by reference. A
 * successful read turns on the main form's setting buttons and this control's write button. The
 * owner calls CheckSaveChanged before moving away and DisableWritePgmButton to lock writing until
 * the next successful read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;
using DORDARIO.ECR.CsECRCV17.Controls;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// レジスターの設定ファイルを読み込み/書き込みする画面。読み込めたら設定ボタンと書き込みボタンを
	/// 使えるようにする。予約変更の設定ファイルは ReserveReadWriteControl が同じ処理で扱う。
	/// </summary>
	public class PgmReadWriteControl : UserControl
	{
		#region ** 変数宣言 **
		private IContainer components;
		private TabPage tabPage1;
		private TabControl pgmTabControl;
		private ColorButton readPgmButton;
		private ColorButton writePgmButton;

		/// <summary>
		/// true なら予約変更の設定ファイルを扱う
		/// </summary>
		private bool reserveFlag;

		/// <summary>
		/// 読み込んだ設定ファイルの時刻。読み込むまではすべて 0 で、保存確認は不要と扱われる。
		/// </summary>
		private CV17MFCCS.SYSTEMTIME readTime = new CV17MFCCS.SYSTEMTIME();
		#endregion

		#region ** プロパティ **
		/// <summary>
		/// 設定ボタンを切り替えるメインフォーム
		/// </summary>
		public ToolMainForm MainForm { get; set; }

		/// <summary>
		/// レジスターごとの SD 機能の種類 (メインフォームが設定する)
		/// </summary>
		public Int32 SDFuncTypeFlag { get; set; }
		#endregion

		#region ** コンストラクタ **
		/// <summary>
		/// Parameterless construction always handles the ordinary settings file; only a subclass
		/// can pass true.
		/// </summary>
		public PgmReadWriteControl() : this(false)
		{
		}

		/// <summary>
		/// [機  能] コンストラクタ
		/// </summary>
		/// <param name="reserveFlag">[in]true: 予約変更の設定ファイルを扱う</param>
		protected PgmReadWriteControl(bool reserveFlag)
		{
			this.reserveFlag = reserveFlag;
			this.InitializeComponent();
			// The texts are replaced after InitializeComponent, which sets the ordinary ones.
			// These texts are also what the click handlers pass to CV17MFCCS.
			if (reserveFlag)
			{
				this.tabPage1.Text = "予約変更の設定の読み込み/書き込み";
				this.readPgmButton.Text = "予約変更の設定を読み込む";
				this.writePgmButton.Text = "予約変更の設定を書き込む";
			}
		}
		#endregion

		#region ** 公開メソッド **
		/// <summary>
		/// [機  能] 読み込んだ設定に保存していない変更があれば、保存するかを確認する
		/// </summary>
		/// <returns>false: キャンセルされた (呼び出し元は今の画面やレジスターのままにする)</returns>
		public bool CheckSaveChanged()
		{
			// readTime goes by reference, so whatever the check writes into it is kept for the
			// next read or write call.
			CmnClsCS.IDMBRet ret = CV17MFCCS.CheckSaveChangedData(this.GetParentWindowHandle(), ref this.readTime);
			// Yes and No both give true; only Cancel makes the caller stay where it is.
			return ret != CmnClsCS.IDMBRet.IDCANCEL;
		}

		/// <summary>
		/// [機  能] 書き込みボタンを使えなくする (次に読み込めるまで)
		/// </summary>
		public void DisableWritePgmButton()
		{
			// Only this control's write button is turned off; the main form's setting buttons are
			// not touched here.
			this.writePgmButton.Enabled = false;
		}
		#endregion

		#region ** ボタンクリック時の処理 **
		private IntPtr GetParentWindowHandle()
		{
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			return hWnd;
		}

		private void ReadPgmButton_Click(object sender, EventArgs e)
		{
			// The previous time is cleared first, so a read that does not succeed does not keep
			// the earlier file's time.
			this.readTime.ResetTime();
			if (CV17MFCCS.OpenAutoPGMFile(this.GetParentWindowHandle(), this.readPgmButton.Text, this.reserveFlag, ref this.readTime))
			{
				// MainForm must be set before the first successful read; if it is null, this line
				// throws.
				this.MainForm.EnableSettingButton(true);
				this.writePgmButton.Enabled = true;
			}
		}

		private void WritePgmButton_Click(object sender, EventArgs e)
		{
			// The write receives the same readTime by reference, so the time set by the read goes
			// along with the save.
			CV17MFCCS.SaveAutoPGMFile(this.GetParentWindowHandle(), this.writePgmButton.Text, this.reserveFlag, ref this.readTime);
		}

		private void PgmTabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			CmnUtility.TabControl_DrawItem(sender, e);
		}
		#endregion

		#region ** 破棄 **
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region ** コンポーネント初期化 **
		private void InitializeComponent()
		{
			this.tabPage1 = new TabPage();
			this.readPgmButton = new ColorButton();
			this.writePgmButton = new ColorButton();
			this.pgmTabControl = new TabControl();
			this.tabPage1.SuspendLayout();
			this.pgmTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = SystemColors.Control;
			this.tabPage1.Controls.Add(this.readPgmButton);
			this.tabPage1.Controls.Add(this.writePgmButton);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(770, 606);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "設定の読み込み/書き込み";
			// 
			// readPgmButton
			// 
			this.readPgmButton.ActiveOn = false;
			this.readPgmButton.BackColor = Color.FromArgb(192, 255, 192);
			this.readPgmButton.BoldFont = true;
			this.readPgmButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.readPgmButton.Location = new Point(26, 30);
			this.readPgmButton.Name = "readPgmButton";
			this.readPgmButton.Size = new Size(263, 31);
			this.readPgmButton.TabIndex = 0;
			this.readPgmButton.Text = "レジスターの設定を読み込む";
			this.readPgmButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.readPgmButton.UseVisualStyleBackColor = false;
			this.readPgmButton.Click += new EventHandler(this.ReadPgmButton_Click);
			// 
			// writePgmButton
			// 
			this.writePgmButton.ActiveOn = false;
			this.writePgmButton.BackColor = Color.FromArgb(192, 255, 192);
			this.writePgmButton.BoldFont = true;
			this.writePgmButton.Enabled = false;
			this.writePgmButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.writePgmButton.Location = new Point(26, 67);
			this.writePgmButton.Name = "writePgmButton";
			this.writePgmButton.Size = new Size(263, 31);
			this.writePgmButton.TabIndex = 1;
			this.writePgmButton.Text = "レジスターの設定を書き込む";
			this.writePgmButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.writePgmButton.UseVisualStyleBackColor = false;
			this.writePgmButton.Click += new EventHandler(this.WritePgmButton_Click);
			// 
			// pgmTabControl
			// 
			this.pgmTabControl.Controls.Add(this.tabPage1);
			this.pgmTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.pgmTabControl.Font = new Font("MS UI Gothic", 11F);
			this.pgmTabControl.Location = new Point(0, 0);
			this.pgmTabControl.Name = "pgmTabControl";
			this.pgmTabControl.SelectedIndex = 0;
			this.pgmTabControl.Size = new Size(778, 635);
			this.pgmTabControl.TabIndex = 0;
			this.pgmTabControl.DrawItem += new DrawItemEventHandler(this.PgmTabControl_DrawItem);
			// 
			// PgmReadWriteControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pgmTabControl);
			this.Name = "PgmReadWriteControl";
			this.Size = new Size(778, 635);
			this.tabPage1.ResumeLayout(false);
			this.pgmTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
