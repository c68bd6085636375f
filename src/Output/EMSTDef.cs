/*
 * String constants whose values repeat their emst_ identifiers exactly; being const, callers
 * compile them in.
 */
namespace TORMETO.Kon.Client.Format.Output
{
    public class EMSTDef
    {
			public const string emst_kbn = "emst_kbn";
			public const string emst_str = "emst_str";
			public const string emst_bmn = "emst_bmn";
			public const string emst_kosin = "emst_kosin";
			public const string emst_upddate = "emst_upddate";
	}
}
