namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// 行の種類定義用定数クラス
	/// </summary>
	public class RowTypeDef
	{
		/// <summary>メインフォーマット行</summary>
		public const string Default = "Default";
		/// <summary>税率行</summary>
		public const string Zeiritsu = "Zeiritsu";
		/// <summary>税内訳行</summary>
		public const string ZeiUchiwake = "ZeiUchiwake";
	}
}
