namespace TORMETO.Kon.Client.Format.SR200
{
    /// <summary>明細部のレコードの抽象クラス。</summary>
    public abstract class DetailRecordShiharai
    {
        /// <summary>親コード
        /// </summary>
        public string ParentCode { get; set; }

        /// <summary>支払先コード
        /// </summary>
        public string PayeeCode { get; set; }
    }
}
