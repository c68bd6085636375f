/*
 * String constants, each value repeating its emsb_ identifier exactly; being const, callers
 * compile in the literal.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class EMSBDef
    {
			public const string emsb_kbn = "emsb_kbn";
			public const string emsb_str = "emsb_str";
			public const string emsb_souko = "emsb_souko";
			public const string emsb_siwake = "emsb_siwake";
			public const string emsb_kosin = "emsb_kosin";
			public const string emsb_upddate = "emsb_upddate";
	}
}
