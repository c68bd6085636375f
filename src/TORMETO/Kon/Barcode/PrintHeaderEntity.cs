namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// バーコードラベル出力のヘッダデータ（ドキュメントのヘッダ。呼び出し側の業務画面が設定します）
    /// </summary>
    public class PrintHeaderEntity
    {
        /// <summary>キー1のコード</summary>
        public string Key1Code { get; private set; }

        /// <summary>キー1の名称</summary>
        public string Key1Mei1syo { get; private set; }

        /// <summary>
        /// キー1のコードと名称を設定します（キーで改ページする時、ページのキー）
        /// </summary>
        /// <param name="code">コード</param>
        /// <param name="name">名称</param>
        public void SetKey1Mei1syo(string code, string name)
        {
            this.Key1Code = code;
            this.Key1Mei1syo = name;
        }
    }
}
