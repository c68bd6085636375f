/*
 * Holds one title record: a RevNo fixed at construction, up to three texts, an X print position,
 * two print flags and a tax display method, all of them except RevNo settable afterwards.
 * TitleRecordData builds these records and maps them to and from BERAY rows.
 */
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.Client.Format
{
    public class TitleRecordEntity
    {
		
		#region private member
		protected int m_RevNo;
		#endregion

        #region public Method
		public int RevNo{ get { return m_RevNo; } }
        protected string m_Text = string.Empty;
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        /// <summary>
        /// Text2 and Text3 stay empty unless the eight-argument constructor sets them.
        /// </summary>
        protected string m_Text2 = string.Empty;
        public string Text2
        {
            get { return m_Text2; }
            set { m_Text2 = value; }
        }
        protected string m_Text3 = string.Empty;
        public string Text3
        {
            get { return m_Text3; }
            set { m_Text3 = value; }
        }

        protected int m_PrintLocationX;
        public int PrintLocationX
        {
            get { return m_PrintLocationX; }
            set { m_PrintLocationX = value; }
        }
        /// <summary>
        /// The true initializers never survive, because every constructor assigns both flags.
        /// </summary>
        private bool m_Print = true;
        private bool m_PrintYen = true;
        private SyohizeiHyojiHoho m_SyohizeiHyojiHoho;

        /// <summary>
        /// 見出し記載
        /// </summary>
		public bool Print {
			get{ return m_Print; }
			set{m_Print = value;}
		}
		/// <summary>
		/// 税抜き・税込み記載
		/// </summary>
        public bool PrintYen
        {
            get { return m_PrintYen; }
            set { m_PrintYen = value; }
        }

        /// <summary>
        /// 消費税表示方法
        /// </summary>
        public SyohizeiHyojiHoho SyohizeiHyojiHoho
        {
            get { return m_SyohizeiHyojiHoho; }
            set { m_SyohizeiHyojiHoho = value; }
        }

        /// <summary>
        /// Chains to the five-argument constructor with Print and PrintYen false, so
        /// SyohizeiHyojiHoho keeps the enum default.
        /// </summary>
        public TitleRecordEntity(int revNo, string text, int printLocationX)
            : this(revNo, text, printLocationX, false, false)
        {
        }
        /// <summary>
        /// The limits of 32 and 36 are shared by all instances; as static fields rather than
        /// constants, any code can change them at run time.
        /// </summary>
        public static int MaxTitleLength = 32;
        public static int MaxTitleLengthSeikyuShiharai = 36;
		public TitleRecordEntity(int revNo, string text, int printLocationX, bool print, bool printYen)
		{
			this.m_RevNo = revNo;
			this.m_Text = text;
			this.m_PrintLocationX = printLocationX;
			this.m_Print = print;
			this.m_PrintYen = printYen;
		}

        /// <summary>
        /// The only constructor that sets Text2, Text3 and the display method.
        /// </summary>
        public TitleRecordEntity(int revNo, string text, string text2, string text3, int printLocationX, bool print, bool printYen, SyohizeiHyojiHoho hyoujiHoho)
        {
            this.m_RevNo = revNo;
            this.m_Text = text;
            this.m_Text2 = text2;
            this.m_Text3 = text3;
            this.m_PrintLocationX = printLocationX;
            this.m_Print = print;
            this.m_PrintYen = printYen;
            this.m_SyohizeiHyojiHoho = hyoujiHoho;
        }

        #endregion
    }
}
