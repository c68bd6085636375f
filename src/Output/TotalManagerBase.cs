/*
 * Keeps running decimal sums of chosen numeric fields of report records at several grouping
 * levels, in a DataTable with one column per key and one row per TotalLevel value. Add runs once
 * per record: PreAdd first resets levels whose grouping key changed (or every level on a page's
 * first record), then each key's value is added into the record-level rows. AddPage adds into the
 * two page-only rows, indices 3 and 4, through the m_IsPageAdding flag that OnAddCore reads.
 * GetTotal reads a sum back by key and level.
 */
using System;
using System.Data;
using TORMETO.OutputTools;

namespace TORMETO.Kon.Client.Format.Output
{
    ///
    /// 集計項目管理クラス
    /// 
    /// すべての帳票で使うとは限らない集計キーのうち、
    /// DocumentContextのキーにないものはnullをセットする必要がある。
    /// 
    public class TotalManagerBase : IDisposable
    {
        /// <summary>
        /// Set only while AddPage runs; it switches OnAddCore between the page-only rows and the
        /// others.
        /// </summary>
        private bool m_IsPageAdding = false;
        private bool m_Disposed = false;

        #region プロパティ
        private DataTable TotalTable { get; set; }
        private string[] TotalKeys { get; set; }
        public string KeyLevel1 { get; private set; }
        public string KeyLevel2 { get; private set; }
        public bool CalcKey1 { get; private set; }
        public bool CalcKey2 { get; private set; }
        #endregion

        #region コンストラクタ
        public TotalManagerBase(string[] totalkeys, string keyLevel1, string keyLevel2)
        {
            // Null keys give an empty key list, so the table has no columns and Add sums nothing.
            TotalKeys = totalkeys ?? new string[0];

            KeyLevel1 = keyLevel1 ?? string.Empty;
            KeyLevel2 = keyLevel2 ?? string.Empty;
            // The flags are set separately, so a Level2 key given without a Level1 key still
            // resets Level2 when its own value changes.
            if (!string.IsNullOrEmpty(keyLevel1)) CalcKey1 = true;
            if (!string.IsNullOrEmpty(keyLevel2)) CalcKey2 = true;

            InitializeTable();
        }

        public TotalManagerBase(string[] keys, string keyLevel1)
            : this(keys, keyLevel1, "")
        {
        }

        public TotalManagerBase(string[] keys)
            : this(keys, "")
        {
        }

        public TotalManagerBase()
            : this(null, "")
        {
        }

        private void InitializeTable()
        {
            this.TotalTable = new DataTable("TotalTable");
            Array.ForEach(TotalKeys, key =>
            {
                // Each key becomes a decimal column that starts at 0, so a new row's sums start at
                // zero; repeating a key name makes Columns.Add throw.
                TotalTable.Columns.Add(key, typeof(decimal)).DefaultValue = 0;
            });

            // One row per TotalLevel value; rows are later addressed by the level cast to int, so
            // row positions follow the enum's numeric values.
            for (int i = 0; i < System.Enum.GetValues(typeof(TotalLevel)).Length; i++)
            {
                TotalTable.Rows.Add(TotalTable.NewRow());
            }
        }
        #endregion

        #region パブリック
        internal void Add(DocumentContext context)
        {
            // Resets run before adding, so the current record's value starts the new group's sum
            // instead of being wiped out with the old group.
            PreAdd(context);

            Array.ForEach(TotalKeys, key =>
            {
                OnAddCore(context, key);
            });
        }

