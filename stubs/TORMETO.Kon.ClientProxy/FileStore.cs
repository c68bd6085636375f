// Stand-in for the maker's server-side tables behind the TORMETO.Kon.ClientProxy proxies:
// a small file store that keeps each table as one XML file in a data folder.
// The data folder is named by the environment variable FORMAT_DATA_DIR (tests point it at a temporary
// folder); when it is not set, the folder "Format\Data" under the user's application-data folder is used.

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace TORMETO.Kon.ClientProxy
{
    /// <summary>
    /// テーブル単位のファイルストア（1テーブル = データフォルダ内の1 XMLファイル）
    /// </summary>
    /// <remarks>
    /// 行の型は XmlSerializer で保存できる型（public・引数なしコンストラクタ・読み書きできるメンバー）であること。
    /// 読み込み・変更・保存はプロセス内で排他されます。
    /// </remarks>
    internal static class FileStore
    {
        /// <summary>
        /// データフォルダを指定する環境変数名
        /// </summary>
        internal const string DataDirectoryVariable = "FORMAT_DATA_DIR";

        /// <summary>
        /// 排他用オブジェクト
        /// </summary>
        private static readonly object s_Lock = new object();

        /// <summary>
        /// データフォルダ（呼び出すたびに環境変数を読み直します。フォルダがなければ作成します）
        /// </summary>
        internal static string DataDirectory
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable(DataDirectoryVariable);

                if (string.IsNullOrWhiteSpace(dir))
                {
                    dir = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Format", "Data");
                }

                Directory.CreateDirectory(dir);

                return dir;
            }
        }

        /// <summary>
        /// データフォルダ内のファイルパスを返します。
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        internal static string GetPath(string fileName)
        {
            return Path.Combine(DataDirectory, fileName);
        }

        /// <summary>
        /// テーブルの全行を読み込みます（ファイルがなければ空のリスト）。
        /// </summary>
        /// <typeparam name="T">行の型</typeparam>
        /// <param name="tableName">テーブル名（ファイル名になります）</param>
        internal static List<T> Load<T>(string tableName)
        {
            lock (s_Lock)
            {
                return LoadCore<T>(GetPath(tableName + ".xml"));
            }
        }

        /// <summary>
        /// テーブルの全行を読み込み、変更処理を行い、変更後の全行を保存します。
        /// </summary>
        /// <typeparam name="T">行の型</typeparam>
        /// <typeparam name="TResult">変更処理の戻り値の型</typeparam>
        /// <param name="tableName">テーブル名（ファイル名になります）</param>
        /// <param name="change">変更処理（渡されたリストを直接変更します。戻り値はそのまま返します）</param>
        /// <param name="save">変更処理の戻り値から保存するかどうかを判定します（null なら常に保存）</param>
        internal static TResult Update<T, TResult>(string tableName, Func<List<T>, TResult> change,
            Func<TResult, bool> save = null)
        {
            lock (s_Lock)
            {
                string path = GetPath(tableName + ".xml");
                List<T> rows = LoadCore<T>(path);
                TResult result = change(rows);

                if (save == null || save(result))
                {
                    SaveCore(path, rows);
                }

                return result;
            }
        }

        /// <summary>
        /// ファイルから行を読み込みます。
        /// </summary>
        private static List<T> LoadCore<T>(string path)
        {
            if (!File.Exists(path))
            {
                return new List<T>();
            }

            // 空白だけの文字列も読み込むように、空白を読み飛ばさないリーダーを使います。
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new XmlTextReader(stream) { WhitespaceHandling = WhitespaceHandling.All })
            {
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(reader) ?? new List<T>();
            }
        }

        /// <summary>
        /// 行をファイルに保存します（一時ファイルに書いてから置き換えます）。
        /// </summary>
        private static void SaveCore<T>(string path, List<T> rows)
        {
            string temp = path + ".tmp";

            // 改行を文字参照で書き、読み込み時に \r\n が \n に変わらないようにします。
            var settings = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize };

            using (XmlWriter writer = XmlWriter.Create(temp, settings))
            {
                new XmlSerializer(typeof(List<T>)).Serialize(writer, rows);
            }

            if (File.Exists(path))
            {
                File.Delete(path);
            }

            File.Move(temp, path);
        }
    }
}
