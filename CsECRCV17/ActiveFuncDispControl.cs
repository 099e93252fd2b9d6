using System.Windows.Forms;

namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// 実行中の機能のボタンの横に表示する目印。色、枠、位置と大きさはフォームが設定する。
	/// </summary>
	public class ActiveFuncDispControl : UserControl
	{
	}
}
