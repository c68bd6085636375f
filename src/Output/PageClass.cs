/*
 * Holds a printed page number and an inner page number. Setting Number always resets InnerNumber
 * to 1, and Claer sets Number to 0, which resets InnerNumber to 1 as well. InnerNumber can
 * otherwise be set freely.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class PageClass
    {
        #region メンバ変数定義
        private int m_Number;
        private int m_InnerNumber;
        #endregion

        #region プロパティ定義
        /// <summary>
        /// 印刷ページ数
        /// 設定すると内部印刷ページ数は1に戻る
        /// </summary>
        public int Number
        {
            get
            {
                return this.m_Number;
            }
            set
            {
                this.m_Number = value;
                this.InnerNumber = 1;
            }
        }
        /// <summary>
        /// 内部印刷ページ数
        /// </summary>
        public int InnerNumber
        {
            get { return this.m_InnerNumber; }
            set { this.m_InnerNumber = value; }
        }

        #endregion

        public PageClass()
        { }

        public void Claer()
        {
            this.Number = 0;
        }

    }
}
