using TORMETO.Kon.Client.Format.Output;

namespace TORMETO.Kon.Client.Format.HR500
{
	/// <summary>
	/// テスト印刷用の税率行エンティティクラス
	/// </summary>
	public class TestPrintEntityZeiritsu : IDetailRecord
	{
		/// <summary>行の種類(IDetailRecordから実装)</summary>
		public string RowType { get { return "Zeiritsu"; } }
	}
}
