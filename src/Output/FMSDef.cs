/*
 * Holds fms_ prefixed string constants, each equal to its own identifier. Being const, the
 * literals are copied into callers when those callers compile.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class FMSDef
    {
			public const string fms_id = "fms_id";
			public const string fms_cmsid = "fms_cmsid";
			public const string fms_mei = "fms_mei";
			public const string fms_dep = "fms_dep";
			public const string fms_post = "fms_post";
			public const string fms_keisyo = "fms_keisyo";
			public const string fms_tel = "fms_tel";
			public const string fms_fax = "fms_fax";
			public const string fms_motel = "fms_motel";
			public const string fms_mailad = "fms_mailad";
			public const string fms_kosin = "fms_kosin";
			public const string fms_insuser = "fms_insuser";
			public const string fms_inspg = "fms_inspg";
			public const string fms_insdate = "fms_insdate";
			public const string fms_upduser = "fms_upduser";
			public const string fms_updpg = "fms_updpg";
			public const string fms_upddate = "fms_upddate";
			/// <summary>
			/// These mirror CMSDef's y group: one each of ys, yi and ym, and yc numbered 1 to 3.
			/// </summary>
			public const string fms_ys1 = "fms_ys1";
			public const string fms_yi1 = "fms_yi1";
			public const string fms_ym1 = "fms_ym1";
			public const string fms_yc1 = "fms_yc1";
			public const string fms_yc2 = "fms_yc2";
			public const string fms_yc3 = "fms_yc3";
	}
}
