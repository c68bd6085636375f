/*
 * Holds mith_ prefixed string constants, each value spelled exactly as its identifier, including
 * mixed case. Numbered runs share a stem: tekcd and tekmei go from 1 to 6, fusen from 1 to 4, and
 * ys, yi, ym and yc from 1 to 3. Because they are const, a changed value reaches only code
 * compiled after the change.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class MITHDef
    {
			public const string mith_id = "mith_id";
			public const string mith_seqend = "mith_seqend";
			public const string mith_mno = "mith_mno";
			/// <summary>
			/// The capital U belongs to the value, and default string comparison is case-sensitive.
			/// </summary>
			public const string mith_mnoUti = "mith_mnoUti";
			public const string mith_mitbi = "mith_mitbi";
			public const string mith_tid = "mith_tid";
			public const string mith_tcd = "mith_tcd";
			public const string mith_cmsid = "mith_cmsid";
			public const string mith_fmsid = "mith_fmsid";
			public const string mith_syobi = "mith_syobi";
			public const string mith_syono = "mith_syono";
			/// <summary>
			/// The six tekcd constants share their numbering with the six tekmei constants that
			/// follow.
			/// </summary>
			public const string mith_tekcd1 = "mith_tekcd1";
			public const string mith_tekcd2 = "mith_tekcd2";
			public const string mith_tekcd3 = "mith_tekcd3";
			public const string mith_tekcd4 = "mith_tekcd4";
			public const string mith_tekcd5 = "mith_tekcd5";
			public const string mith_tekcd6 = "mith_tekcd6";
			public const string mith_tekmei1 = "mith_tekmei1";
			public const string mith_tekmei2 = "mith_tekmei2";
			public const string mith_tekmei3 = "mith_tekmei3";
			public const string mith_tekmei4 = "mith_tekmei4";
			public const string mith_tekmei5 = "mith_tekmei5";
			public const string mith_tekmei6 = "mith_tekmei6";
			public const string mith_tax = "mith_tax";
			public const string mith_yflg = "mith_yflg";
			public const string mith_ybi = "mith_ybi";
			public const string mith_jbmn = "mith_jbmn";
			public const string mith_jtan = "mith_jtan";
			/// <summary>
			/// The fusen run stops at 4, unlike the six-member tek runs above.
			/// </summary>
			public const string mith_fusen1 = "mith_fusen1";
			public const string mith_fusen2 = "mith_fusen2";
			public const string mith_fusen3 = "mith_fusen3";
			public const string mith_fusen4 = "mith_fusen4";
			public const string mith_kosin = "mith_kosin";
			public const string mith_insuser = "mith_insuser";
			public const string mith_inspg = "mith_inspg";
			public const string mith_insdate = "mith_insdate";
			public const string mith_upduser = "mith_upduser";
			public const string mith_updpg = "mith_updpg";
			public const string mith_upddate = "mith_upddate";
			/// <summary>
			/// Each y stem runs from 1 to 3 here, where CMSDef and FMSDef have a single ys, yi and
			/// ym.
			/// </summary>
			public const string mith_ys1 = "mith_ys1";
			public const string mith_ys2 = "mith_ys2";
			public const string mith_ys3 = "mith_ys3";
			public const string mith_yi1 = "mith_yi1";
			public const string mith_yi2 = "mith_yi2";
			public const string mith_yi3 = "mith_yi3";
			public const string mith_ym1 = "mith_ym1";
			public const string mith_ym2 = "mith_ym2";
			public const string mith_ym3 = "mith_ym3";
			public const string mith_yc1 = "mith_yc1";
			public const string mith_yc2 = "mith_yc2";
			public const string mith_yc3 = "mith_yc3";
			public const string mith_appflg = "mith_appflg";
			public const string mith_appuser = "mith_appuser";
			public const string mith_ymd = "mith_ymd";
			public const string mith_pjcode = "mith_pjcode";
			/// <summary>
			/// These last constants sit outside the grouped runs, and mno2 is separate from mno
			/// above.
			/// </summary>
			public const string mith_mno2 = "mith_mno2";
	}
}
