/*
 * Holds format marker strings and returns the era name that WarekiDateInfo gives for the current
 * local date and time.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Kon.Client.Common;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    class FFCalendar
	{
		public const string WAREKI = "|||JPN";
		public const string SEIREKI = "|||AD";
		public const string NENGO = "gg";

		public static string GetNengo()
		{
			WarekiDateInfo wdi = WarekiDateInfo.Instance;
			return wdi.GetName(System.DateTime.Now);
		}
	}
}
