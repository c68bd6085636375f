// Stand-in for the maker's TORMETO.BaseFramework assembly: the per-user profile (sections of named
// entries), kept as the text file Profile.ini in the data folder of the file store (FORMAT_DATA_DIR).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using TORMETO.Kon.ClientProxy;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ユーザープロファイル
    /// </summary>
    /// <remarks>
    /// 開いた時点のファイルの内容を読み、Save で変更した項目だけをファイルに書き戻します
    /// （同時に開いた別のインスタンスの保存内容は消しません）。Dispose では保存しません。
    /// </remarks>
    public class ProfileSettings : IDisposable
    {
        /// <summary>
        /// プロファイルのファイル名
        /// </summary>
        private const string FileName = "Profile.ini";

        /// <summary>
        /// 排他用オブジェクト
        /// </summary>
        private static readonly object s_Lock = new object();

        /// <summary>
        /// 値（セクション名 → 項目名 → 値）
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> m_Values;

        /// <summary>
        /// 変更した値（セクション名 → 項目名 → 値）
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> m_Changes =
            new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        private ProfileSettings()
        {
            lock (s_Lock)
            {
                this.m_Values = Read(FileStore.GetPath(FileName));
            }

            this.Sections = new ProfileSectionCollection(this);
        }

        /// <summary>
        /// セクションの一覧
        /// </summary>
        public ProfileSectionCollection Sections { get; }

        /// <summary>
        /// ユーザーのプロファイルを開きます。
        /// </summary>
        /// <param name="clientInfo">クライアント情報</param>
        public static ProfileSettings CreateRoamingUserProfile(ClientProcessInfo clientInfo)
        {
            return new ProfileSettings();
        }

        /// <summary>
        /// 変更した項目をファイルに保存します。
        /// </summary>
        public void Save()
        {
            lock (s_Lock)
            {
                string path = FileStore.GetPath(FileName);
                Dictionary<string, Dictionary<string, string>> values = Read(path);

                foreach (KeyValuePair<string, Dictionary<string, string>> section in this.m_Changes)
                {
                    foreach (KeyValuePair<string, string> entry in section.Value)
                    {
                        SetValue(values, section.Key, entry.Key, entry.Value);
                    }
                }

                Write(path, values);
                this.m_Changes.Clear();
            }
        }

        /// <summary>
        /// プロファイルを閉じます（保存はしません）。
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 値を返します（ないときは null）。
        /// </summary>
        internal string GetValue(string section, string entry)
        {
            Dictionary<string, string> entries;
            string value;

            if (this.m_Values.TryGetValue(section, out entries) && entries.TryGetValue(entry, out value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// 値を設定します（Save で保存されます）。
        /// </summary>
        internal void SetValue(string section, string entry, string value)
        {
            SetValue(this.m_Values, section, entry, value);
            SetValue(this.m_Changes, section, entry, value);
        }

        /// <summary>
        /// セクション名の一覧（項目のあるセクション）
        /// </summary>
        internal ICollection<string> SectionNames
        {
            get { return this.m_Values.Keys; }
        }

        /// <summary>
        /// 値を設定します。
        /// </summary>
        private static void SetValue(Dictionary<string, Dictionary<string, string>> values, string section, string entry, string value)
        {
            Dictionary<string, string> entries;

            if (!values.TryGetValue(section, out entries))
            {
                entries = new Dictionary<string, string>();
                values.Add(section, entries);
            }

            entries[entry] = value;
        }

        /// <summary>
        /// ファイルを読み込みます（「[セクション]」行と「項目=値」行。値の \ と改行はエスケープ）。
        /// </summary>
        private static Dictionary<string, Dictionary<string, string>> Read(string path)
        {
            var values = new Dictionary<string, Dictionary<string, string>>();

            if (!File.Exists(path))
            {
                return values;
            }

            string section = string.Empty;

            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.StartsWith("[", StringComparison.Ordinal) && line.EndsWith("]", StringComparison.Ordinal))
                {
                    section = line.Substring(1, line.Length - 2);
                }
                else if (line.Contains("="))
                {
                    int index = line.IndexOf('=');
                    SetValue(values, section, line.Substring(0, index), Unescape(line.Substring(index + 1)));
                }
            }

            return values;
        }

        /// <summary>
        /// ファイルに書き込みます。
        /// </summary>
        private static void Write(string path, Dictionary<string, Dictionary<string, string>> values)
        {
            var text = new StringBuilder();

            foreach (KeyValuePair<string, Dictionary<string, string>> section in values)
            {
                text.Append('[').Append(section.Key).AppendLine("]");

                foreach (KeyValuePair<string, string> entry in section.Value)
                {
                    text.Append(entry.Key).Append('=').AppendLine(Escape(entry.Value));
                }
            }

            File.WriteAllText(path, text.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// 値の \ と改行をエスケープします。
        /// </summary>
        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// エスケープを戻します。
        /// </summary>
        private static string Unescape(string value)
        {
            var text = new StringBuilder();

            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    i++;
                    text.Append(value[i] == 'r' ? '\r' : value[i] == 'n' ? '\n' : value[i]);
                }
                else
                {
                    text.Append(value[i]);
                }
            }

            return text.ToString();
        }
    }

    /// <summary>
    /// プロファイルのセクションの一覧
    /// </summary>
    public class ProfileSectionCollection
    {
        /// <summary>
        /// プロファイル
        /// </summary>
        private readonly ProfileSettings m_Profile;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal ProfileSectionCollection(ProfileSettings profile)
        {
            this.m_Profile = profile;
        }

        /// <summary>
        /// セクション（ないセクションも返します。項目を設定すると作成されます）
        /// </summary>
        /// <param name="name">セクション名</param>
        public ProfileSection this[string name]
        {
            get { return new ProfileSection(this.m_Profile, name); }
        }

        /// <summary>
        /// 項目のあるセクションの名前
        /// </summary>
        public ICollection<string> Names
        {
            get { return this.m_Profile.SectionNames; }
        }
    }

    /// <summary>
    /// プロファイルのセクション
    /// </summary>
    public class ProfileSection
    {
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal ProfileSection(ProfileSettings profile, string name)
        {
            this.Entries = new ProfileEntryCollection(profile, name);
        }

        /// <summary>
        /// 項目の一覧
        /// </summary>
        public ProfileEntryCollection Entries { get; }
    }

    /// <summary>
    /// プロファイルのセクションの項目の一覧
    /// </summary>
    public class ProfileEntryCollection
    {
        /// <summary>
        /// プロファイル
        /// </summary>
        private readonly ProfileSettings m_Profile;

        /// <summary>
        /// セクション名
        /// </summary>
        private readonly string m_Section;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal ProfileEntryCollection(ProfileSettings profile, string section)
        {
            this.m_Profile = profile;
            this.m_Section = section;
        }

        /// <summary>
        /// 項目（ない項目も返します。値を設定すると作成されます）
        /// </summary>
        /// <param name="name">項目名</param>
        public ProfileEntry this[string name]
        {
            get { return new ProfileEntry(this.m_Profile, this.m_Section, name); }
        }
    }

    /// <summary>
    /// プロファイルの項目
    /// </summary>
    public class ProfileEntry
    {
        /// <summary>
        /// プロファイル
        /// </summary>
        private readonly ProfileSettings m_Profile;

        /// <summary>
        /// セクション名
        /// </summary>
        private readonly string m_Section;

        /// <summary>
        /// 項目名
        /// </summary>
        private readonly string m_Name;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        internal ProfileEntry(ProfileSettings profile, string section, string name)
        {
            this.m_Profile = profile;
            this.m_Section = section;
            this.m_Name = name;
        }

        /// <summary>
        /// 整数値を返します（ない・整数でないときは既定値）。
        /// </summary>
        /// <param name="defaultValue">既定値</param>
        public int GetInt(int defaultValue)
        {
            int value;

            return int.TryParse(this.m_Profile.GetValue(this.m_Section, this.m_Name), NumberStyles.Integer,
                CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        /// <summary>
        /// 整数値を設定します。
        /// </summary>
        /// <param name="value">値</param>
        public void SetInt(int value)
        {
            this.m_Profile.SetValue(this.m_Section, this.m_Name, value.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 文字列を返します（ないときは既定値）。
        /// </summary>
        /// <param name="defaultValue">既定値</param>
        public string GetString(string defaultValue)
        {
            return this.m_Profile.GetValue(this.m_Section, this.m_Name) ?? defaultValue;
        }

        /// <summary>
        /// 文字列を設定します。
        /// </summary>
        /// <param name="value">値（null は空文字列として保存）</param>
        public void SetString(string value)
        {
            this.m_Profile.SetValue(this.m_Section, this.m_Name, value ?? string.Empty);
        }
    }
}
