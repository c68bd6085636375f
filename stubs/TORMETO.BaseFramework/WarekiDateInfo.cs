// Stand-in for the maker's TORMETO.BaseFramework assembly: the Japanese era of a date.
using System;
using System.Globalization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 和暦の情報。元号名と元号の年を求めます（.NET の和暦カレンダーを使う）。
    /// </summary>
    public class WarekiDateInfo
    {
        private static readonly WarekiDateInfo s_Instance = new WarekiDateInfo();

        private readonly CultureInfo m_Culture;

        private WarekiDateInfo()
        {
            this.m_Culture = new CultureInfo("ja-JP");
            this.m_Culture.DateTimeFormat.Calendar = new JapaneseCalendar();
        }

        /// <summary>唯一のインスタンス。</summary>
        public static WarekiDateInfo Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// 日付の元号名（例：令和）を返します。
        /// </summary>
        public string GetName(DateTime date)
        {
            return date.ToString("gg", this.m_Culture);
        }

        /// <summary>
        /// 日付の元号の年を返します。
        /// </summary>
        public int GetYear(DateTime date)
        {
            return this.m_Culture.DateTimeFormat.Calendar.GetYear(date);
        }

        /// <summary>
        /// 元号名をすべて返します（古い順）。
        /// </summary>
        public string[] GetNames()
        {
            Calendar calendar = this.m_Culture.DateTimeFormat.Calendar;
            int[] eras = calendar.Eras;
            string[] names = new string[eras.Length];
            for (int i = 0; i < eras.Length; i++)
            {
                names[i] = this.m_Culture.DateTimeFormat.GetEraName(eras[i]);
            }
            Array.Sort(eras, names);
            return names;
        }
    }
}
