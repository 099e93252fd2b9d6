/*
 * Holds helpers that the screens share: the prefix that starts an exported file's name, and the
 * owner-drawn tab header that the read/write screens hook to their TabControl's DrawItem event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// 画面に共通の処理
	/// </summary>
	public class CmnUtility
	{
		#region ** 書出しファイル名の接頭辞 **
		/// <summary>
		/// 書出しファイル名の接頭辞の種類
		/// </summary>
		public enum EnumOutputFilePrefix
		{
			eOutputFilePrefixSDCard,		// SDカードから取込んだデータ
			eOutputFilePrefixPeriod,		// 期間を指定したデータ
			eOutputFilePrefixDaily			// 月のデータ (日次のファイルを集計)
		}

		/// <summary>
		/// [機  能] 書出しファイル名の接頭辞を取得する
		/// </summary>
		/// <param name="prefix">[in]接頭辞の種類</param>
		/// <returns>ファイルの中身を表す接頭辞</returns>
		public static string GetOutputFilePrefix(EnumOutputFilePrefix prefix)
		{
			// Every value other than SDCard or Period falls to default and gives MONTH_, including
			// a number cast into the enum that matches no member.
			switch (prefix)
			{
			case EnumOutputFilePrefix.eOutputFilePrefixSDCard:
				return "SD_";
			case EnumOutputFilePrefix.eOutputFilePrefixPeriod:
				return "PERIOD_";
			default:
				return "MONTH_";
			}
		}
		#endregion

		#region ** タブの描画 **
		/// <summary>
		/// [機  能] OwnerDrawFixed のタブの見出しを描画する (選択中のタブは白地)
		/// </summary>
		/// <param name="sender">[in]TabControl</param>
		/// <param name="e">[in]描画イベント</param>
		public static void TabControl_DrawItem(object sender, DrawItemEventArgs e)
		{
			TabControl tabControl = (TabControl)sender;
			// e.Index is the tab being drawn. Comparing it with SelectedIndex gives the selected
			// tab the window colour and all others the control colour. The tab text is then drawn
			// centred both ways over that fill.
			Color backColor = (tabControl.SelectedIndex == e.Index) ? SystemColors.Window : SystemColors.Control;
			using (SolidBrush brush = new SolidBrush(backColor))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}
			TextRenderer.DrawText(e.Graphics, tabControl.TabPages[e.Index].Text, tabControl.Font, e.Bounds,
				SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
		#endregion
	}
}
