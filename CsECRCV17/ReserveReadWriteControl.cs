namespace DORDARIO.ECR.CsECRCV17
{
	/// <summary>
	/// 予約変更の設定ファイル (SD カードからの予約変更) を読み込み/書き込みする画面。
	/// 読み込んだ時刻は PgmReadWriteControl とは別に持つ。
	/// </summary>
	public class ReserveReadWriteControl : PgmReadWriteControl
	{
		public ReserveReadWriteControl() : base(true)
		{
		}
	}
}
