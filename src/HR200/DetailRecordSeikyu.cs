namespace TORMETO.Kon.Client.Format.HR200
{
    /// <summary>
    ///  データ行のパスを定義を定義する抽象基底クラス
    /// </summary>
    public abstract class DetailRecordSeikyu
    {
        /// <summary>
        /// データの親コード(地域コード、部署コード、担当者コードなどのコード取得の時に使われる)
        /// </summary>
        public string ParentCode { get; set; }
        
        /// <summary>
        /// データの子コード（顧客コード、仕入先コードなどのコード取得の時に使われる）
        /// </summary>
        public string CustomerCode { get; set; }
    }
    
}
