/*
 * Client-side gateway for free-format layout rows (BERAY), slip image rows (BEIMAGE) and report
 * settings (BESysInfo). Each public entry point takes a FormatType and switches to a private
 * helper that gets a proxy from the matching CPRAY*Factory. Every one of the eight handled types
 * reaches the same factory for find, batch modify, batch create, delete and copy, and any other
 * type raises a plain Exception. The class has no fields, so its calls share no state and need no
 * set order. ReflectSysInfo rewrites widths and date formats of loaded rows in place, using a
 * BESysInfo and the GetRevNo and WrapItemDate helpers.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.ClientProxy;

#endregion

namespace TORMETO.Kon.Client.Format
{
    /// <summary>
    /// データコントローラー
    /// </summary>
    internal class DataController
    {
        #region 情報検索

        #region 対象：システム設定情報

        /// <summary>
        /// 設定情報を取得します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <returns></returns>
        internal static BusinessEntityResult<BESysInfo> FindBaseSettingsEntity(string callerId, ClientProcessInfo clientInfo)
        {
            // Builds a ConditionDataFile bound to the given client info on every call and returns
            // its LoadSysInfo result unchanged. Nothing is cached here, so each call reads the
            // settings again. The BESysInfo inside the result is the type ReflectSysInfo takes its
            // lengths and Nengo setting from.
            try
            {
                // 帳票用設定情報取得
                var dataFile = new ConditionDataFile(clientInfo);

                // callerId goes only to LoadSysInfo; clientInfo goes only to the constructor.
                return dataFile.LoadSysInfo(callerId);
            }
            catch (Exception ex)
            {
                // A failure in either the constructor or LoadSysInfo reaches the caller as an
                // exception; no error result is built in its place.
                throw ex;
            }
        }

        #endregion 対象：システム設定情報

        #region 対象：自由様式情報

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="type">様式種別</param>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        internal static BusinessEntityResult<List<BERAY>> FindFreeFormatEntities(FormatType type,
            BERAYCondition condition, string callerId)
        {
            // Dispatches on the form type alone; condition and callerId pass through untouched.
            // SR100 goes to CPRAYHFactory, HR500 to CPRAYJFactory, HR300 to CPRAYMFactory, HR100
            // to CPRAYNFactory, HR400 to CPRAYOFactory, SR200 to CPRAYPFactory, HR200 to
            // CPRAYSFactory and C1B00 to CPRAYBFactory. BatchModify, BatchCreate, Delete and Copy
            // use the same pairing, so rows read through one factory are written back through the
            // same one.
            try
            {
                switch (type)
                {
                    case FormatType.SR100:
                        return FindBERAYH(condition, callerId);

                    case FormatType.HR500:
                        return FindBERAYJ(condition, callerId);

                    case FormatType.HR300:
                        return FindBERAYM(condition, callerId);

                    case FormatType.HR100:
                        return FindBERAYN(condition, callerId);

                    case FormatType.HR400:
                        return FindBERAYO(condition, callerId);

                    case FormatType.SR200:
                        return FindBERAYP(condition, callerId);

                    case FormatType.HR200:
                        return FindBERAYS(condition, callerId);

                    case FormatType.C1B00:
                        return FindBERAYB(condition, callerId);
                    // A type outside the eight cases throws an Exception with no message. Because
                    // this happens inside the try, the catch below receives it and throws that
                    // same object on to the caller.
                    default:
                        throw new Exception();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYH(BERAYCondition condition, string callerId)
        {
            // A proxy is requested from CPRAYHFactory on every call, and Find takes callerId first
            // and the condition second, the reverse of this method's parameters.
            // FindFreeFormatEntities routes only SR100 here.
            try
            {
                return CPRAYHFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYJ(BERAYCondition condition, string callerId)
        {
            // Reached only for HR500. The same CPRAYJFactory also serves BatchModifyJutyu,
            // BatchCreateJutyu, DeleteJutyu and CopyJutyu.
            try
            {
                return CPRAYJFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYM(BERAYCondition condition, string callerId)
        {
            // Reached only for HR300. CPRAYMFactory also backs the Mitsumori modify, create,
            // delete and copy helpers.
            try
            {
                return CPRAYMFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYN(BERAYCondition condition, string callerId)
        {
            // Reached only for HR100. CPRAYNFactory also backs the Nouhin modify, create, delete
            // and copy helpers.
            try
            {
                return CPRAYNFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYO(BERAYCondition condition, string callerId)
        {
            // Reached only for HR400. CPRAYOFactory also backs the Okuri modify, create, delete
            // and copy helpers.
            try
            {
                return CPRAYOFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYP(BERAYCondition condition, string callerId)
        {
            // Reached only for SR200. CPRAYPFactory also backs the Shiharai modify, create, delete
            // and copy helpers.
            try
            {
                return CPRAYPFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYS(BERAYCondition condition, string callerId)
        {
            // Reached only for HR200. CPRAYSFactory also backs the Seikyu modify, create, delete
            // and copy helpers.
            try
            {
                return CPRAYSFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 様式情報を取得します。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <param name="callerId">呼出元Id</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> FindBERAYB(BERAYCondition condition, string callerId)
        {
            // This finder has no try block, so an exception from CPRAYBFactory.Create or Find
            // leaves it directly. C1B00 is the only type routed here.
            return CPRAYBFactory.Create().Find(callerId, condition);
        }

        #endregion 対象：自由様式情報

        #endregion 情報検索

        #region 一括更新

        /// <summary>
        /// 自由様式レイアウト情報を更新します。
        /// </summary>
        /// <param name="type">帳票タイプ</param>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        internal static BusinessEntityResult<List<BERAY>> BatchModify(FormatType type, string callerId,
            List<BERAY> beRayCollection)
        {
            // Sends the whole collection in one call to the type's proxy and returns that proxy's
            // result. Whether a partial failure rolls back is decided by the proxy, not here. The
            // same list reference is handed on with no filtering or empty check, so an empty list
            // still makes the call.
            try
            {
                switch (type)
                {
                    case FormatType.HR100:
                        return BatchModifyNouhin(callerId, beRayCollection);

                    case FormatType.HR200:
                        return BatchModifySeikyu(callerId, beRayCollection);

                    case FormatType.HR300:
                        return BatchModifyMitsumori(callerId, beRayCollection);

                    case FormatType.HR400:
                        return BatchModifyOkuri(callerId, beRayCollection);

                    case FormatType.HR500:
                        return BatchModifyJutyu(callerId, beRayCollection);

                    case FormatType.SR100:
                        return BatchModifyTyumon(callerId, beRayCollection);

                    case FormatType.SR200:
                        return BatchModifyShiharai(callerId, beRayCollection);

                    case FormatType.C1B00:
                        return BatchModifyBarcode(callerId, beRayCollection);
                    // Unlisted types throw an Exception with no message. The catch below throws it
                    // on unchanged, so it reaches the caller.
                    default:
                        throw new Exception();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 納品書様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyNouhin(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR100 rows are written through CPRAYNFactory, the factory FindBERAYN reads them
                // from.
                return CPRAYNFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 請求書様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifySeikyu(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR200 rows are written through CPRAYSFactory, the factory FindBERAYS reads them
                // from.
                return CPRAYSFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 見積書様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyMitsumori(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR300 rows are written through CPRAYMFactory, matching FindBERAYM.
                return CPRAYMFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 送り状様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyOkuri(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR400 rows are written through CPRAYOFactory, matching FindBERAYO.
                return CPRAYOFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 受注書様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyJutyu(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR500 rows are written through CPRAYJFactory, matching FindBERAYJ.
                return CPRAYJFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 注文書様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyTyumon(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // SR100 rows are written through CPRAYHFactory, matching FindBERAYH.
                return CPRAYHFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 支払様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyShiharai(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // SR200 rows are written through CPRAYPFactory, matching FindBERAYP.
                return CPRAYPFactory.Create().BatchModify(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// バーコード様式情報を更新します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchModifyBarcode(string callerId, List<BERAY> beRayCollection)
        {
            // C1B00 rows go to CPRAYBFactory. With no try block, failures leave this helper
            // directly.
            return CPRAYBFactory.Create().BatchModify(callerId, beRayCollection);
        }

        #endregion 一括更新

        #region 一括登録

        /// <summary>
        /// 自由様式レイアウト情報を登録します。
        /// </summary>
        /// <param name="type">帳票タイプ</param>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        internal static BusinessEntityResult<List<BERAY>> BatchCreate(FormatType type, string callerId,
            List<BERAY> beRayCollection)
        {
            // Mirrors BatchModify in routing and argument order but calls BatchCreate on the
            // proxy. The whole list is registered in one call, and the returned list result comes
            // straight from the proxy.
            try
            {
                switch (type)
                {
                    case FormatType.HR100:
                        return BatchCreateNouhin(callerId, beRayCollection);

                    case FormatType.HR200:
                        return BatchCreateSeikyu(callerId, beRayCollection);

                    case FormatType.HR300:
                        return BatchCreateMitsumori(callerId, beRayCollection);

                    case FormatType.HR400:
                        return BatchCreateOkuri(callerId, beRayCollection);

                    case FormatType.HR500:
                        return BatchCreateJutyu(callerId, beRayCollection);

                    case FormatType.SR100:
                        return BatchCreateTyumon(callerId, beRayCollection);

                    case FormatType.SR200:
                        return BatchCreateShiharai(callerId, beRayCollection);

                    case FormatType.C1B00:
                        return BatchCreateBarcode(callerId, beRayCollection);

                    // An unhandled type ends in a message-less Exception, which the catch below
                    // throws on unchanged.
                    default:
                        throw new Exception();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 納品書様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateNouhin(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR100 registrations go through CPRAYNFactory, the same factory used for its
                // updates and deletes.
                return CPRAYNFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 請求書様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateSeikyu(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR200 registrations go through CPRAYSFactory.
                return CPRAYSFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 見積書様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateMitsumori(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR300 registrations go through CPRAYMFactory.
                return CPRAYMFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 送り状様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateOkuri(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR400 registrations go through CPRAYOFactory.
                return CPRAYOFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 受注書様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateJutyu(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // HR500 registrations go through CPRAYJFactory.
                return CPRAYJFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 注文書様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateTyumon(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // SR100 registrations go through CPRAYHFactory.
                return CPRAYHFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 支払通知書様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateShiharai(string callerId, List<BERAY> beRayCollection)
        {
            try
            {
                // SR200 registrations go through CPRAYPFactory.
                return CPRAYPFactory.Create().BatchCreate(callerId, beRayCollection);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// バーコード様式情報を登録します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beRayCollection">自由様式レイアウト情報コレクション</param>
        /// <returns></returns>
        private static BusinessEntityResult<List<BERAY>> BatchCreateBarcode(string callerId, List<BERAY> beRayCollection)
        {
            // C1B00 registrations go through CPRAYBFactory, with no try block, so exceptions reach
            // the caller directly.
            return CPRAYBFactory.Create().BatchCreate(callerId, beRayCollection);
        }

        #endregion 一括登録

        #region 一括削除

        /// <summary>
        /// 自由様式レイアウト情報を削除します。
        /// </summary>
        /// <param name="type">帳票タイプ</param>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        internal static BusinessResult Delete(FormatType type, string callerId, int layoutNo)
        {
            // Only the layout number identifies what is removed, and every helper narrows it to
            // short before the proxy sees it. Unlike the other dispatchers, this one returns a
            // plain BusinessResult with no entity.
            try
            {
                switch (type)
                {
                    case FormatType.HR100:
                        return DeleteNouhin(callerId, layoutNo);

                    case FormatType.HR200:
                        return DeleteSeikyu(callerId, layoutNo);

                    case FormatType.HR300:
                        return DeleteMitsumori(callerId, layoutNo);

                    case FormatType.HR400:
                        return DeleteOkuri(callerId, layoutNo);

                    case FormatType.HR500:
                        return DeleteJutyu(callerId, layoutNo);

                    case FormatType.SR100:
                        return DeleteTyumon(callerId, layoutNo);

                    case FormatType.SR200:
                        return DeleteShiharai(callerId, layoutNo);

                    case FormatType.C1B00:
                        return DeleteBarcode(callerId, layoutNo);

                    // An unhandled type throws a message-less Exception, which the catch below
                    // throws on unchanged.
                    default:
                        throw new Exception();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 納品書様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteNouhin(string callerId, int layoutNo)
        {
            try
            {
                // In an unchecked context, (short)layoutNo keeps only the low 16 bits, so 40000
                // arrives as -25536. A number must lie between -32768 and 32767 to reach the proxy
                // unchanged. The same narrowing happens in every Delete helper.
                return CPRAYNFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 請求書様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteSeikyu(string callerId, int layoutNo)
        {
            try
            {
                // HR200 layouts are deleted through CPRAYSFactory, with the same short narrowing.
                return CPRAYSFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 見積書様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteMitsumori(string callerId, int layoutNo)
        {
            try
            {
                // HR300 layouts are deleted through CPRAYMFactory.
                return CPRAYMFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 送り状様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteOkuri(string callerId, int layoutNo)
        {
            try
            {
                // HR400 layouts are deleted through CPRAYOFactory.
                return CPRAYOFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 受注書様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteJutyu(string callerId, int layoutNo)
        {
            try
            {
                // HR500 layouts are deleted through CPRAYJFactory.
                return CPRAYJFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 注文書様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteTyumon(string callerId, int layoutNo)
        {
            try
            {
                // SR100 layouts are deleted through CPRAYHFactory.
                return CPRAYHFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 支払様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteShiharai(string callerId, int layoutNo)
        {
            try
            {
                // SR200 layouts are deleted through CPRAYPFactory.
                return CPRAYPFactory.Create().Delete(callerId, (short)layoutNo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// バーコード様式情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNo">レイアウト番号</param>
        /// <returns></returns>
        private static BusinessResult DeleteBarcode(string callerId, int layoutNo)
        {
            // C1B00 layouts are deleted through CPRAYBFactory. With no try block, a failure
            // propagates straight from the proxy.
            return CPRAYBFactory.Create().Delete(callerId, (short)layoutNo);
        }

        #endregion 一括削除

        #region コピー

        /// <summary>
        /// 自由様式レイアウト情報をコピーします。
        /// </summary>
        /// <param name="type">帳票タイプ</param>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        internal static BusinessEntityResult<BERAY> Copy(FormatType type, string callerId, int layoutNoFrom, int layoutNoTo)
        {
            // This dispatcher has no try block, so the default case's Exception and any failure in
            // a helper propagate directly. Both numbers go, source first, to the same proxy, which
            // returns the resulting single BERAY.
            switch (type)
            {
                case FormatType.HR100:
                    return CopyNouhin(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.HR200:
                    return CopySeikyu(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.HR300:
                    return CopyMitsumori(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.HR400:
                    return CopyOkuri(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.HR500:
                    return CopyJutyu(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.SR100:
                    return CopyTyumon(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.SR200:
                    return CopyShiharai(callerId, layoutNoFrom, layoutNoTo);

                case FormatType.C1B00:
                    return CopyBarcode(callerId, layoutNoFrom, layoutNoTo);

                default:
                    // Throws a message-less Exception for any type outside the eight handled ones.
                    throw new Exception();
            }
        }

        /// <summary>
        /// 納品書様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyNouhin(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // Both layout numbers are narrowed to short, so each must fit between -32768 and
                // 32767. Passing the same number for source and target is not checked here.
                return CPRAYNFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 請求書様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopySeikyu(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // HR200 copies go through CPRAYSFactory, with source and target narrowed to short.
                return CPRAYSFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 見積書様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyMitsumori(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // HR300 copies go through CPRAYMFactory.
                return CPRAYMFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 送り状様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyOkuri(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // HR400 copies go through CPRAYOFactory.
                return CPRAYOFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 受注書様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyJutyu(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // HR500 copies go through CPRAYJFactory.
                return CPRAYJFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 注文書様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyTyumon(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // SR100 copies go through CPRAYHFactory.
                return CPRAYHFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 支払通知書様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyShiharai(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            try
            {
                // SR200 copies go through CPRAYPFactory.
                return CPRAYPFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// バーコード様式情報をコピーします。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="layoutNoFrom">コピー元レイアウト番号</param>
        /// <param name="layoutNoTo">コピー先レイアウト番号</param>
        /// <returns></returns>
        private static BusinessEntityResult<BERAY> CopyBarcode(string callerId, int layoutNoFrom, int layoutNoTo)
        {
            // C1B00 copies go through CPRAYBFactory without a try block.
            return CPRAYBFactory.Create().Copy(callerId, (short)layoutNoFrom, (short)layoutNoTo);
        }

        #endregion コピー

        #region 画像：登録・更新

        /// <summary>
        /// Shows the wait cursor for the duration of the proxy call. The finally block always sets
        /// Cursors.Default, whether Create returns or throws, so a cursor that was set before the
        /// call is not brought back.
        /// </summary>
        internal static BusinessEntityResult<BEIMAGE> CreateImage(string callerId, BEIMAGE beImage)
        {
            try
            {
                // カーソルを待機中にする
                Cursor.Current = Cursors.WaitCursor;

                // A new proxy is requested from CPRAYIMAGEFactory on every call. Whatever result
                // it returns, success or not, is passed back untouched.
                return CPIMAGEFactory.Create().Create(callerId, beImage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // カーソルを戻す
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion 画像：登録・更新

        #region 画像：削除

        /// <summary>
        /// 伝票イメージ情報を削除します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="beImage">伝票イメージ情報</param>
        /// <returns></returns>
        internal static BusinessResult DeleteImage(string callerId, BEIMAGE beImage)
        {
            // Uses the same wait-cursor handling as CreateImage. The cursor is reset to
            // Cursors.Default in the finally block even when Delete throws.
            try
            {
                // カーソルを待機中にする
                Cursor.Current = Cursors.WaitCursor;

                // The whole BEIMAGE object is handed to the proxy, not a key. The proxy decides
                // which of its fields identify the row.
                return CPIMAGEFactory.Create().Delete(callerId, beImage);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // カーソルを戻す
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion 画像：削除

        #region 画像：検索

        /// <summary>
        /// 伝票イメージ情報を取得します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <returns></returns>
        internal static BusinessEntityResult<List<BEIMAGE>> FindImage(string callerId)
        {
            // Wraps the overload below with a new BEIMAGECondition carrying whatever its
            // constructor sets, and owns the wait cursor. The overload does not touch the cursor,
            // so calling it directly shows no wait cursor.
            try
            {
                // カーソルを待機中にする
                Cursor.Current = Cursors.WaitCursor;

                // 条件作成
                var condition = new BEIMAGECondition();

                // Because this call sits inside the try, the cursor is restored only after the
                // overload has returned or thrown.
                return FindImage(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // カーソルを戻す
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// 伝票イメージ情報を取得します。
        /// </summary>
        /// <param name="callerId">呼出元ID</param>
        /// <param name="condition">伝票イメージ情報検索条件</param>
        /// <returns></returns>
        internal static BusinessEntityResult<List<BEIMAGE>> FindImage(string callerId, BEIMAGECondition condition)
        {
            try
            {
                // Passes the caller's condition straight to CPIMAGEFactory's proxy. The list
                // result, including an empty one, is returned as the proxy built it.
                return CPIMAGEFactory.Create().Find(callerId, condition);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion 画像：検索

        /// <summary>
        /// 帳票種別に応じてレイアウト情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        /// <param name="type">帳票種別</param>
        internal static void ReflectSysInfo(List<BERAY> target, BESysInfo beSysInfo, FormatType type)
        {
            // Changes the BERAY objects inside target in place and returns nothing; the list keeps
            // its count and order. HR200 and SR200 get a second pass after their form pass. A type
            // matching no case leaves target unchanged, where the other dispatchers throw.
            switch (type)
            {
                case FormatType.HR100:
                    ReflectSysInfoNouhin(target, beSysInfo);
                    break;

                case FormatType.HR200:
                    ReflectSysInfoSeikyu(target, beSysInfo);
                    // Runs after ReflectSysInfoSeikyu. GetRevNo turns the ray_eda values 204, 604,
                    // 904 and 1204 into 204, and ReflectSysInfoSeikyu has no case for 204. The two
                    // passes therefore set ray_intg2 on different rows, and their order does not
                    // change the result.
                    ReflectNyukinSyubetsuKeta(target);
                    break;

                case FormatType.HR300:
                    ReflectSysInfoMitsumori(target, beSysInfo);
                    break;

                case FormatType.HR400:
                    ReflectSysInfoOkuri(target, beSysInfo);
                    break;

                case FormatType.HR500:
                    ReflectSysInfoJutyu(target, beSysInfo);
                    break;

                case FormatType.SR100:
                    ReflectSysInfoTyumon(target, beSysInfo);
                    break;

                case FormatType.SR200:
                    ReflectSysInfoShiharai(target, beSysInfo);
                    // Runs after ReflectSysInfoShiharai. That pass has no case 204 either, so the
                    // heading-based widths set here do not collide with its assignments.
                    ReflectShiharaiSyubetsuKeta(target);
                    break;

                case FormatType.C1B00:
                    // Touches at most one row, the ray_eda 1 row of ray_flid 2, and only when the
                    // ray_eda 0 partner row exists too.
                    ReflectSysInfoBarCode(target, beSysInfo);
                    break;
            }
        }

        /// <summary>
        /// 対象帳票種別がバーコードの場合の商品コードの情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="sysInfo">システム情報</param>
        private static void ReflectSysInfoBarCode(List<BERAY> target, BESysInfo sysInfo)
        {
            //バーコード帳票時のみ
            var barCode1 = target.Find(ray => ray.ray_flid == 2 && ray.ray_eda == 0);
            // List.Find returns the first match or null, so only the first ray_flid 2 row with
            // ray_eda 0 and the first with ray_eda 1 are consulted; later duplicates are ignored.
            var barCode2 = target.Find(ray => ray.ray_flid == 2 && ray.ray_eda == 1);

            //バーコードレイアウト情報がない場合は抜ける
            if (barCode1 == null || barCode2 == null) return;

            // A nonzero ray_intg19 on the ray_eda 0 row leaves the width of the ray_eda 1 row
            // untouched.
            if (barCode1.ray_intg19 != 0) return;

            // Example: SyohinKeta 13 with a nonzero ray_intg5 gives 15. A ray_intg2 of 20 is then
            // cut to 15, while 10 stays 10. Here any nonzero ray_intg5, negative included, adds
            // the 2, while the form passes add it only when ray_intg5 is above zero.
            int iShohinKeta = sysInfo.SyohinKeta;
            //品番連結？
            if (barCode2.ray_intg5 != 0)
            {
                iShohinKeta += 2;
            }

            //バーコード情報より計算した桁数より
            //項目型桁数が超えている場合は項目型桁数を変更
            barCode2.ray_intg2 = Math.Min((Int16)iShohinKeta, barCode2.ray_intg2);
        }

        /// <summary>
        /// 対象帳票種別が納品書の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoNouhin(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Only rows with ray_flid 2 are examined. ToList is needed because ForEach is a List
            // method. It copies references only, so the lambda's assignments land on the same
            // objects that target holds.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    // The number is ray_eda after GetRevNo, so rows at ray_eda 37, 437, 737 and
                    // 1037 all take case 37. A reduced number that matches no case leaves the row
                    // as it is.
                    switch (meisai)
                    {
                        // These rows are rebuilt only if WrapItemDate recognises them as date
                        // type. Rows in these cases that fail that test come back from
                        // ReflectSysInfoForDate unchanged.
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 72:
                        case 73:
                        case 74:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // The width is assigned outright, so it may grow or shrink to
                        // TokuisakiKeta. ray_intg5 is not consulted for these two numbers.
                        case 15:
                        case 26:
                            //得意先コード桁数変更
                            be.ray_intg2 = beSysInfo.TokuisakiKeta;
                            break;

                        // Example: BumonKeta 4 with ray_intg5 1 yields 6, and with ray_intg5 0 or
                        // below it stays 4. The assignment comes before the +2, so repeated calls
                        // give 6 each time instead of accumulating.
                        case 37:
                            be.ray_intg2 = beSysInfo.BumonKeta;
                            if (be.ray_intg5 > 0) //部門コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // Same pattern with TantosyaKeta: take the setting's length and add 2 only
                        // when ray_intg5 is positive.
                        case 39:
                            be.ray_intg2 = beSysInfo.TantosyaKeta;
                            if (be.ray_intg5 > 0) //担当者コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // ChokusosakiKeta replaces the width with no adjustment for ray_intg5.
                        case 42:
                            //直送先桁数変更
                            be.ray_intg2 = beSysInfo.ChokusosakiKeta;
                            break;

                        // KessaikaisyaKeta replaces the width outright. Of the shown form passes,
                        // only this one has such a case.
                        case 76:
                            be.ray_intg2 = beSysInfo.KessaikaisyaKeta;
                            break;

                        // Applies only when ray_intg12 is zero or negative; a row with a positive
                        // ray_intg12 keeps its width. Math.Min keeps the smaller value, so this
                        // case never raises the width. Example: SyohinKeta 13, linked, width 20
                        // gives 15, while width 10 stays 10.
                        case 100:
                            //商品コード桁数変更
                            if (be.ray_intg12 <= 0)
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }
                            break;

                        // After the width is set, ray_str0 is rebuilt as a pattern of that width.
                        // Example: SokoKeta 3 with ray_intg5 1 gives width 5. An old ray_str0
                        // containing 'Z' becomes ZZZZ9, and one without a 'Z' becomes 99999,
                        // before ItemTools.FormatCode is applied.
                        case 124:
                            //倉庫コード桁数変更
                            be.ray_intg2 = beSysInfo.SokoKeta;
                            if (be.ray_intg5 > 0) //倉庫コード連結？
                            {
                                be.ray_intg2 += 2;
                            }

                            // ray_str0 must not be null, since Contains is called on it. On the
                            // 'Z' path the width must be at least 1, because Remove needs index
                            // width minus 1 to exist. new string throws for a negative width.
                            bool bIsNum = !(be.ray_str0).Contains('Z');
                            Int32 iStrLength = be.ray_intg2;
                            String strCode = new string(bIsNum ? '9' : 'Z', iStrLength);
                            //フォーマット編集
                            if (!bIsNum)
                            {
                                // The last 'Z' is replaced, so the pattern keeps its length and
                                // always ends in a single '9'.
                                strCode = strCode.Remove(iStrLength - 1, 1);
                                strCode += "9";
                            }
                            // The pattern handed on already has the final width, and ray_intg5 is
                            // passed through unchanged. The returned text replaces ray_str0
                            // entirely.
                            be.ray_str0 = ItemTools.FormatCode(strCode, be.ray_intg5);
                            break;
                    }
                });
        }

        /// <summary>
        /// 対象帳票種別が請求書の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoSeikyu(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Uses the same ray_flid 2 filter, GetRevNo reduction and in-place editing as
            // ReflectSysInfoNouhin, with a different set of numbers.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //改印は固定になっていない場合があるので、ここで0に。
                    if (be.ray_intg28 == -1)
                    {
                        // Runs for every ray_flid 2 row before the switch, whatever its number.
                        // Only -1 is changed; other values, other negatives included, are kept.
                        be.ray_intg28 = 0;
                    }

                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    switch (meisai)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        // Besides 0 to 8, numbers 29 to 31 and the listed 200-range numbers are
                        // dates on this form. Since GetRevNo strips 400, 700 or 1000, a ray_eda of
                        // 605 reaches case 205.
                        case 29:
                        case 30:
                        case 31:
                        case 200:
                        case 201:
                        case 202:
                        case 205:
                        case 220:
                        case 221:
                        case 222:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // Only number 12 takes TokuisakiKeta on this form; there is no department,
                        // staff or warehouse case.
                        case 12:
                            //得意先コード桁数変更
                            be.ray_intg2 = beSysInfo.TokuisakiKeta;
                            break;

                        // Clamps the width to SyohinKeta, plus 2 when ray_intg5 is positive, and
                        // only when ray_intg12 is not positive. As elsewhere, Math.Min only lowers
                        // the width.
                        case 224:
                            //商品コード桁数変更
                            //ただし適格登録番号ではない場合
                            if ((be.ray_intg12 <= 0))
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }
                            break;
                    }
                });
        }

        /// <summary>
        /// 入金種別の桁数は入金見出しで入力された文字数を入金種別の横幅へ設定します
        /// </summary>
        /// <param name="target"> レイアウト情報 </param>
        private static void ReflectNyukinSyubetsuKeta(List<BERAY> target)
        {
            // Matches the raw ray_eda, not the GetRevNo value: only ray_flid 2 rows at exactly
            // 204, 604, 904 or 1204 are sized here.
            List<BERAY> list = target.FindAll(ray => ray.ray_flid == 2 && (ray.ray_eda == 204 || ray.ray_eda == 604
                                                                            || ray.ray_eda == 904 || ray.ray_eda == 1204));
            // No matching rows means there is nothing to size.
            if (list.Count == 0)
            {
                return;
            }

            // 入金種別の比較対象の見出し番号を取得
            list.ForEach(ray => {
                                int eda;

                                // Maps each selected row to a group index, from 0 for 204 to 3 for
                                // 1204.
                                switch (ray.ray_eda)
                                {
                                    case 204:
                                        eda = 0;
                                        break;
                                    case 604:
                                        eda = 1;
                                        break;
                                    case 904:
                                        eda = 2;
                                        break;
                                    case 1204:
                                        eda = 3;
                                        break;
                                    default:
                                        // Filtered rows never reach this branch. The return exits
                                        // only the lambda for that row, not the method, so the
                                        // remaining rows are still processed.
                                        return;
                                }

                                // For group g the heading rows are the ray_flid 3 rows with
                                // ray_eda from 22g to 22g+6, plus 22g+21. && binds tighter than
                                // ||, so the range and the single value are alternatives, and both
                                // sit under the ray_flid test. Example: g 1 (ray_eda 604) collects
                                // ray_eda 22 to 28 and 43.
                                List<BERAY> listEda = target.FindAll(midashi => midashi.ray_flid == 3 && (midashi.ray_eda >= eda * 22 && midashi.ray_eda <= eda * 22 + 6 || midashi.ray_eda == eda * 22 + 21));

                                // Starts at zero, so when no heading rows match, the width becomes
                                // 0.
                                var maxLength = 0;

                                //入金種別見出しのデータで一番長い値を横幅へ設定します
                                listEda.ForEach(midashi =>
                                                    {
                                                        // Trailing spaces are trimmed before
                                                        // StringTool.GetStringWidth measures the text, so
                                                        // padding does not widen the result. ray_str0 must
                                                        // not be null. Example: widths 4, 10 and 6 give 10.
                                                        maxLength = Math.Max(maxLength, StringTool.GetStringWidth(midashi.ray_str0.TrimEnd()));
                                                    });
                                // The maximum, narrowed to short, replaces ray_intg2 whatever its
                                // old value, so a wider user setting is also reduced.
                                ray.ray_intg2 = (short)maxLength;
                           });
        }

        /// <summary>
        /// 対象帳票種別が見積書の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoMitsumori(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Same filter and reduction as ReflectSysInfoNouhin, but the form numbers differ: 13,
            // 24, 26, 101 and 127 here.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    // Only 0 to 8 are date rows on this form; there is no direct-delivery or
                    // settlement case.
                    switch (meisai)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // TokuisakiKeta replaces the width outright, with no ray_intg5 adjustment.
                        case 13:
                            //得意先コード桁数変更
                            be.ray_intg2 = beSysInfo.TokuisakiKeta;
                            break;

                        // BumonKeta plus 2 when ray_intg5 is positive. Example: 5 becomes 7 when
                        // linked.
                        case 24:
                            be.ray_intg2 = beSysInfo.BumonKeta;
                            if (be.ray_intg5 > 0) //部門コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // TantosyaKeta plus 2 when ray_intg5 is positive; the value is recomputed
                        // from the setting on each call.
                        case 26:
                            be.ray_intg2 = beSysInfo.TantosyaKeta;
                            if (be.ray_intg5 > 0) //担当者コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // The product clamp sits at 101 on this form instead of 100. It only
                        // lowers the width, and only when ray_intg12 is zero or negative.
                        case 101:
                            //商品コード桁数変更
                            if (be.ray_intg12 <= 0)
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }
                            break;

                        // Warehouse handling as in ReflectSysInfoNouhin under number 127. The
                        // width comes from SokoKeta (plus 2 when linked), and ray_str0 is
                        // regenerated as a 9 or Z pattern of that width.
                        case 127:
                            //倉庫コード桁数変更
                            be.ray_intg2 = beSysInfo.SokoKeta;
                            if (be.ray_intg5 > 0) //倉庫コード連結？
                            {
                                be.ray_intg2 += 2;
                            }

                            // ray_str0 must be non-null, and on the 'Z' path the width must be at
                            // least 1 for Remove to succeed.
                            bool bIsNum = !(be.ray_str0).Contains('Z');
                            Int32 iStrLength = be.ray_intg2;
                            String strCode = new string(bIsNum ? '9' : 'Z', iStrLength);
                            //フォーマット編集
                            if (!bIsNum)
                            {
                                strCode = strCode.Remove(iStrLength - 1, 1);
                                strCode += "9";
                            }
                            be.ray_str0 = ItemTools.FormatCode(strCode, be.ray_intg5);
                            break;
                    }
                });
        }

        /// <summary>
        /// 対象帳票種別が送り状の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoOkuri(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Same row filter and reduction; this form has the shortest date list and no
            // department, staff or warehouse case.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    switch (meisai)
                    {
                        // Only 0 to 2 are date rows here.
                        case 0:
                        case 1:
                        case 2:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // TokuisakiKeta replaces the width outright.
                        case 7:
                            //得意先コード桁数変更
                            be.ray_intg2 = beSysInfo.TokuisakiKeta;
                            break;

                        // ChokusosakiKeta replaces the width outright.
                        case 19:
                            //直送先桁数変更
                            be.ray_intg2 = beSysInfo.ChokusosakiKeta;
                            break;

                        // Case 29 only lowers the width to SyohinKeta, and only when ray_intg5 is
                        // zero or negative. A linked row keeps its width, and ray_intg12 is not
                        // consulted, unlike case 100.
                        case 29:
                            if (be.ray_intg5 <= 0)
                            {
                                be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                            }
                            break;

                        // Both linked and unlinked product-code rows are clamped here, guarded by
                        // ray_intg12 being zero or negative. Example: SyohinKeta 8 unlinked with
                        // width 12 gives 8.
                        case 100:
                            //商品コード桁数変更
                            //ただし適格登録番号ではない場合
                            if ((be.ray_intg12 <= 0))
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }
                            break;
                    }
                });
        }

        /// <summary>
        /// 対象帳票種別が受注書の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoJutyu(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Same filter and reduction; numbers 13, 24, 26, 29, 100 and 123 carry code widths on
            // this form.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    // Only 0 to 8 are date rows here.
                    switch (meisai)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // TokuisakiKeta replaces the width outright.
                        case 13:
                            //得意先コード桁数変更
                            be.ray_intg2 = beSysInfo.TokuisakiKeta;
                            break;

                        // BumonKeta plus 2 when ray_intg5 is positive.
                        case 24:
                            be.ray_intg2 = beSysInfo.BumonKeta;
                            if (be.ray_intg5 > 0) //部門コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // TantosyaKeta plus 2 when ray_intg5 is positive.
                        case 26:
                            be.ray_intg2 = beSysInfo.TantosyaKeta;
                            if (be.ray_intg5 > 0) //担当者コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // Product clamp with the same guard and the same only-lowers behaviour as
                        // the other forms.
                        case 100:
                            //商品コード桁数変更
                            if (be.ray_intg12 <= 0)
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }
                            break;

                        // Number 29 takes ChokusosakiKeta outright here, while in
                        // ReflectSysInfoOkuri the same number lowers a width to SyohinKeta; the
                        // numbers are per form.
                        case 29:
                            //直送先桁数変更
                            be.ray_intg2 = beSysInfo.ChokusosakiKeta;
                            break;

                        // Warehouse handling under number 123, with the same width-then-pattern
                        // sequence and the same non-null and width preconditions on ray_str0.
                        case 123:
                            //倉庫コード桁数変更
                            be.ray_intg2 = beSysInfo.SokoKeta;
                            if (be.ray_intg5 > 0) //倉庫コード連結？
                            {
                                be.ray_intg2 += 2;
                            }

                            bool bIsNum = !(be.ray_str0).Contains('Z');
                            Int32 iStrLength = be.ray_intg2;
                            String strCode = new string(bIsNum ? '9' : 'Z', iStrLength);
                            //フォーマット編集
                            if (!bIsNum)
                            {
                                strCode = strCode.Remove(iStrLength - 1, 1);
                                strCode += "9";
                            }
                            be.ray_str0 = ItemTools.FormatCode(strCode, be.ray_intg5);
                            break;
                    }
                });
        }

        /// <summary>
        /// 対象帳票種別が注文書の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoTyumon(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Same filter and reduction; this form takes ShireKeta where the customer-based forms
            // take TokuisakiKeta.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    switch (meisai)
                    {
                        case 0:
                        case 1:
                        case 2:
                        // Besides 0 to 2, numbers 23 to 25 are date rows on this form.
                        case 23:
                        case 24:
                        case 25:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // ShireKeta replaces the width outright, with no ray_intg5 adjustment.
                        case 5:
                            //仕入先コード桁数変更
                            be.ray_intg2 = beSysInfo.ShireKeta;
                            break;

                        // BumonKeta plus 2 when ray_intg5 is positive.
                        case 16:
                            be.ray_intg2 = beSysInfo.BumonKeta;
                            if (be.ray_intg5 > 0) //部門コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // TantosyaKeta plus 2 when ray_intg5 is positive.
                        case 18:
                            be.ray_intg2 = beSysInfo.TantosyaKeta;
                            if (be.ray_intg5 > 0) //担当者コード連結？
                            {
                                be.ray_intg2 += 2;
                            }
                            break;

                        // ChokusosakiKeta replaces the width outright.
                        case 26:
                            be.ray_intg2 = beSysInfo.ChokusosakiKeta;
                            break;

                        // Product clamp under number 101, lowering only and only when ray_intg12
                        // is not positive.
                        case 101:
                            //商品コード桁数変更
                            if (be.ray_intg12 <= 0)
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }
                            break;

                        // Warehouse handling under number 116, with the same width, pattern and
                        // FormatCode steps as the other forms.
                        case 116:
                            //倉庫コード桁数変更
                            be.ray_intg2 = beSysInfo.SokoKeta;
                            if (be.ray_intg5 > 0) //倉庫コード連結？
                            {
                                be.ray_intg2 += 2;
                            }

                            bool bIsNum = !(be.ray_str0).Contains('Z');
                            Int32 iStrLength = be.ray_intg2;
                            String strCode = new string(bIsNum ? '9' : 'Z', iStrLength);
                            //フォーマット編集
                            if (!bIsNum)
                            {
                                strCode = strCode.Remove(iStrLength - 1, 1);
                                strCode += "9";
                            }
                            be.ray_str0 = ItemTools.FormatCode(strCode, be.ray_intg5);
                            break;
                    }
                });
        }

        /// <summary>
        /// 対象帳票種別が支払通知書の場合の情報をシステム情報に合わせる。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="beSysInfo">システム情報</param>
        private static void ReflectSysInfoShiharai(List<BERAY> target, BESysInfo beSysInfo)
        {
            // Same filter and reduction, and like ReflectSysInfoSeikyu it resets a ray_intg28 of
            // -1 before the switch.
            target.Where(be => be.ray_flid == 2).ToList()
                .ForEach(be =>
                {
                    //改印位置合わせ
                    if (be.ray_intg28 == -1)
                    {
                        // Applies to every ray_flid 2 row before its number is looked at; only -1
                        // is changed.
                        be.ray_intg28 = 0;
                    }

                    //明細項目名を取得
                    var meisai = GetRevNo(be.ray_eda);

                    // Its date list matches ReflectSysInfoSeikyu's except that 29 to 31 are
                    // absent.
                    switch (meisai)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 200:
                        case 201:
                        case 202:
                        case 205:
                        case 220:
                        case 221:
                        case 222:
                            //日付桁数再計算
                            ReflectSysInfoForDate(be, beSysInfo);
                            break;

                        // ShireKeta replaces the width outright.
                        case 12:
                            //仕入先コード桁数変更
                            be.ray_intg2 = beSysInfo.ShireKeta;
                            break;

                        // Product clamp under number 224; when ray_intg12 is positive the width is
                        // left alone.
                        case 224:
                            if ((be.ray_intg12 <= 0))
                            {
                                if (be.ray_intg5 > 0) //商品コード連結？
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, (Int16)(beSysInfo.SyohinKeta + 2));
                                }
                                else
                                {
                                    be.ray_intg2 = Math.Min(be.ray_intg2, beSysInfo.SyohinKeta);
                                }
                            }

                            break;
                    }
                });
        }

        /// <summary>
        /// 支払種別の桁数は見出しで入力された文字数を支払種別の横幅へ設定します
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        private static void ReflectShiharaiSyubetsuKeta(List<BERAY> target)
        {
            //入金種別幅はお好み範囲を探して、その長さで上書き
            List<BERAY> list = target.FindAll(ray => ray.ray_flid == 2 && (ray.ray_eda == 204
                                        || ray.ray_eda == 604 || ray.ray_eda == 904
                                        || ray.ray_eda == 1204));
            // Selects the same raw ray_eda values as ReflectNyukinSyubetsuKeta, and the
            // computation below is identical to it. An empty selection ends the pass.
            if (list.Count == 0)
            {
                return;
            }

            // 入金種別の比較対象の見出し番号を取得
            list.ForEach(ray => {
                int eda;

                // Maps 204, 604, 904 and 1204 to group indexes 0 to 3. The default return skips
                // only the current row.
                switch (ray.ray_eda)
                {
                    case 204:
                        eda = 0;
                        break;
                    case 604:
                        eda = 1;
                        break;
                    case 904:
                        eda = 2;
                        break;
                    case 1204:
                        eda = 3;
                        break;
                    default:
                        return;
                }

                // Same heading selection: for group g, the ray_flid 3 rows at 22g to 22g+6 and at
                // 22g+21. Example: g 3 collects ray_eda 66 to 72 and 87.
                List<BERAY> listEda = target.FindAll(midashi => midashi.ray_flid == 3 && (midashi.ray_eda >= eda * 22 && midashi.ray_eda <= eda * 22 + 6 || midashi.ray_eda == eda * 22 + 21));
                
                var maxLength = 0;

                //入金種別見出しのデータで一番長い値を横幅へ設定します
                listEda.ForEach(midashi =>
                {
                    // Trailing spaces are trimmed before measuring, and a null ray_str0 would
                    // throw here.
                    maxLength = Math.Max(maxLength, StringTool.GetStringWidth(midashi.ray_str0.TrimEnd()));
                });
                // Overwrites the width with the longest trimmed heading, or 0 when there is none.
                ray.ray_intg2 = (short)maxLength;
    
            });
        }

        /// <summary>
        /// 対象帳票種別が日付の場合のシステム情報の桁を取得、算出結果をセットする。
        /// </summary>
        /// <param name="target">レイアウト情報</param>
        /// <param name="sysInfo">システム情報</param>
        private static void ReflectSysInfoForDate(BERAY target, BESysInfo sysInfo)
        {
            // 対象項目が日付タイプであることを確認
            var wrap = new WrapItemDate(target);
            // Rows that are not ray_flid 2 with ray_intg1 equal to 7 are returned untouched, so
            // callers can pass any row from their date cases.
            if (!wrap.IsDateType)
            {
                return;
            }

            // 日付タイプ判定を行う
            var koyomiMode = ItemTools.GetKoyomiMode(wrap.Koyomi, sysInfo.Nengo);
            // The era mode comes from the row's own Koyomi setting together with sysInfo.Nengo, so
            // a change in Nengo alone can change the computed format. The zero-fill flag is read
            // from the current format text.
            var format = ItemTools.GetFormatStringDateItem(wrap.FillZero, wrap.DateType,
                                                           wrap.YearDigit, wrap.DateStyle,
                                                           wrap.DisplayGengo, koyomiMode);

            // 日付のフォーマットが変更される場合のみ印字桁数を設定する
            if (wrap.Format != format)
            {
                // Both format and width are rewritten only when the format changes, the width
                // being StringTool.GetStringLength of the new text. An unchanged format keeps any
                // width set by hand. Example: a new format whose length is 10 sets ray_intg2 to
                // 10.
                wrap.Format = format;
                wrap.InjiKeta = StringTool.GetStringLength(format);
            }
        }

        /// <summary>
        /// 見出し行数から名称設定している制御文字の番号を除く
        /// </summary>
        /// <param name="rev">見出し行数</param>
        /// <returns>明細項目名</returns>
        private static Int32 GetRevNo(Int32 rev)
        {
            // Tests the largest offset first; if 400 came first, 1037 would come back as 637. Only
            // one offset is removed, so 1400 gives 400 and 1750 gives 750. Values under 400,
            // negatives included, are returned unchanged.
            if (rev >= 1000)
            {
                return rev - 1000;
            }
            else if (rev >= 700)
            {
                return rev - 700;
            }
            else if (rev >= 400)
            {
                return rev - 400;
            }
            return rev;
        }

        #region "日付タイプラップ：内部クラス"

        /// <summary>
        /// 日付情報のIF化。
        /// </summary>
        private class WrapItemDate
        {
            /// <summary>
            /// Holds the row by reference, and every setter below writes straight into that BERAY.
            /// Changes made through the wrapper therefore appear in the caller's list.
            /// </summary>
            private BERAY Item { get; set; }

            public bool IsDateType { private set; get; }

            public WrapItemDate(BERAY item)
            {
                // Decided once in the constructor, so later changes to ray_flid or ray_intg1 do
                // not update it.
                this.IsDateType = (item.ray_flid == 2 && item.ray_intg1 == 7);
                this.Item = item;
            }

            public Boolean FillZero
            {
                // True when ray_str0, the same text exposed as Format, has no 'Z'. The current
                // format thus decides the zero-fill flag used to build the new one. A null
                // ray_str0 would throw.
                get { return !Item.ray_str0.Contains("Z"); }
            }

            /// <summary>
            /// Reads and writes ray_intg2, the width field the Reflect methods adjust. The setter
            /// narrows to Int16, so values above 32767 wrap in an unchecked context.
            /// </summary>
            public Int32 InjiKeta
            {
                get { return Item.ray_intg2; }
                set { Item.ray_intg2 = (Int16)value; }
            }

            /// <summary>
            /// A cast over ray_intg12, the same field the product-code cases test for being
            /// positive.
            /// </summary>
            public ShowDateType DateType
            {
                get { return (ShowDateType)Item.ray_intg12; }
                set { Item.ray_intg12 = (Int16)value; }
            }

            /// <summary>
            /// A cast over ray_intg13 in both directions.
            /// </summary>
            public YearDigit YearDigit
            {
                get { return (YearDigit)Item.ray_intg13; }
                set { Item.ray_intg13 = (Int16)value; }
            }

            /// <summary>
            /// A cast over ray_intg14 in both directions.
            /// </summary>
            public DateStyle DateStyle
            {
                get { return (DateStyle)Item.ray_intg14; }
                set { Item.ray_intg14 = (Int16)value; }
            }

            /// <summary>
            /// A cast over ray_intg31; together with BESysInfo.Nengo it sets the era mode passed to
            /// ItemTools.
            /// </summary>
            public KoyomiStyle Koyomi
            {
                get { return (KoyomiStyle)Item.ray_intg31; }
                set { Item.ray_intg31 = (Int16)value; }
            }

            public Boolean DisplayGengo
            {
                // Only the value 1 counts as true, and the setter writes either 1 or 0.
                get { return Item.ray_intg32 == 1; }
                set { Item.ray_intg32 = value ? (Int16)1 : (Int16)0; }
            }

            public String Format
            {
                // Reads and writes ray_str0 directly. Replacing it also changes what FillZero
                // reports afterwards.
                get { return Item.ray_str0; }
                set { Item.ray_str0 = value; }
            }

            public Boolean DisplayYear
            {
                // Read-only and derived from ray_intg12 through DataTool.ContainsYear.
                get { return DataTool.ContainsYear((Int32)Item.ray_intg12); }
            }
        }

        #endregion
    }
}
