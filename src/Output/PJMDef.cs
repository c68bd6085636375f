/*
 * Holds pjms_ prefixed string constants, each equal to its own identifier. The class is named
 * PJMDef while every value starts with pjms_, so a search by class name will not match the values.
 * Being const, the literals are compiled into callers.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class PJMDef
    {
			public const string pjms_dkbn = "pjms_dkbn";
			public const string pjms_code = "pjms_code";
			public const string pjms_name = "pjms_name";
			public const string pjms_start = "pjms_start";
			public const string pjms_end = "pjms_end";
			public const string pjms_state = "pjms_state";
			public const string pjms_kosin = "pjms_kosin";
			public const string pjms_insuser = "pjms_insuser";
			public const string pjms_inspg = "pjms_inspg";
			public const string pjms_insdate = "pjms_insdate";
			public const string pjms_upduser = "pjms_upduser";
			public const string pjms_updpg = "pjms_updpg";
			public const string pjms_upddate = "pjms_upddate";
			/// <summary>
			/// The ys, yi, ym and yc stems each run from 1 to 3, as in MITHDef.
			/// </summary>
			public const string pjms_ys1 = "pjms_ys1";
			public const string pjms_ys2 = "pjms_ys2";
			public const string pjms_ys3 = "pjms_ys3";
			public const string pjms_yi1 = "pjms_yi1";
			public const string pjms_yi2 = "pjms_yi2";
			public const string pjms_yi3 = "pjms_yi3";
			public const string pjms_ym1 = "pjms_ym1";
			public const string pjms_ym2 = "pjms_ym2";
			public const string pjms_ym3 = "pjms_ym3";
			public const string pjms_yc1 = "pjms_yc1";
			public const string pjms_yc2 = "pjms_yc2";
			public const string pjms_yc3 = "pjms_yc3";
	}
}
