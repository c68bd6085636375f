/*
 * Holds cms_ prefixed string constants, each value spelled exactly like its identifier. Because
 * they are const, callers receive the literal at compile time, so changing a value takes effect
 * only in code rebuilt against it. Some suffixes come in numbered runs: yc1 to yc3 and cd2 to cd3.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class CMSDef
    {
			public const string cms_id ="cms_id";
			public const string cms_tms ="cms_tms";
			public const string cms_rms ="cms_rms";
			public const string cms_xms ="cms_xms";
			public const string cms_yms ="cms_yms";
			public const string cms_zero ="cms_zero";
			public const string cms_mei1 ="cms_mei1";
			/// <summary>
			/// The capital B is part of the value, and a default ordinal string comparison is
			/// case-sensitive.
			/// </summary>
			public const string cms_mei1Bottom ="cms_mei1Bottom";
			public const string cms_mei2 ="cms_mei2";
			public const string cms_kanaidx ="cms_kanaidx";
			public const string cms_keisyo ="cms_keisyo";
			public const string cms_mail ="cms_mail";
			public const string cms_ad1 ="cms_ad1";
			public const string cms_ad2 ="cms_ad2";
			public const string cms_tel ="cms_tel";
			public const string cms_fax ="cms_fax";
			public const string cms_mailad ="cms_mailad";
			public const string cms_kosin ="cms_kosin";
			public const string cms_insuser ="cms_insuser";
			public const string cms_inspg ="cms_inspg";
			public const string cms_insdate ="cms_insdate";
			public const string cms_upduser ="cms_upduser";
			public const string cms_updpg ="cms_updpg";
			public const string cms_upddate ="cms_upddate";
			/// <summary>
			/// Of these y groups, only yc runs to 3; ys, yi and ym have a single member each.
			/// </summary>
			public const string cms_ys1 ="cms_ys1";
			public const string cms_yi1 ="cms_yi1";
			public const string cms_ym1 ="cms_ym1";
			public const string cms_yc1 ="cms_yc1";
			public const string cms_yc2 ="cms_yc2";
			public const string cms_yc3 ="cms_yc3";
			public const string cms_cd2 = "cms_cd2";
			public const string cms_cd3 = "cms_cd3";
			public const string cms_comment = "cms_comment";
	}
}
