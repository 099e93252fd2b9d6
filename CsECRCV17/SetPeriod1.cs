/*
 * Adds a choice between summing and combining under the inherited date pickers. SubSalesOutput is
 * true unless the combine button was picked, because summing starts checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// SetPeriod2 の期間に、書出し方 (期間のファイルを集計して１つの表にするか、順に結合するか)
	/// の指定を加えたダイアログ。
	/// </summary>
	public class SetPeriod1 : SetPeriod2
	{
		#region ** 変数宣言 **
		private RadioButton sumRadioButton;
		private RadioButton combineRadioButton;
		#endregion

		#region ** コンストラクタ **
		public SetPeriod1()
		{
			// The base constructor has already built the pickers and buttons, so this call can
			// move the protected OK and Cancel buttons and enlarge the form.
			this.InitializeComponent();
		}
		#endregion

		#region ** プロパティ **
		/// <summary>
		/// true: 期間のファイルを集計して１つの表にする、false: ファイルを順に結合する
		/// </summary>
		public bool SubSalesOutput
		{
			get { return this.sumRadioButton.Checked; }
		}
		#endregion

		#region ** コンポーネント初期化 **
		private void InitializeComponent()
		{
			this.sumRadioButton = new RadioButton();
			this.combineRadioButton = new RadioButton();
			this.SuspendLayout();
			// 
			// sumRadioButton
			// 
			this.sumRadioButton.Checked = true;
			this.sumRadioButton.Location = new Point(16, 84);
			this.sumRadioButton.Name = "sumRadioButton";
			this.sumRadioButton.Size = new Size(260, 24);
			this.sumRadioButton.TabIndex = 6;
			this.sumRadioButton.TabStop = true;
			this.sumRadioButton.Text = "期間のデータを集計して書出す";
			// 
			// combineRadioButton
			// 
			this.combineRadioButton.Location = new Point(16, 110);
			this.combineRadioButton.Name = "combineRadioButton";
			this.combineRadioButton.Size = new Size(260, 24);
			this.combineRadioButton.TabIndex = 7;
			this.combineRadioButton.Text = "期間のファイルを結合して書出す";
			// 
			// okButton
			// 
			this.okButton.Location = new Point(100, 144);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new Point(188, 144);
			// 
			// SetPeriod1
			// 
			this.ClientSize = new Size(284, 183);
			this.Controls.Add(this.sumRadioButton);
			this.Controls.Add(this.combineRadioButton);
			this.Name = "SetPeriod1";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
