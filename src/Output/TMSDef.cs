/*
 * Holds tms_ prefixed string constants, each value spelled exactly as its identifier. Several run
 * in numbered sequences: tkbn from 1 to 5, and ys, yi, ym and yc from 1 to 3. Since they are
 * const, callers compile in the literal, so a changed value does not reach code built earlier.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class TMSDef
    {
			public const string tms_id ="tms_id";
			public const string tms_tcd ="tms_tcd";
			public const string tms_cmsid ="tms_cmsid";
			public const string tms_fmsid ="tms_fmsid";
			/// <summary>
			/// The five tkbn constants are numbered 1 to 5 with no gaps.
			/// </summary>
			public const string tms_tkbn1 ="tms_tkbn1";
			public const string tms_tkbn2 ="tms_tkbn2";
			public const string tms_tkbn3 ="tms_tkbn3";
			public const string tms_tkbn4 ="tms_tkbn4";
			public const string tms_tkbn5 ="tms_tkbn5";
			public const string tms_ttan ="tms_ttan";
			public const string tms_bmn ="tms_bmn";
			public const string tms_bno ="tms_bno";
			public const string tms_kake ="tms_kake";
			public const string tms_jsk ="tms_jsk";
			public const string tms_kancyo ="tms_kancyo";
			public const string tms_kan ="tms_kan";
			public const string tms_cyoku ="tms_cyoku";
			public const string tms_nyosi ="tms_nyosi";
			public const string tms_njisya ="tms_njisya";
			public const string tms_oid ="tms_oid";
			public const string tms_ocd ="tms_ocd";
			public const string tms_smb ="tms_smb";
			/// <summary>
			/// kai1 and kai2 are separate constants from kaik, kaib and kaih, although all share
			/// the kai stem.
			/// </summary>
			public const string tms_kai1 ="tms_kai1";
			public const string tms_kaik ="tms_kaik";
			public const string tms_kai2 ="tms_kai2";
			public const string tms_kaib ="tms_kaib";
			public const string tms_kaih ="tms_kaih";
			public const string tms_yosin ="tms_yosin";
			public const string tms_khasu ="tms_khasu";
			public const string tms_hasu ="tms_hasu";
			public const string tms_tax ="tms_tax";
			public const string tms_syosi ="tms_syosi";
			public const string tms_sjisya ="tms_sjisya";
			public const string tms_skamoku ="tms_skamoku";
			public const string tms_hkamoku ="tms_hkamoku";
			public const string tms_syaten ="tms_syaten";
			public const string tms_bunrui ="tms_bunrui";
			public const string tms_denkbn ="tms_denkbn";
			public const string tms_torihiki ="tms_torihiki";
			public const string tms_kosin ="tms_kosin";
			public const string tms_insuser ="tms_insuser";
			public const string tms_inspg ="tms_inspg";
			public const string tms_insdate ="tms_insdate";
			public const string tms_upduser ="tms_upduser";
			public const string tms_updpg ="tms_updpg";
			public const string tms_upddate ="tms_upddate";
			/// <summary>
			/// These y runs follow the same 1-to-3 numbering used in MITHDef and PJMDef.
			/// </summary>
			public const string tms_ys1 ="tms_ys1";
			public const string tms_ys2 ="tms_ys2";
			public const string tms_ys3 ="tms_ys3";
			public const string tms_yi1 ="tms_yi1";
			public const string tms_yi2 ="tms_yi2";
			public const string tms_yi3 ="tms_yi3";
			public const string tms_ym1 ="tms_ym1";
			public const string tms_ym2 ="tms_ym2";
			public const string tms_ym3 ="tms_ym3";
			public const string tms_yc1 ="tms_yc1";
			public const string tms_yc2 ="tms_yc2";
			public const string tms_yc3 ="tms_yc3";
			/// <summary>
			/// The state constant comes after the y runs, not with the other unnumbered names.
			/// </summary>
			public const string tms_state ="tms_state";

	}
}
