/*
 * Builds a fixed-size dialog centred on its parent, with one bold centred label and an OK button.
 * The caller sets the label through ToolNameVersion before showing it, and Enter or OK closes it
 * with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// ツールのバージョン情報を表示するダイアログ。OK で閉じる。
	/// </summary>
	public class AboutTool : Form
	{
		#region ** 変数宣言 **
		private Label toolNameVersionLabel;
		private Button okButton;
		#endregion

		#region ** コンストラクタ **
		public AboutTool()
		{
			this.InitializeComponent();
		}
		#endregion

		#region ** プロパティ **
		/// <summary>
		/// 表示するツール名とバージョン
		/// </summary>
		public string ToolNameVersion
		{
			get { return this.toolNameVersionLabel.Text; }
			set { this.toolNameVersionLabel.Text = value; }
		}
		#endregion

		#region ** コンポーネント初期化 **
		private void InitializeComponent()
		{
			this.toolNameVersionLabel = new Label();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// toolNameVersionLabel
			// 
			this.toolNameVersionLabel.Font = new Font("メイリオ", 9.75F, FontStyle.Bold);
			this.toolNameVersionLabel.Location = new Point(12, 16);
			this.toolNameVersionLabel.Name = "toolNameVersionLabel";
			this.toolNameVersionLabel.Size = new Size(400, 48);
			this.toolNameVersionLabel.TabIndex = 0;
			this.toolNameVersionLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(168, 76);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(88, 27);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// AboutTool
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new Size(424, 115);
			this.Controls.Add(this.toolNameVersionLabel);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutTool";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "バージョン情報";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
