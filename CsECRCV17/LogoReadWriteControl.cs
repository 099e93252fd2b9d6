/*
 * Shows a one-tab screen with two buttons that hand all logo file work to CV17MFCCS. Read calls
 * ReadLogoFile and write calls SaveLogoFile, each with the parent's window handle and the button's
 * own text. The tab header is painted by CmnUtility.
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
	/// グラフィックス (ロゴ) を読み込み/書き込みする画面。ファイルの扱いはネイティブ側のダイアログが行う。
	/// </summary>
	public class LogoReadWriteControl : UserControl
	{
		#region ** 変数宣言 **
		private IContainer components;
		private TabPage tabPage1;
		private TabControl logoTabControl;
		private ColorButton readLogoButton;
		private ColorButton writeLogoButton;
		#endregion

		#region ** プロパティ **
		/// <summary>
		/// レジスターごとの SD 機能の種類 (メインフォームが設定する)
		/// </summary>
		public Int32 SDFuncTypeFlag { get; set; }
		#endregion

		#region ** コンストラクタ **
		public LogoReadWriteControl()
		{
			this.InitializeComponent();
		}
		#endregion

		#region ** ボタンクリック時の処理 **
		/// <summary>
		/// Returns the parent's window handle, which reading Handle creates if needed. When the
		/// control has no parent yet, it returns IntPtr.Zero.
		/// </summary>
		private IntPtr GetParentWindowHandle()
		{
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			return hWnd;
		}

		private void ReadLogoButton_Click(object sender, EventArgs e)
		{
			CV17MFCCS.ReadLogoFile(this.GetParentWindowHandle(), this.readLogoButton.Text);
		}

		private void WriteLogoButton_Click(object sender, EventArgs e)
		{
			CV17MFCCS.SaveLogoFile(this.GetParentWindowHandle(), this.writeLogoButton.Text);
		}

		private void LogoTabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			// The tab control is OwnerDrawFixed, so without this handler its header would get no
			// text.
			CmnUtility.TabControl_DrawItem(sender, e);
		}
		#endregion

		#region ** 破棄 **
		/// <summary>
		/// InitializeComponent never assigns components, so it stays null and only the base
		/// disposal runs.
		/// </summary>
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
			this.readLogoButton = new ColorButton();
			this.writeLogoButton = new ColorButton();
			this.logoTabControl = new TabControl();
			this.tabPage1.SuspendLayout();
			this.logoTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = SystemColors.Control;
			this.tabPage1.Controls.Add(this.readLogoButton);
			this.tabPage1.Controls.Add(this.writeLogoButton);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(770, 606);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "グラフィックスの読み込み/書き込み";
			// 
			// readLogoButton
			// 
			this.readLogoButton.ActiveOn = false;
			this.readLogoButton.BackColor = Color.FromArgb(255, 230, 155);
			this.readLogoButton.BoldFont = true;
			this.readLogoButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.readLogoButton.Location = new Point(26, 30);
			this.readLogoButton.Name = "readLogoButton";
			this.readLogoButton.Size = new Size(263, 31);
			this.readLogoButton.TabIndex = 0;
			this.readLogoButton.Text = "グラフィックスを読み込む";
			this.readLogoButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.readLogoButton.UseVisualStyleBackColor = false;
			this.readLogoButton.Click += new EventHandler(this.ReadLogoButton_Click);
			// 
			// writeLogoButton
			// 
			this.writeLogoButton.ActiveOn = false;
			this.writeLogoButton.BackColor = Color.FromArgb(255, 230, 155);
			this.writeLogoButton.BoldFont = true;
			this.writeLogoButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.writeLogoButton.Location = new Point(26, 67);
			this.writeLogoButton.Name = "writeLogoButton";
			this.writeLogoButton.Size = new Size(263, 31);
			this.writeLogoButton.TabIndex = 1;
			this.writeLogoButton.Text = "グラフィックスを書き込む";
			this.writeLogoButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.writeLogoButton.UseVisualStyleBackColor = false;
			this.writeLogoButton.Click += new EventHandler(this.WriteLogoButton_Click);
			// 
			// logoTabControl
			// 
			this.logoTabControl.Controls.Add(this.tabPage1);
			this.logoTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.logoTabControl.Font = new Font("MS UI Gothic", 11F);
			this.logoTabControl.Location = new Point(0, 0);
			this.logoTabControl.Name = "logoTabControl";
			this.logoTabControl.SelectedIndex = 0;
			this.logoTabControl.Size = new Size(778, 635);
			this.logoTabControl.TabIndex = 0;
			this.logoTabControl.DrawItem += new DrawItemEventHandler(this.LogoTabControl_DrawItem);
			// 
			// LogoReadWriteControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.logoTabControl);
			this.Name = "LogoReadWriteControl";
			this.Size = new Size(778, 635);
			this.tabPage1.ResumeLayout(false);
			this.logoTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
