/*
 * Lets the user pick a first and a last day with two short-format date pickers. Enter accepts and
 * Esc cancels through AcceptButton and CancelButton, and the caller reads both days afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// 書出す期間の最初の日と最後の日を指定するダイアログ。OK / キャンセルで閉じる。
	/// </summary>
	public class SetPeriod2 : Form
	{
		#region ** 変数宣言 **
		private Label fromLabel;
		private Label toLabel;
		private DateTimePicker fromDateTimePicker;
		private DateTimePicker toDateTimePicker;
		protected Button okButton;
		protected Button cancelButton;
		#endregion

		#region ** コンストラクタ **
		public SetPeriod2()
		{
			this.InitializeComponent();
		}
		#endregion

		#region ** プロパティ **
		/// <summary>
		/// 期間の最初の日
		/// </summary>
		public DateTime FromDateTime
		{
			// Date drops the time of day that the picker holds, so callers get the chosen day at
			// midnight; ToDateTime does the same.
			get { return this.fromDateTimePicker.Value.Date; }
		}

		/// <summary>
		/// 期間の最後の日
		/// </summary>
		public DateTime ToDateTime
		{
			get { return this.toDateTimePicker.Value.Date; }
		}
		#endregion

		#region ** コンポーネント初期化 **
		private void InitializeComponent()
		{
			this.fromLabel = new Label();
			this.toLabel = new Label();
			this.fromDateTimePicker = new DateTimePicker();
			this.toDateTimePicker = new DateTimePicker();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// fromLabel
			// 
			this.fromLabel.Location = new Point(16, 20);
			this.fromLabel.Name = "fromLabel";
			this.fromLabel.Size = new Size(80, 20);
			this.fromLabel.TabIndex = 0;
			this.fromLabel.Text = "開始日";
			// 
			// fromDateTimePicker
			// 
			this.fromDateTimePicker.Format = DateTimePickerFormat.Short;
			this.fromDateTimePicker.Location = new Point(100, 16);
			this.fromDateTimePicker.Name = "fromDateTimePicker";
			this.fromDateTimePicker.Size = new Size(160, 20);
			this.fromDateTimePicker.TabIndex = 1;
			// 
			// toLabel
			// 
			this.toLabel.Location = new Point(16, 52);
			this.toLabel.Name = "toLabel";
			this.toLabel.Size = new Size(80, 20);
			this.toLabel.TabIndex = 2;
			this.toLabel.Text = "終了日";
			// 
			// toDateTimePicker
			// 
			this.toDateTimePicker.Format = DateTimePickerFormat.Short;
			this.toDateTimePicker.Location = new Point(100, 48);
			this.toDateTimePicker.Name = "toDateTimePicker";
			this.toDateTimePicker.Size = new Size(160, 20);
			this.toDateTimePicker.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(100, 88);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(80, 27);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(188, 88);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(80, 27);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "キャンセル";
			// 
			// SetPeriod2
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(284, 127);
			this.Controls.Add(this.fromLabel);
			this.Controls.Add(this.fromDateTimePicker);
			this.Controls.Add(this.toLabel);
			this.Controls.Add(this.toDateTimePicker);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetPeriod2";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "期間の指定";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
