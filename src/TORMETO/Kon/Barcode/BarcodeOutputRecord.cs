/*
 * Arranges entities into rows of a label grid for output. Each record is a dictionary from a
 * column key to the entity printed in that column, and its RowType starts as RowTypeDef.Default.
 * GetBlockList reads StartRow, StartColumn and ColumnCount from a BarcodeCondition and returns the
 * rows as a List of records typed as object.
 */
namespace TORMETO.Kon.Barcode
{
    using System.Collections.Generic;
    using TORMETO.Kon.Common;

    /// <summary>
    /// バーコード出力用レコード
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class BarcodeOutputRecord<T> : Dictionary<string, T>, IKonOutputEntity
    {
        public BarcodeOutputRecord()
        {
            RowType = Barcode.RowTypeDef.Default;
        }

        public static object GetBlockList(List<T> entityList, BarcodeCondition condition)
        {
            List<BarcodeOutputRecord<T>> outList = new List<BarcodeOutputRecord<T>>();

            // Example: StartRow 1, StartColumn 1, ColumnCount 3 and five entities give one empty
            // row, a row with columns 1 and 2, then a full row of three; an empty list yields only
            // the blank StartRow rows.
            int colIndex = condition.StartColumn;
            int colMax = condition.ColumnCount;
            BarcodeOutputRecord<T> outRecord;


            //// 行頭スペースがあれば先に空白を入れておく
            for (int i = 0; i < condition.StartRow; i++)
            {
                outList.Add(new BarcodeOutputRecord<T>());
            }

            //// 最初のカラムを作成
            outRecord = new BarcodeOutputRecord<T>();

            for (int slipIndex = 0; slipIndex < entityList.Count; slipIndex++)
            {
                // The record made before the loop is used only when the first row starts past
                // column 0; each later row begins with a fresh record.
                if (colIndex == 0)
                {
                    outRecord = new BarcodeOutputRecord<T>();
                }
                T entity = entityList[slipIndex];

                // カラム項目制作
                outRecord.Add(BarcodeDesignTools.GetColumnKey(colIndex), entity);

                // 列段数が最大数を超えた、または残件数がなければ列を追加
                if ((colIndex + 1) % colMax == 0 || ((slipIndex + 1) >= entityList.Count && outRecord != null && outRecord.Values.Count > 0))
                {
                    // 行に列を追加
                    outList.Add(outRecord);

                    // 列項番リセット
                    colIndex = 0;
                }
                else
                {
                    colIndex++;
                }

            }

            return outList;
        }

        #region IKonOutputEntity メンバ

        public string RowType
        {
            get;
            set;
        }
        #endregion
    }
}
