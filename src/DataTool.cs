/*
 * Tells whether a date display type includes the year: true only for YearMonthDay, YearMonth and
 * Year.
 */
using TORMETO.Kon.ClTools;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Client;
using TORMETO.Kon.Client.Common;
using TORMETO.BaseFramework;

namespace TORMETO.Kon.Client.Format
{
	//日数に年が含まれるかを取得
	class DataTool
	{
		/// <summary>
		/// Casts the raw integer without a range check, so a number that matches no ShowDateType
		/// value yields false.
		/// </summary>
		public static bool ContainsYear( int condition2 )
		{
			return ContainsYear( (ShowDateType)condition2 );
		}
		public static bool ContainsYear(ShowDateType dateType)
		{
			return dateType == ShowDateType.YearMonthDay ||
					dateType == ShowDateType.YearMonth ||
					dateType == ShowDateType.Year;
		}
	}
}
