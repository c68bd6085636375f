/*
 * Keeps each free-format layout's settings, which are the background image path and the print
 * condition (printer name and print scale), in the roaming user profile, and checks whether a file
 * can be read as an image. Every load and save opens its own profile from the caller's identity
 * built by CreateClientInfo. It looks up a section named by CreateSectionName and disposes the
 * profile before returning, and saves call Save first. The print condition lives in a second
 * section whose name adds a suffix to the layout's section, so the image path and the printer
 * settings never share a section.
 */
using System;
using System.Drawing;
using System.IO;
using TORMETO.BaseFramework;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// 自由様式の共通処理です。レイアウトごとの背景画像のパスと印刷条件をユーザープロファイルに持ちます。
    /// </summary>
    internal static class FFTools
    {
        /// <summary>背景画像のパスの項目名</summary>
        private const string EntryBackImagePath = "BackImagePath";

        /// <summary>印刷条件のセクション名の接尾辞</summary>
        private const string SectionSuffixPrintCondition = "_PrintCondition";

        /// <summary>プリンタ名の項目名</summary>
        private const string EntryPrinterName = "PrinterName";

        /// <summary>印刷倍率の項目名</summary>
        private const string EntryPrintScale = "PrintScale";

        /// <summary>
        /// レイアウトの設定を保存するセクション名（帳票種別とレイアウト番号）を作成します。
        /// </summary>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <param name="type">帳票種別</param>
        internal static string CreateSectionName(int layoutNo, FormatType type)
        {
            // The type goes in by its enum name and the number is padded to three digits, so
            // layout 7 gives FF_<type name>_007; loads and saves must build the name the same way
            // to reach the same section.
            return string.Format("FF_{0}_{1:D3}", type, layoutNo);
        }

        /// <summary>
        /// レイアウトの背景画像のパスを読み込みます。保存されていなければ空文字列です。
        /// </summary>
        /// <param name="owner">画面（呼出元の情報を持ちます）</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <param name="type">帳票種別</param>
        internal static string LoadBackImagePath(IClientProcess owner, int layoutNo, FormatType type)
        {
            using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(CreateClientInfo(owner)))
            {
                // A layout with no saved path, or whose entry was cleared by saving an empty
                // string, yields the empty string passed as the default.
                return profile.Sections[CreateSectionName(layoutNo, type)].Entries[EntryBackImagePath].GetString(string.Empty);
            }
        }

        /// <summary>
        /// レイアウトの背景画像のパスを保存します。空文字列で消去します。
        /// </summary>
        /// <param name="owner">画面（呼出元の情報を持ちます）</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <param name="type">帳票種別</param>
        /// <param name="path">背景画像のパス</param>
        internal static void SaveBackImagePath(IClientProcess owner, int layoutNo, FormatType type, string path)
        {
            using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(CreateClientInfo(owner)))
            {
                profile.Sections[CreateSectionName(layoutNo, type)].Entries[EntryBackImagePath].SetString(path);
                // Save writes the change out before the profile is disposed at the end of the
                // using block.
                profile.Save();
            }
        }

        /// <summary>
        /// レイアウトの印刷条件を取得します。プロファイルに保存されたプリンタ名と印刷倍率を設定します。
        /// </summary>
        /// <param name="owner">画面（呼出元の情報を持ちます）</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <param name="type">帳票種別</param>
        internal static TORMETO.UITools.PrintCondition GetPrintCondition(IClientProcess owner, int layoutNo, FormatType type)
        {
            TORMETO.UITools.PrintCondition condition = new TORMETO.UITools.PrintCondition();
            using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(CreateClientInfo(owner)))
            {
                ProfileSection section = profile.Sections[CreateSectionName(layoutNo, type) + SectionSuffixPrintCondition];
                condition.PrinterName = section.Entries[EntryPrinterName].GetString(string.Empty);
                // The fallback is the scale a new PrintCondition already holds, so a layout with
                // no saved scale keeps the constructor's default rather than 0.
                condition.PrintScale = section.Entries[EntryPrintScale].GetInt(condition.PrintScale);
            }
            return condition;
        }

        /// <summary>
        /// レイアウトの印刷条件（印刷設定で選んだプリンタ名と印刷倍率）を保存します。
        /// </summary>
        /// <param name="owner">画面（呼出元の情報を持ちます）</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <param name="type">帳票種別</param>
        /// <param name="condition">印刷条件</param>
        internal static void SavePrintCondition(IClientProcess owner, int layoutNo, FormatType type, TORMETO.UITools.PrintCondition condition)
        {
            using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(CreateClientInfo(owner)))
            {
                ProfileSection section = profile.Sections[CreateSectionName(layoutNo, type) + SectionSuffixPrintCondition];
                section.Entries[EntryPrinterName].SetString(condition.PrinterName);
                section.Entries[EntryPrintScale].SetInt(condition.PrintScale);
                profile.Save();
            }
        }

        /// <summary>
        /// ファイルが画像として読み込めるかを調べます。
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        /// <returns>読み込める画像ファイルなら true</returns>
        internal static bool CanLoadImage(string path)
        {
            // Checking first avoids an exception for a null or empty path or a missing file;
            // File.Exists also returns false for a directory.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return false;
            }

            try
            {
                // The file is only read, and both the stream and the image are disposed at once,
                // so the file is not held open after the check returns.
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (Image image = Image.FromStream(stream))
                {
                    return true;
                }
            }
            catch (ArgumentException)
            {
                // Image.FromStream throws ArgumentException when the stream holds no valid image
                // format.
                return false;
            }
            catch (OutOfMemoryException)
            {
                // GDI+ は知らない形式を OutOfMemoryException で返します。
                return false;
            }
            catch (IOException)
            {
                // IOException also covers a file that vanishes or is locked between the
                // File.Exists check and the open; any exception other than these four still
                // reaches the caller.
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// 画面の呼出元の情報からプロファイル用のクライアント情報を作成します。
        /// </summary>
        private static ClientProcessInfo CreateClientInfo(IClientProcess owner)
        {
            // Each profile call builds a fresh info object from the owner's four identity values,
            // so a null owner fails here with NullReferenceException.
            return new ClientProcessInfo
            {
                CallReceiver = owner.CallReceiver,
                CallerId = owner.CallerId,
                ClientGuid = owner.ClientGuid,
                ProgramId = owner.ProgramId,
            };
        }
    }
}
