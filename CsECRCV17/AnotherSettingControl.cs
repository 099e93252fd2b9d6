/*
 * Hosts seven buttons on a single owner-drawn tab page, each of which calls a CV17MFCCS method
 * with the window handle of this control's parent. Every click handler follows the same pattern:
 * it starts from IntPtr.Zero, swaps in Parent.Handle when a parent exists, and passes that handle
 * on. The tab header is painted by a shared CmnUtility routine. Callers can hide the
 * template-sheet print button through UseSheetKey. InitializeComponent must run first, since it
 * creates the buttons and wires every Click and DrawItem handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DORDARIO.ECR.CsECRCV17.CsInterlopCV17;
using DORDARIO.ECR.CsECRCV17.Controls;

namespace DORDARIO.ECR.CsECRCV17
{
	public class AnotherSettingControl : UserControl
	{
		#region ** 変数宣言 **
		private IContainer components;
		private TabPage tabPage1;
		/// <summary>
		/// Set to OwnerDrawFixed in InitializeComponent, so its tab header is painted only by
		/// AnotherTabControl_DrawItem.
		/// </summary>
		private TabControl anotherTabControl;
		private ColorButton functionKeyButton;
		private ColorButton templatePrintButton;
		private ColorButton reportSettingButton;
		/// <summary>
		/// The first button in tab order and the topmost on the page (TabIndex 0, y = 30).
		/// </summary>
		private ColorButton registerFeatureButton;
		private ColorButton cashierSettingButton;
		private ColorButton menuMsgSettingButton;
		private ColorButton groupSettingButton;
		#endregion

		#region ** コンストラクタ/デストラクタ **

		/// ****************************************************************************
		/// <summary>
		/// [機  能] コンストラクタ
		/// </summary>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		public AnotherSettingControl()
		{
			this.InitializeComponent();
		}
		#endregion

		#region ** レポート設定ボタンクリック時の処理 **

		#region ***** ReportSettingButton_Click *****
		/// ****************************************************************************
		/// <summary>
		/// [機  能] レポート設定ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: ボタンオブジェクト
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void ReportSettingButton_Click(object sender, EventArgs e)
		{
			// Reading Parent.Handle creates the parent's window handle if it does not exist yet.
			// With no parent, IntPtr.Zero is passed and the dialog opens without an owner window.
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			CV17MFCCS.DoModalPrtReportSetTab(hWnd);
		}
		#endregion

		#endregion

		#region ** レジ基本設定ボタンクリック時の処理 **

		#region ***** RegisterFeatureButton_Click *****
		/// ****************************************************************************
		/// <summary>
		/// [機  能] レジ基本設定ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: ボタンオブジェクト
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void RegisterFeatureButton_Click(object sender, EventArgs e)
		{
			IntPtr hWnd = System.IntPtr.Zero;

			// This handler and the ones below repeat the owner lookup in
			// ReportSettingButton_Click; only the CV17MFCCS method called differs.
			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			// Runs for the button labelled for basic register settings.
			CV17MFCCS.DoModalGeneralTab(hWnd);
		}
		#endregion

		#endregion

		#region ** 担当者設定ボタンクリック時の処理 **

		#region ***** CashierSettingButton_Click *****
		/// ****************************************************************************
		/// <summary>
		/// [機  能] 担当者設定ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: ボタンオブジェクト
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void CashierSettingButton_Click(object sender, EventArgs e)
		{
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			// Runs for the button labelled for clerk settings.
			CV17MFCCS.DoModalClerkDlg(hWnd);
		}
		#endregion

		#endregion

		#region ** ファンクションキー設定ボタンクリック時の処理 **

		#region ***** FunctionKeyButton_Click *****
		/// ****************************************************************************
		/// <summary>
		/// [機  能] ファンクションキー設定ボタンクリック時の処理
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: ボタンオブジェクト
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void FunctionKeyButton_Click(object sender, EventArgs e)
		{
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			// Runs for the button labelled for transaction keys.
			CV17MFCCS.DoModalFuncButtonTab(hWnd);
		}
		#endregion

		#endregion

		#region ** 簡易メニュー/簡易お知らせボタンクリック時の処理 **

		#region ***** MenuMsgSettingButton_Click *****
		/// ****************************************************************************
		/// <summary>
		/// [機  能] 簡易メニュー/簡易お知らせボタンクリック時の処理
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: ボタンオブジェクト
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void MenuMsgSettingButton_Click(object sender, EventArgs e)
		{
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			// Runs for the button labelled for simple menu and notice printing.
			CV17MFCCS.DoModalPrtMenuMsgTab(hWnd);
		}
		#endregion

		#region ***** AnotherTabControl_DrawItem *****

		/// ****************************************************************************
		/// <summary>
		/// [機  能] TabControlのDrawItemイベント
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: センダー
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: 描画イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void AnotherTabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Because the tab control is owner-drawn, WinForms raises DrawItem for each tab and
			// does not paint the header itself, so this call must stay for the tab caption to
			// appear.
			CmnUtility.TabControl_DrawItem(sender, e);
		}
		#endregion

		#endregion

		#region ** テンプレートシート印刷 **

		#region ***** TemplatePrintButton_Click *****
		/// ****************************************************************************
		/// <summary>
		/// [機  能] テンプレートシート印刷クリック時の処理
		/// </summary>
		/// <param name="sender">
		/// 	[I/ ]: ボタンオブジェクト
		/// </param>
		/// <param name="e">
		/// 	[I/ ]: イベント
		/// </param>
		/// <returns>なし</returns>
		/// <remarks>なし</remarks>
		/// ****************************************************************************
		private void TemplatePrintButton_Click(object sender, EventArgs e)
		{
			// Unlike the other handlers, any exception thrown while reading the handle or inside
			// DoModalKeySheetPrt is caught and discarded, so a failed print request leaves the
			// click with no visible effect.
			try
			{
				IntPtr hWnd = System.IntPtr.Zero;
				if (this.Parent != null)
				{
					hWnd = this.Parent.Handle;
				}
				CV17MFCCS.DoModalKeySheetPrt(hWnd);
			}
			catch (Exception)
			{
				//処理なし
			}
		}
		#endregion
		#endregion

		#region ** グループボタンクリック時の処理 **

		/// <summary>
		/// Wired to groupSettingButton, the fifth button in tab order (TabIndex 4, y = 196).
		/// </summary>
		private void GroupSettingButton_Click(object sender, EventArgs e)
		{
			IntPtr hWnd = System.IntPtr.Zero;

			if (this.Parent != null)
			{
				hWnd = this.Parent.Handle;
			}
			CV17MFCCS.DoModalGroupDlg(hWnd);
		}
		#endregion

		#region **テンプレートシートボタンの表示/非表示 **
		/// <summary>
		/// テンプレートシート印刷の表示/非表示の切替メソッド
		/// </summary>
		/// <param name="sheetKeyFlag">[in]表示切替フラグ</param>
		public void UseSheetKey(bool sheetKeyFlag)
		{
			// Same effect as assigning sheetKeyFlag straight to Visible. Hiding the button does
			// not move the others, because each has a fixed Location.
			if (sheetKeyFlag)
			{
				this.templatePrintButton.Visible = true;
			}
			else
			{
				this.templatePrintButton.Visible = false;
			}
		}
		#endregion

		#region ** 破棄 **
		/// <summary>
		/// The components container is disposed only on an explicit Dispose call (disposing is
		/// true) and only when it exists; the base call always runs so the child controls are
		/// released.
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
		/// <summary>
		/// All layout is suspended while the tab page is filled and resumed afterward with false,
		/// so no layout pass runs mid-setup. Each button is 263 by 31 at x = 26. Tab order follows
		/// vertical position: TabIndex 0 to 6 map to y = 30, 67, 105, 159, 196, 251 and 302.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabPage1 = new TabPage();
			this.groupSettingButton = new ColorButton();
			this.registerFeatureButton = new ColorButton();
			this.menuMsgSettingButton = new ColorButton();
			this.functionKeyButton = new ColorButton();
			this.templatePrintButton = new ColorButton();
			this.reportSettingButton = new ColorButton();
			this.cashierSettingButton = new ColorButton();
			this.anotherTabControl = new TabControl();
			this.tabPage1.SuspendLayout();
			this.anotherTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = SystemColors.Control;
			this.tabPage1.Controls.Add(this.groupSettingButton);
			this.tabPage1.Controls.Add(this.registerFeatureButton);
			this.tabPage1.Controls.Add(this.menuMsgSettingButton);
			this.tabPage1.Controls.Add(this.functionKeyButton);
			this.tabPage1.Controls.Add(this.templatePrintButton);
			this.tabPage1.Controls.Add(this.reportSettingButton);
			this.tabPage1.Controls.Add(this.cashierSettingButton);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(770, 606);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "その他の設定";
			// 
			// groupSettingButton
			// 
			this.groupSettingButton.ActiveOn = false;
			this.groupSettingButton.BackColor = Color.FromArgb(192, 255, 192);
			this.groupSettingButton.BoldFont = true;
			this.groupSettingButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.groupSettingButton.Location = new Point(26, 196);
			this.groupSettingButton.Name = "groupSettingButton";
			this.groupSettingButton.Size = new Size(263, 31);
			this.groupSettingButton.TabIndex = 4;
			this.groupSettingButton.Text = "グループを設定する";
			this.groupSettingButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.groupSettingButton.UseVisualStyleBackColor = false;
			this.groupSettingButton.Click += new EventHandler(this.GroupSettingButton_Click);
			// 
			// registerFeatureButton
			// 
			this.registerFeatureButton.ActiveOn = false;
			this.registerFeatureButton.BackColor = Color.FromArgb(192, 255, 192);
			this.registerFeatureButton.BoldFont = true;
			this.registerFeatureButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.registerFeatureButton.Location = new Point(26, 30);
			this.registerFeatureButton.Name = "registerFeatureButton";
			this.registerFeatureButton.Size = new Size(263, 31);
			this.registerFeatureButton.TabIndex = 0;
			this.registerFeatureButton.Text = "レジの基本動作を設定する";
			this.registerFeatureButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.registerFeatureButton.UseVisualStyleBackColor = false;
			this.registerFeatureButton.Click += new EventHandler(this.RegisterFeatureButton_Click);
			// 
			// menuMsgSettingButton
			// 
			this.menuMsgSettingButton.ActiveOn = false;
			this.menuMsgSettingButton.BackColor = Color.FromArgb(192, 255, 192);
			this.menuMsgSettingButton.BoldFont = true;
			this.menuMsgSettingButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.menuMsgSettingButton.Location = new Point(26, 251);
			this.menuMsgSettingButton.Name = "menuMsgSettingButton";
			this.menuMsgSettingButton.Size = new Size(263, 31);
			this.menuMsgSettingButton.TabIndex = 5;
			this.menuMsgSettingButton.Text = "簡易メニュー/簡易お知らせ印刷を設定する";
			this.menuMsgSettingButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.menuMsgSettingButton.UseVisualStyleBackColor = false;
			this.menuMsgSettingButton.Click += new EventHandler(this.MenuMsgSettingButton_Click);
			// 
			// functionKeyButton
			// 
			this.functionKeyButton.ActiveOn = false;
			this.functionKeyButton.BackColor = Color.FromArgb(192, 255, 192);
			this.functionKeyButton.BoldFont = true;
			this.functionKeyButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.functionKeyButton.Location = new Point(26, 67);
			this.functionKeyButton.Name = "functionKeyButton";
			this.functionKeyButton.Size = new Size(263, 31);
			this.functionKeyButton.TabIndex = 1;
			this.functionKeyButton.Text = "取引キーを設定する";
			this.functionKeyButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.functionKeyButton.UseVisualStyleBackColor = false;
			this.functionKeyButton.Click += new EventHandler(this.FunctionKeyButton_Click);
			// 
			// templatePrintButton
			// 
			this.templatePrintButton.ActiveOn = false;
			this.templatePrintButton.BackColor = Color.FromArgb(192, 255, 192);
			this.templatePrintButton.BoldFont = true;
			this.templatePrintButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.templatePrintButton.Location = new Point(26, 302);
			this.templatePrintButton.Name = "templatePrintButton";
			this.templatePrintButton.Size = new Size(263, 31);
			this.templatePrintButton.TabIndex = 6;
			this.templatePrintButton.Text = "タッチキーのシートを印刷する";
			this.templatePrintButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.templatePrintButton.UseVisualStyleBackColor = false;
			this.templatePrintButton.Click += new EventHandler(this.TemplatePrintButton_Click);
			// 
			// reportSettingButton
			// 
			this.reportSettingButton.ActiveOn = false;
			this.reportSettingButton.BackColor = Color.FromArgb(192, 255, 192);
			this.reportSettingButton.BoldFont = true;
			this.reportSettingButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.reportSettingButton.Location = new Point(26, 105);
			this.reportSettingButton.Name = "reportSettingButton";
			this.reportSettingButton.Size = new Size(263, 31);
			this.reportSettingButton.TabIndex = 2;
			this.reportSettingButton.Text = "点検と精算のレポートを設定する";
			this.reportSettingButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.reportSettingButton.UseVisualStyleBackColor = false;
			this.reportSettingButton.Click += new EventHandler(this.ReportSettingButton_Click);
			// 
			// cashierSettingButton
			// 
			this.cashierSettingButton.ActiveOn = false;
			this.cashierSettingButton.BackColor = Color.FromArgb(192, 255, 192);
			this.cashierSettingButton.BoldFont = true;
			this.cashierSettingButton.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cashierSettingButton.Location = new Point(26, 159);
			this.cashierSettingButton.Name = "cashierSettingButton";
			this.cashierSettingButton.Size = new Size(263, 31);
			this.cashierSettingButton.TabIndex = 3;
			this.cashierSettingButton.Text = "担当者を設定する";
			this.cashierSettingButton.TextPos = CmnClsCS.EnumTextPos.Center;
			this.cashierSettingButton.UseVisualStyleBackColor = false;
			this.cashierSettingButton.Click += new EventHandler(this.CashierSettingButton_Click);
			// 
			// anotherTabControl
			// 
			this.anotherTabControl.Controls.Add(this.tabPage1);
			this.anotherTabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.anotherTabControl.Font = new Font("MS UI Gothic", 11F);
			this.anotherTabControl.Location = new Point(0, 0);
			this.anotherTabControl.Name = "anotherTabControl";
			this.anotherTabControl.SelectedIndex = 0;
			this.anotherTabControl.Size = new Size(778, 635);
			this.anotherTabControl.TabIndex = 0;
			this.anotherTabControl.DrawItem += new DrawItemEventHandler(this.AnotherTabControl_DrawItem);
			// 
			// AnotherSettingControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.anotherTabControl);
			this.Name = "AnotherSettingControl";
			this.Size = new Size(778, 635);
			this.tabPage1.ResumeLayout(false);
			this.anotherTabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
