// Stand-in for the maker's TORMETO.Kon.Common assembly: IKonOutputEntity, IKonBookMarkOutputEntity,
// the contracts of the records that the client's documents print.

namespace TORMETO.Kon.Common
{
    /// <summary>帳票に出力する一行分のデータ</summary>
    public interface IKonOutputEntity
    {
        /// <summary>行種別。同じ行種別の明細項目がこの行に配置される。</summary>
        string RowType { get; set; }
    }

    /// <summary>PDF のしおりを持つ出力データ</summary>
    public interface IKonBookMarkOutputEntity : IKonOutputEntity
    {
        /// <summary>しおりのコード</summary>
        string BookMarkCode { get; }

        /// <summary>しおりの名称１</summary>
        string BookMarkMei1 { get; }

        /// <summary>しおりの名称２</summary>
        string BookMarkMei2 { get; }
    }
}
