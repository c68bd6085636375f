// Stand-in for the maker's TORMETO.Kon.ClientProxy assembly: ConditionDataFile, the company settings
// (read from the plain settings file SysInfo.ini beside this assembly) and the saved print conditions
// (kept in the user profile, section "<name>_OutputCondition").

using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.ClientTemplates.OutputClients;
using TORMETO.Kon.BusinessEntity;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// 帳票用設定情報ファイル
    /// </summary>
    public class ConditionDataFile
    {
        /// <summary>
        /// 会社情報の設定ファイル名（このアセンブリと同じフォルダ）
        /// </summary>
        internal const string SysInfoFileName = "SysInfo.ini";

        /// <summary>
        /// 出力条件を保存するプロファイルのセクション名の末尾
        /// </summary>
        private const string OutputConditionSuffix = "_OutputCondition";

        /// <summary>
        /// クライアント情報
        /// </summary>
        private readonly ClientProcessInfo m_ClientInfo;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="clientInfo">クライアント情報</param>
        public ConditionDataFile(ClientProcessInfo clientInfo)
        {
            this.m_ClientInfo = clientInfo;
        }

        /// <summary>
        /// 会社情報を読み込みます。設定ファイルにない項目は既定値のままです（ファイルがなければすべて既定値）。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <returns>会社情報（設定ファイルの誤りは業務エラー）</returns>
        public BusinessEntityResult<BESysInfo> LoadSysInfo(string callerId)
        {
            var sysInfo = new BESysInfo();
            string path = Path.Combine(Path.GetDirectoryName(typeof(ConditionDataFile).Assembly.Location), SysInfoFileName);

            if (File.Exists(path))
            {
                string[] lines = File.ReadAllLines(path, Encoding.UTF8);

                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();

                    if (line.Length == 0 || line.StartsWith(";", StringComparison.Ordinal))
                    {
                        continue;
                    }

                    string error = SetSysInfoValue(sysInfo, line);

                    if (error != null)
                    {
                        return new BusinessEntityResult<BESysInfo>
                        {
                            Status = BusinessStatus.Error,
                            Message = SysInfoFileName + " の " + (i + 1) + " 行目: " + error,
                        };
                    }
                }
            }

            return new BusinessEntityResult<BESysInfo> { Status = BusinessStatus.Ok, Target = sysInfo };
        }

        /// <summary>
        /// 保存された出力条件を返します。まだなければ既定の出力条件を保存して返します。
        /// </summary>
        /// <param name="name">出力条件名</param>
        public OutputConditionEx GetOutputCondition(string name)
        {
            var condition = new OutputConditionEx();

            using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(this.m_ClientInfo))
            {
                string section = name + OutputConditionSuffix;

                if (!profile.Sections.Names.Contains(section))
                {
                    this.SetOutputCondition(condition, name);
                    return condition;
                }

                foreach (PropertyInfo property in GetStoredProperties())
                {
                    string value = profile.Sections[section].Entries[property.Name].GetString(null);

                    if (value != null)
                    {
                        property.SetValue(condition, FromText(property.PropertyType, value));
                    }
                }
            }

            return condition;
        }

        /// <summary>
        /// 出力条件を保存します。
        /// </summary>
        /// <param name="condition">出力条件</param>
        /// <param name="name">出力条件名</param>
        public void SetOutputCondition(OutputConditionEx condition, string name)
        {
            using (ProfileSettings profile = ProfileSettings.CreateRoamingUserProfile(this.m_ClientInfo))
            {
                string section = name + OutputConditionSuffix;

                foreach (PropertyInfo property in GetStoredProperties())
                {
                    profile.Sections[section].Entries[property.Name].SetString(
                        Convert.ToString(property.GetValue(condition), CultureInfo.InvariantCulture));
                }

                profile.Save();
            }
        }

        /// <summary>
        /// 「項目名=値」の1行を会社情報に設定します。
        /// </summary>
        /// <returns>誤りのメッセージ（正しければ null）</returns>
        private static string SetSysInfoValue(BESysInfo sysInfo, string line)
        {
            int index = line.IndexOf('=');

            if (index < 0)
            {
                return "「項目名=値」の形ではありません。";
            }

            string name = line.Substring(0, index).Trim();
            PropertyInfo property = typeof(BESysInfo).GetProperty(name);

            if (property == null)
            {
                return "項目 " + name + " はありません。";
            }

            try
            {
                property.SetValue(sysInfo, FromText(property.PropertyType, line.Substring(index + 1).Trim()));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return "項目 " + name + " の値が正しくありません。";
            }

            return null;
        }

        /// <summary>
        /// 保存する出力条件の項目（読み書きできる、文字列・論理値・数値・列挙型のプロパティ）
        /// </summary>
        private static PropertyInfo[] GetStoredProperties()
        {
            return Array.FindAll(typeof(OutputConditionEx).GetProperties(BindingFlags.Public | BindingFlags.Instance),
                property => property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0
                    && (property.PropertyType == typeof(string) || property.PropertyType.IsEnum
                        || (property.PropertyType.IsPrimitive && property.PropertyType != typeof(IntPtr))
                        || property.PropertyType == typeof(decimal)));
        }

        /// <summary>
        /// 文字列を型の値に変換します（列挙型は名前か数値）。
        /// </summary>
        private static object FromText(Type type, string text)
        {
            if (type.IsEnum)
            {
                return System.Enum.Parse(type, text);
            }

            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