        private void PreAdd(DocumentContext context)
        {
            // ページ先頭レコードだった場合、すべてのレベルの集計をクリア。
            if (context.PeekPreviousRecord() == null)
            {
                ClearAll();
            }

            // 集計キー1の値が変わった場合、集計1をクリア
            bool clearLevel2 = false;
            if (CalcKey1)
            {
                context.GetValue(KeyLevel1);
                if (!context.IsEqualPreviousValue(KeyLevel1))
                {
                    Clear(TotalLevel.Level1);
                    // Level2 is nested in Level1: a Level1 change clears Level2 even when the
                    // Level2 value is unchanged, for example the same category under a new branch.
                    clearLevel2 = true;
                }
            }
            if (CalcKey2)
            {
                // Level1が消されていたら、Level2も消す。
                if (clearLevel2 || !context.IsEqualPreviousValue(KeyLevel2))
                {
                    Clear(TotalLevel.Level2);
                }
            }
        }

        protected virtual void OnAddCore(DocumentContext context, string key)
        {
            foreach (DataRow row in TotalTable.Rows)
            {
                // 4行目・5行目の集計はPage集計でのみ加算する。

                if (m_IsPageAdding)
                {
                    // During AddPage only rows 3 and 4 are summed, and during Add they are
                    // skipped, so those two rows hold only page-level additions. TotalLevel needs
                    // at least five values for these indices.
                    if (row != TotalTable.Rows[3] &&
                        row != TotalTable.Rows[4])
                    {
                        continue;
                    }
                }
                else
                {
                    if (row == TotalTable.Rows[3] ||
                        row == TotalTable.Rows[4])
                    {
                        continue;
                    }
                }
                var val = context.GetValue(key);
                if (val != null)
                {
                    // Only decimal, int and short values are added; null and any other type, such
                    // as long or double, leave the sum unchanged. For example, int 3 followed by
                    // decimal 2.5 gives 5.5.
                    if (val is decimal)
                    {
                        row[key] = (decimal)row[key] + (decimal)val;
                    }
                    else if (val is int)
                    {
                        row[key] = (decimal)row[key] + (int)val;
                    }
                    else if (val is short)
                    {
                        row[key] = (decimal)row[key] + (short)val;
                    }
                }
            }
        }

        public void AddPage(DocumentContext context)
        {
            m_IsPageAdding = true;
            Array.ForEach(TotalKeys, key =>
            {
                OnAddCore(context, key);
            });
            // Cleared again so the next Add goes back to the record-level rows.
            m_IsPageAdding = false;
        }

        /// 指定した集計クリア
        private void Clear(TotalLevel level)
        {
            for (int colIndex = 0; colIndex < TotalTable.Columns.Count; colIndex++)
            {
                // Zeroes only this level's row, across every key column.
                TotalTable.Rows[(int)level][colIndex] = 0;
            }
        }

        /// 複数指定した集計クリア
        public void Clear(params TotalLevel[] levels)
        {
            Array.ForEach(levels, level =>
            {
                Clear(level);
            });
        }

        /// すべての集計クリア
        public void ClearAll()
        {
            Array array = System.Enum.GetValues(typeof(TotalLevel));

            for (int i = 0; i < array.Length; i++)
            {
                var level = (TotalLevel)array.GetValue(i);
                Clear(level);
            }
        }

        /// 指定キー指定レベルの集計値を返す。
        public decimal GetTotal(string key, TotalLevel level)
        {
            // The match is exact and case-sensitive; a key that is not in the list throws instead
            // of returning 0.
            if (!Array.Exists(TotalKeys, item => item == key))
            {
                throw new Exception(string.Format("このキー '{0}' は集計軸に設定されていません。", key));
            }
            return (decimal)TotalTable.Rows[(int)level][key];
        }

        /// 指定キーの総合計を返す。
        public decimal GetTotal(string key)
        {
            // Reads the row for the Total level.
            return GetTotal(key, TotalLevel.Total);
        }

        #endregion

        #region IDisposable メンバ

        ~TotalManagerBase()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                // Only an explicit Dispose releases the table; the finalizer path skips it, and
                // the flag makes repeated calls do nothing more.
                if (disposing)
                {
                    if (TotalTable != null)
                        TotalTable.Dispose();
                }
            }

            m_Disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Once the table has been released, the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
