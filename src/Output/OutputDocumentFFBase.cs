/*
 * Base output document for slip-style forms. It walks records page by page and tracks which slip
 * (HeaderList entry) and which page within that slip is printing. As those boundaries pass, it
 * resets the page and slip totals and the digit caches. NeedToNextPage sets IsChangeNextSlip when
 * the next record has a different HeaderId, and the next OnBeginPage consumes that flag to move
 * SlipIndex and point Global at the matching header. The Draw helpers read settings from the BERAY
 * row matched by the item's Condition, then write a formatted value or set Cancel on the current
 * item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORMETO.OutputTools;
using TORMETO.BaseFramework;
using TORMETO.Kon.Tools;
using TORMETO.Kon.Common;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// OutputDocumentFFの基底クラスです。汎用で使用できる処理を実装する。
    /// ※フォーマット毎の処理はOutputDocumentFFを参照。
    /// </summary>
    public class OutputDocumentFFBase : KonOutputDocumentBase
    {
        #region 納品書以外でも使用処理

        /// <summary>伝票Index</summary>
        protected Int32 SlipIndex { get; private set; }
        /// <summary>伝票内のページ</summary>
        protected Int32 PageInSlip { get; private set; }
        /// <summary>次ページは次伝票になるか？</summary>
        protected Boolean IsChangeNextSlip { get; set; }

        /// <summary>
        /// Supplied at construction. GetAddItemDigit reads digit counts from it, and the lot
        /// helpers check its LotOption.
        /// </summary>
        protected BESysInfo SysInfo { get; private set; }

        /// <summary>ヘッダ情報</summary>
        internal List<IKonSlipPrintEntityHeader> HeaderList { get; set; }

        /// <summary>ヘッダ情報(Current)</summary>
        internal IKonSlipPrintEntityHeader CurrentHeader
        {
            get
            {
                // SlipIndex is a position in HeaderList that starts at 0 and is advanced only in
                // OnBeginPage after a slip change. So the n-th slip break selects HeaderList[n],
                // and an index past the end of the list throws.
                return HeaderList[SlipIndex];
            }
        }

        /// <summary>RAY情報</summary>
        protected List<BERAY> BERAYCollection { get; set; }

        /// <summary>帳票自動調整品目管理(2行品目除く)</summary>
        protected AutoLayoutItemManager AutoLayoutItemManager { get; private set; } = new AutoLayoutItemManager();

        /// <summary>2行品目用の下段のItem管理情報</summary>
        protected Dictionary<String, String> TwoStepsBottomText { get; private set; } = new Dictionary<String, String>();

        /// <summary>2行品目(印刷制御以外)</summary>
        protected AutoLayoutItemManager TwoStepsItemManagerHeader { get; private set; } = new AutoLayoutItemManager();

        /// <summary>2行品目(印刷制御あり)</summary>
        protected AutoLayoutItemManager TwoStepsItemManagerDetail { get; private set; } = new AutoLayoutItemManager();

        /// <summary>2行品目(印刷制御あり 表裏の裏にしか使用しない用)</summary>
        protected AutoLayoutItemManager TwoStepsItemManagerDetailOnlyOneSide { get; private set; } = new AutoLayoutItemManager();



        /// <summary>ページ単位合計</summary>
        protected TotalManager PageTotal { get; private set; } = new TotalManager();

        /// <summary>伝票単位合計</summary>
        protected TotalManager SlipTotal { get; private set; } = new TotalManager();

        #region 数量、数量(単位区分1換算)、包数の小数もない場合の小数点以下表示制御をPageEndにやめるのは
        // 納品書で複数のテーブルに同じ桁数の可変数量、可変単位区分1数量、包数を印字する際、小数も合わせるために最後の桁数を覚えておく必要があります。
        // なので、独自のキャッシュをもって小数もない項目の制御を行います。
        // 【A】
        //  5個    
        //  123個
        //    6個
        // 
        // 【B】
        //  5個    
        //  123個
        // 0.125個
        //    6個
        // 【B】のように桁揃えも合わせるため、0.125個の可変表示設定桁数4(整数部3桁)を覚えておけるようにしておく必要があります。
        // 横帳票では桁数毎に分かれることもなく、最後に小数点をださない設定をやっていました。
        /// <summary>可変数量表示設定桁数(LL_Field44)</summary>
        protected Digit m_SuryoKetaPageCache;
        /// <summary>可変数量表示設定桁数(LL_Field44)</summary>
        protected Digit m_SuryoKetaTotalCache;
        /// <summary>可変単位区分数量表示設定桁数(LL_Field56)</summary>
        protected Digit m_TaniKubun1SuryoKetaPageCache;
        /// <summary>可変単位区分数量表示設定桁数(LL_Field56)</summary>
        protected Digit m_TaniKubun1SuryoKetaTotalCache;
        /// <summary>可変包数表示設定桁数(LL_Field57)</summary>
        protected Digit m_HakosuKetaPageCache;
        /// <summary>可変包数表示設定桁数(LL_Field57)</summary>
        protected Digit m_HakosuKetaTotalCache;
        #endregion

        /// <summary>
        /// HeaderList is not set here. It has to be assigned before the first page begins, because
        /// OnBeginPage reads CurrentHeader.
        /// </summary>
        public OutputDocumentFFBase(BESysInfo sysInfo, List<BERAY> beRayCollection)
        {
            SysInfo = sysInfo;
            BERAYCollection = beRayCollection;
        }

        protected BERAY GetRay(Int32 eda)
        {
            // Takes the first BERAY row with ray_flid 2 and the given ray_eda. List.Find returns
            // null when no row matches, so callers that read fields straight off the result expect
            // the row to exist.
            return BERAYCollection.Find(ray => ray.ray_flid == 2 && ray.ray_eda == eda);
        }

        /// <summary>付加情報の品目名から、それの小数桁数を返す</summary>
        protected Digit GetAddItemDigit(String itemName)
        {
            // Maps the nine fixed item names to the digit counts in SysInfo. Any other name,
            // including null (a switch on a null string matches no case), falls through to 0.
            switch (itemName)
            {
                case "ProductItem1": return SysInfo.SyohinKomoku1SyosuKeta;
                case "ProductItem2": return SysInfo.SyohinKomoku2SyosuKeta;
                case "ProductItem3": return SysInfo.SyohinKomoku3SyosuKeta;
                case "SalesItem1": return SysInfo.UriageKomoku1SyosuKeta;
                case "SalesItem2": return SysInfo.UriageKomoku2SyosuKeta;
                case "SalesItem3": return SysInfo.UriageKomoku3SyosuKeta;
                case "StockingItem1": return SysInfo.ShireKomoku1SyosuKeta;
                case "StockingItem2": return SysInfo.ShireKomoku2SyosuKeta;
                case "StockingItem3": return SysInfo.ShireKomoku3SyosuKeta;
            }
            return 0;
        }

        protected override void OnBeginDocument(DocumentContext context)
        {
            // The base handler runs first. Then all per-document state goes back to its starting
            // values, so a new document begins at slip 0 with empty caches and totals.
            base.OnBeginDocument(context);

            // PageInSlip starts at 0 because OnBeginPage increments it to 1 for the first page
            // when IsChangeNextSlip is false. SlipIndex stays 0 for that first page.
            this.SlipIndex = 0;
            this.PageInSlip = 0;
            this.IsChangeNextSlip = false;

            this.AutoLayoutItemManager.Clear();

            // PageTotal is also cleared at every page start, and SlipTotal at every slip change.
            // Clearing both here covers the first page of the document.
            PageTotal.Clear();
            SlipTotal.Clear();


            #region 数量、数量(単位区分1換算)、包数の小数もない場合の小数点以下表示制御をPageEndにやめるのは
            // 納品書で複数のテーブルに同じ桁数の可変数量、可変単位区分1数量、包数を印字する際、小数も合わせるために最後の桁数を覚えておく必要があります。
            // なので、独自のキャッシュをもって小数もない項目の制御を行います。
            // 【A】
            //  5個    
            //  123個
            //    6個
            // 
            // 【B】
            //  5個    
            //  123個
            // 0.125個
            //    6個
            // 【B】のように桁揃えも合わせるため、0.125個の可変表示設定桁数4(整数部3桁)を覚えておけるようにしておく必要があります。
            // 横帳票では桁数毎に分かれることもなく、最後に小数点をださない設定をやっていました。
            /// <summary>可変数量表示設定桁数(LL_Field44)</summary>
            m_SuryoKetaPageCache = 0;
            /// <summary>可変数量表示設定桁数(LL_Field44)</summary>
            m_SuryoKetaTotalCache = 0;
            /// <summary>可変単位区分数量表示設定桁数(LL_Field56)</summary>
            m_TaniKubun1SuryoKetaPageCache = 0;
            /// <summary>可変単位区分数量表示設定桁数(LL_Field56)</summary>
            m_TaniKubun1SuryoKetaTotalCache = 0;
            /// <summary>可変包数表示設定桁数(LL_Field57)</summary>
            m_HakosuKetaPageCache = 0;
            /// <summary>可変包数表示設定桁数(LL_Field57)</summary>
            m_HakosuKetaTotalCache = 0;
            #endregion

            // 2行品目制御
            TwoStepsBottomText.Clear();
            // The two-step managers and TwoStepsBottomText are cleared only at document start.
            // Bottom texts stored by DrawTwoStepHeader therefore persist across pages and slips of
            // the same document.
            TwoStepsItemManagerHeader.Clear();
            TwoStepsItemManagerDetail.Clear();
            TwoStepsItemManagerDetailOnlyOneSide.Clear();
        }

        protected override void OnBeginPage(DocumentContext context)
        {
            base.OnBeginPage(context);

            // Every page starts with an empty page total. Each record's amounts are added back in
            // OnEndRecordOutput.
            PageTotal.Clear();

            // The flag was set by NeedToNextPage when the next record belonged to another header.
            // Example: records with HeaderId 7, 7, 9 set it at the break before the 9, so the page
            // holding the 9 gets SlipIndex 1 and PageInSlip 1.
            if (IsChangeNextSlip)
            {
                this.SlipIndex++;
                this.PageInSlip = 1;

                // Slip totals and the three total digit caches restart with each slip. The page
                // caches are reset in OnEndPage instead.
                SlipTotal.Clear();

                #region 数量、数量(単位区分1換算)、包数の小数もない場合の小数点以下表示制御をPageEndにやめるのは
                // 納品書で複数のテーブルに同じ桁数の可変数量、可変単位区分1数量、包数を印字する際、小数も合わせるために最後の桁数を覚えておく必要があります。
                // なので、独自のキャッシュをもって小数もない項目の制御を行います。
                // 【A】
                //  5個    
                //  123個
                //    6個
                // 
                // 【B】
                //  5個    
                //  123個
                // 0.125個
                //    6個
                // 【B】のように桁揃えも合わせるため、0.125個の可変表示設定桁数4(整数部3桁)を覚えておけるようにしておく必要があります。
                // 横帳票では桁数毎に分かれることもなく、最後に小数点をださない設定をやっていました。
                /// <summary>可変数量表示設定桁数(LL_Field44)</summary>
                m_SuryoKetaTotalCache = 0;
                /// <summary>可変単位区分数量表示設定桁数(LL_Field56)</summary>
                m_TaniKubun1SuryoKetaTotalCache = 0;
                /// <summary>可変包数表示設定桁数(LL_Field57)</summary>
                m_HakosuKetaTotalCache = 0;
                #endregion

                // Clearing the flag here stops later pages of the new slip from advancing
                // SlipIndex again.
                this.IsChangeNextSlip = false;
            }
            else
            {
                // The same slip continues, so only the page counter moves. For example, the third
                // page of a slip gets PageInSlip 3.
                this.PageInSlip++;
            }

            // Global is rebuilt on each page as a one-element list holding the current slip's
            // header, so the page's header fields come from that slip alone.
            this.Global = new List<IKonSlipPrintEntityHeader> { this.CurrentHeader };
        }

        protected override void OnBeginItemCommon(DocumentContext context)
        {
            // 会社ロゴ
            if (!string.IsNullOrEmpty(context.Item.ImageName))
            {
                // For an item with an image name, the name itself becomes the value and the image
                // is auto-sized before the base handler runs.
                context.Item.Value = context.Item.ImageName;
                context.Item.ImageSizeMode = ImageSizeMode.AutoSize;
            }

            base.OnBeginItemCommon(context);
        }

        protected override void OnEndRecordOutput(DocumentContext context)
        {
            // The base handler outputs the record first; then the same record feeds both the page
            // and the slip totals. The base AddPageTotal and AddSlipTotal do nothing, so the
            // summing comes from overrides.
            base.OnEndRecordOutput(context);
            this.AddPageTotal(context.Record);
            this.AddSlipTotal(context.Record);
        }

        protected override void OnEndPage(DocumentContext context)
        {
            // After the base handler runs, only the page-level caches go back to 0, so the next
            // page aligns digits from its own records. The total caches are kept until the next
            // slip starts.
            base.OnEndPage(context);

            #region 数量、数量(単位区分1換算)、包数の小数もない場合の小数点以下表示制御をPageEndにやめるのは
            // 納品書で複数のテーブルに同じ桁数の可変数量、可変単位区分1数量、包数を印字する際、小数も合わせるために最後の桁数を覚えておく必要があります。
            // なので、独自のキャッシュをもって小数もない項目の制御を行います。
            // 【A】
            //  5個    
            //  123個
            //    6個
            // 
            // 【B】
            //  5個    
            //  123個
            // 0.125個
            //    6個
            // 【B】のように桁揃えも合わせるため、0.125個の可変表示設定桁数4(整数部3桁)を覚えておけるようにしておく必要があります。
            // 横帳票では桁数毎に分かれることもなく、最後に小数点をださない設定をやっていました。
            /// <summary>可変数量表示設定桁数(LL_Field44)</summary>
            m_SuryoKetaPageCache = 0;
            /// <summary>可変単位区分数量表示設定桁数(LL_Field56)</summary>
            m_TaniKubun1SuryoKetaPageCache = 0;
            /// <summary>可変包数表示設定桁数(LL_Field57)</summary>
            m_HakosuKetaPageCache = 0;
            #endregion
        }


        /// <summary>合計を足す</summary>
        /// <param name="record">入力レコード</param>
        protected virtual void AddPageTotal(Object record)
        {
        }

        /// <summary>合計を足す</summary>
        /// <param name="record">入力レコード</param>
        protected virtual void AddSlipTotal(Object record)
        {
        }

        /// <summary>数量表示設定桁数のキャッシュを設定する</summary>
        /// <param name="digit">EntityLayerから取得した値</param>
        protected virtual void SetDigitCacheSuryo(Digit digit)
        {
            // Keeps a running maximum. The page cache only grows within a page, and the total
            // cache only grows within a slip. Example: digits 2, 4, 3 on one page leave both
            // caches at 4.
            if (this.m_SuryoKetaPageCache < digit)
            {
                this.m_SuryoKetaPageCache = digit;
            }

            // 非常に危険なコードになりましたが、総合計はOnEndDocumentでは印字できないため、
            // Documentには帳票の全体合計が入る前提で上記のコードを描いています。
            // 数量（可変）、単位区分1数量、包数にこの可変制御を使用する場合は出来るだけこの挙動を設計変更して
            // 安全であるコーディング指針を作成し、コードを修正してください。
            if (this.m_SuryoKetaTotalCache < digit)
            {
                this.m_SuryoKetaTotalCache = digit;
            }
        }

        /// <summary>単位区分1数量表示設定桁数のキャッシュを設定する</summary>
        /// <param name="digit">EntityLayerから取得した値</param>
        protected virtual void SetDigitCacheTaniKubun1Suryo(Digit digit)
        {
            // Same maximum tracking as SetDigitCacheSuryo, applied to the TaniKubun1 quantity
            // caches.
            if (this.m_TaniKubun1SuryoKetaPageCache < digit)
            {
                this.m_TaniKubun1SuryoKetaPageCache = digit;
            }

            // 非常に危険なコードになりましたが、総合計はOnEndDocumentでは印字できないため、
            // Documentには帳票の全体合計が入る前提で上記のコードを描いています。
            // 数量（可変）、単位区分1数量、包数にこの可変制御を使用する場合は出来るだけこの挙動を設計変更して
            // 安全であるコーディング指針を作成し、コードを修正してください。
            if (this.m_TaniKubun1SuryoKetaTotalCache < digit)
            {
                this.m_TaniKubun1SuryoKetaTotalCache = digit;
            }
        }

        /// <summary>包数表示設定桁数のキャッシュを設定する</summary>
        /// <param name="digit">EntityLayerから取得した値</param>
        protected virtual void SetDigitCacheHakosu(Digit digit)
        {
            // Same maximum tracking, applied to the Hakosu page and total caches.
            if (this.m_HakosuKetaPageCache < digit)
            {
                this.m_HakosuKetaPageCache = digit;
            }

            // 非常に危険なコードになりましたが、総合計はOnEndDocumentでは印字できないため、
            // Documentには帳票の全体合計が入る前提で上記のコードを描いています。
            // 数量（可変）、単位区分1数量、包数にこの可変制御を使用する場合は出来るだけこの挙動を設計変更して
            // 安全であるコーディング指針を作成し、コードを修正してください。
            if (this.m_HakosuKetaTotalCache < digit)
            {
                this.m_HakosuKetaTotalCache = digit;
            }
        }

        /// <summary>引数2の桁数を引数1の値に応じて変換して返す</summary>
        /// <param name="pkbn">EntityLayerから取得できる区分</param>
        /// <param name="suryoKeta">EntityLayerから取得できる桁数</param>
        /// <returns>引数1にしたがった引数2の桁数</returns>
        protected Digit GetSuryoKeta(PkbnType pkbn, Digit suryoKeta)
        {
            // Any pkbn other than PkbnType.Hyojun yields 0 digits whatever suryoKeta holds. Only
            // Hyojun passes the given digits through unchanged.
            if (pkbn != PkbnType.Hyojun)
            {
                // なぜか数量区分が伝発ではなく０以外の値である場合は書式設定方法
                // が、日付書式に変更されています。怪しい挙動なのでたんに振舞を既存踏襲で、コードにしています
                return 0;
            }

            return suryoKeta;
        }

        /// <summary>次ページを出力するかどうかを返す</summary>
        protected override Boolean NeedToNextPage(DocumentContext context)
        {
            // Both the current and the next record must be slip bodies. An as cast gives null for
            // any other type, and with no next record no break is forced here.
            IKonSlipPrintEntityBody body1 = context.Record as IKonSlipPrintEntityBody;
            IKonSlipPrintEntityBody body2 = context.PeekNextRecord() as IKonSlipPrintEntityBody;

            if (body1 == null || body2 == null)
            {
                return false;
            }

            // A HeaderId change between consecutive records forces a new page and marks it as the
            // first page of the next slip, so no page mixes two slips.
            if (body1.HeaderId != body2.HeaderId)
            {
                this.IsChangeNextSlip = true;
                return true;
            }

            // Within one slip, the base class's own rule decides.
            return base.NeedToNextPage(context);
        }

        #endregion

        #region 品目変換(数値->文字列)

        /// <summary>Entitiesから受け取った数値を編集して返す</summary>
        /// <param name="context">出力要素</param>
        /// <param name="masterKubun">EntityLayerから取得できるマスタ区分</param>
        /// <param name="senpoSyohinCode">EntityLayerから取得できる伝票商品コード</param>
        /// <param name="onlyPublic">非表示属性をみるか</param>
        /// <param name="codeType">商品コード品目値取得方法</param>
        /// <param name="editCode">コード編集を行うかしないか</param>
        protected void DrawProductCode(DocumentContext context, MasterType masterKubun, String senpoSyohinCode, Boolean onlyPublic, Int32 codeType, Boolean editCode)
        {
            // With onlyPublic set, every master kind except MasterType.Souko cancels the item at
            // once.
            if (onlyPublic && masterKubun != MasterType.Souko)
            {
                context.Item.Cancel = true;
                return;
            }

            // The item's current value is the starting code. Value is expected to be non-null
            // here, since ToString is called on it.
            String code = context.Item.Value.ToString();

            // codeType 1 always takes senpoSyohinCode. 2 takes it only when it is not blank after
            // TrimEnd. 0 keeps the item's value. Any other value cancels the item.
            switch (codeType)
            {
                case 1:
                    code = senpoSyohinCode;
                    break;
                case 2:
                    if (String.IsNullOrEmpty(senpoSyohinCode.TrimEnd()))
                    {
                        break;
                    }
                    code = senpoSyohinCode;
                    break;
                case 0:
                    break;
                default:
                    context.Item.Cancel = true;
                    break;
            }

            // コードが存在しない場合は項目を出力しない
            if (KonStringTool.IsNullOrEmpty(code))
            {
                // An empty code also cancels. The shared Cancel check below then ends the method
                // for this case and for an unknown codeType.
                context.Item.Cancel = true;
            }

            // 転送条件がFALSEの場合、何もしない
            if (context.Item.Cancel)
            {
                return;
            }

            // The width is the item's DisplayDigits, reduced by 2 when editCode is set. The code
            // is then passed through PadRightSpace and GetStartSubString with that width. Example:
            // DisplayDigits 10 with editCode gives a width of 8.
            Int32 nKeta = context.Item.DisplayDigits;
            if (editCode)
            {
                nKeta -= 2;
            }
            context.Item.Value = StringTool.GetStartSubString(
                StringTool.PadRightSpace(code, nKeta), nKeta);
        }

        /// <summary>Entitiesから受け取った数値を編集して返す</summary>
        /// <param name="context">出力要素</param>
        /// <param name="masterKubun">EntityLayerから取得できるマスタ区分</param>
        /// <param name="senpoSyohinCode">EntityLayerから取得できる伝票商品コード</param>
        protected void DrawProductCode(DocumentContext context, MasterType masterKubun, String senpoSyohinCode)
        {
            // Settings come from the BERAY row matched by the item's Condition. ray_intg13 of 0
            // sets onlyPublic, ray_intg12 is the codeType, and a nonzero ray_intg5 turns on
            // editCode.
            BERAY ray = GetRay(context.Item.Condition);
            Boolean onlyPublic = ray.ray_intg13 == 0;
            Int32 codeType = ray.ray_intg12;
            Boolean editCode = ray.ray_intg5 != 0;
            this.DrawProductCode(context, masterKubun, senpoSyohinCode, onlyPublic, codeType, editCode);
        }

        /// <summary>Entitiesから受け取った数値を編集して返す</summary>
        /// <param name="context">出力要素</param>
        /// <param name="isEditCode">コード編集を行うかしないか</param>
        protected void DrawLotNo(DocumentContext context, Boolean isEditCode)
        {
            // オプションが未加入の場合は無条件に文字幅に空白を埋めない
            if (this.SysInfo.LotOption == TORMETO.Kon.BusinessEntity.OnOffType.NO)
            {
                context.Item.Cancel = true;
                return;
            }

            // Valueがnullの場合は無条件に文字幅に空白を埋めない
            if (context.Item.Value == null)
            {
                context.Item.Cancel = true;
                return;
            }

            // 指示されたロットが長文である場合は無条件に文字幅に空白を埋めない
            String lotNo = context.Item.Value.ToString();
            if (KonStringTool.IsNullOrEmpty(lotNo))
            {
                context.Item.Cancel = true;
                return;
            }

            // Same width rule as DrawProductCode: DisplayDigits, less 2 when isEditCode is set.
            Int32 nKeta = context.Item.DisplayDigits;
            if (isEditCode)
            {
                nKeta -= 2;
            }
            context.Item.Value = StringTool.GetStartSubString(
                StringTool.PadRightSpace(lotNo, nKeta), nKeta);
        }

        /// <summary>Entitiesから受け取った数値を編集して返す</summary>
        /// <param name="context">出力要素</param>
        protected void DrawLotNo(DocumentContext context)
        {
            // オプションが未加入の場合は無条件に文字幅に空白を埋めない
            if (this.SysInfo.LotOption == TORMETO.Kon.BusinessEntity.OnOffType.NO)
            {
                context.Item.Cancel = true;
                return;
            }

            // The lot option is checked before the BERAY lookup, so no row is read when the option
            // is off. isEditCode comes from a nonzero ray_intg5.
            Boolean isEditCode = GetRay(context.Item.Condition).ray_intg5 != 0;

            DrawLotNo(context, isEditCode);
        }

        /// <summary>Entitiesから受け取った数値を編集して返す</summary>
        /// <param name="context">出力要素</param>
        protected void DrawLotYukoKigen(DocumentContext context)
        {
            // オプションが未加入の場合は無条件に文字幅に空白を埋めない
            if (this.SysInfo.LotOption == TORMETO.Kon.BusinessEntity.OnOffType.NO)
            {
                // Only the lot option is checked here. With the option on, the item's value is
                // left as it is.
                context.Item.Cancel = true;
                return;
            }
        }
        #endregion

        #region 品目変換(文字列->文字列)

        /// <summary>コードを編集して項目に設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="length">0埋め後の文字列長</param>
        /// <param name="fillZero">0で埋めるか</param>
        protected void DrawCode(DocumentContext context, Int32 length, Boolean fillZero)
        {
            // A null value, or one that is blank after TrimEnd, cancels the item before any
            // padding.
            if (context.Item.Value == null || String.IsNullOrEmpty(context.Item.Value.ToString().TrimEnd()))
            {
                context.Item.Cancel = true;
                return;
            }

            String code = context.Item.Value.ToString();

            if (!fillZero)
            {
                // 編集対象のコードが数値入力文字列かどうかを判定
                if (code.All(c => Char.IsDigit(c)))
                {
                    // This branch runs only without fillZero and only for an all-digit code. The
                    // padded value loses its leading zeros and is then left-padded back to length.
                    String value = StringTool.PadRightSpace(context.Item.Value.ToString(), length);
                    value = value.TrimStart('0');
                    // If nothing but zeros and padding was left, "0" is used so the item is not
                    // printed blank.
                    if (String.IsNullOrEmpty(value.TrimEnd()))
                    {
                        value = "0";
                    }
                    value = StringTool.PadLeftSpace(value, length);
                    context.Item.Value = value;

                    return;
                }
            }

            // With fillZero set, or with a code that has any non-digit, the code is only
            // right-padded to length.
            context.Item.Value = StringTool.PadRightSpace(code, length);
        }
        #endregion

        #region 品目変換(数値->文字列)

        /// <summary>
        /// Reads the three format settings from the item's BERAY row and hands the value to
        /// DrawDecimalItemCore.
        /// </summary>
        protected void DrawDecimalItem(DocumentContext context, Decimal value, Digit dataDigit)
        {
            // decimalDigit comes from ray_intg3. printDecimal is true when ray_intg4 is 0, and
            // zeroMatchWithData when ray_intg12 is 1. DrawAmount and DrawAmountTaniKubun1 derive
            // the same three settings the same way.
            BERAY ray = GetRay(context.Item.Condition);
            Int32 decimalDigit = ray.ray_intg3; // 取得小数位省略桁数FBD名とは無関係
            Boolean printDecimal = ray.ray_intg4 == 0;
            Boolean zeroMatchWithData = ray.ray_intg12 == 1;

            DrawDecimalItemCore(context, value, dataDigit, decimalDigit, printDecimal, zeroMatchWithData);
        }

        /// <summary>
        /// Shared by DrawDecimalItem, DrawAmount and DrawAmountTaniKubun1 after they read their
        /// BERAY settings. It is static and touches only the item in the context.
        /// </summary>
        private static void DrawDecimalItemCore(DocumentContext context, Decimal value, Digit dataDigit, Int32 decimalDigit, Boolean printDecimal, Boolean zeroMatchWithData)
        {


            // Unless decimalDigit is 5, the value is truncated toward zero to decimalDigit places:
            // it is scaled, cast to Int64 and scaled back. Example: decimalDigit 2 turns 12.3456
            // into 1234 / 100 = 12.34, and -1.239 into -1.23. A scaled value outside the Int64
            // range makes the cast throw OverflowException.
            if (decimalDigit != 5)
            {
                Decimal div = (Decimal)(Math.Pow(10, decimalDigit));
                value = (Decimal)(Int64)(value * div) / div;
            }

            // OutputUtilityEx.GetMoneyText does the formatting, using the item's display digits
            // and format. An empty result cancels the item instead of printing it.
            String moneyText = OutputUtilityEx.GetMoneyText(value, decimalDigit, (Int32)dataDigit, context.Item.DisplayDigits, context.Item.Format, printDecimal, zeroMatchWithData);



            if (KonStringTool.IsNullOrEmpty(moneyText))
            {
                context.Item.Cancel = true;
            }
            else
            {
                context.Item.Value = moneyText;
            }

            // Format is cleared in both branches, because the value is already finished text.
            context.Item.Format = string.Empty;
        }

        /// <summary>税率の見出しを設定する</summary>
        /// <param name="zeiritsu">EntityLayerから取得できる税率</param>
        protected void DrawZeiritsuCaption(DocumentContext context, Decimal zeiritsu)
        {
            // The item's Format is the caption template that goes with the rate into
            // ClTool.ReplaceZeiritsuCaption. Format is then set to null, so the text prints as it
            // is.
            String text = ClTool.ReplaceZeiritsuCaption(context.Item.Format, zeiritsu);
            context.Item.Value = text;
            context.Item.Format = null;
        }

        /// <summary>選択伝票種類の公開金額、非公開金額、合計の下段(税率別消費税)</summary>
        /// <param name="context">出力要素</param>
        /// <param name="printEntity">印刷対象(税率別)</param>
        protected void DrawZeiritsuTotal(DocumentContext context, PrintEntityZeiritsuTotal printEntity)
        {
            // Formats the per-rate amount with the item's context. SetValue then cancels the item
            // if the text comes back empty.
            String taxAmountText = OutputUtilityEx.GetMoneyText(printEntity.Money, context);
            this.SetValue(context, taxAmountText);
        }

        /// <summary>指定した項目に数値を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="value">値</param>
        /// <param name="dataDigit">データ桁数</param>
        /// <param name="masterKubun">マスタ区分</param>
        protected void DrawAmount(DocumentContext context, Decimal value, Digit dataDigit, MasterType masterKubun)
        {
            // 金額が0、且つ伝票種類が明細摘要(Entities)の場合、項目は出力しない
            if (masterKubun == MasterType.Comment && value == 0)
            {
                context.Item.Cancel = true;
                return;
            }

            // The BERAY settings are read after the comment-row check. The ZaikoCheck test below
            // also needs ray_intg5 from this same row.
            BERAY ray = GetRay(context.Item.Condition);
            Int32 decimalDigit = ray.ray_intg3; // 取得小数位省略桁数FBD名とは無関係
            Boolean printDecimal = ray.ray_intg4 == 0;
            Boolean zeroMatchWithData = ray.ray_intg12 == 1;

            // 項目が在庫チェック欄で、印刷制御情報が数量欄、単位区分1数量欄および包数欄の印刷制御の何れにも該当しない場合、項目は出力しない
            // ※在庫チェック欄で金額が0の場合も、項目は出力しない
            if (masterKubun == MasterType.ZaikoCheck && (ray.ray_intg5 == 0 || value == 0))
            {
                context.Item.Cancel = true;
                return;
            }

            DrawDecimalItemCore(context, value, dataDigit, decimalDigit, printDecimal, zeroMatchWithData);
        }

        /// <summary>単位区分1項目に数値を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="value">値</param>
        /// <param name="dataDigit">データ桁数</param>
        /// <param name="masterKubun">マスタ区分</param>
        protected void DrawAmountTaniKubun1(DocumentContext context, Decimal value, Digit dataDigit, MasterType masterKubun)
        {
            // 単位区分1項目が「明細摘要」かつ金額が0円の場合は印刷しない
            if (masterKubun == MasterType.Comment && value == 0)
            {
                context.Item.Cancel = true;
                return;
            }

            // 在庫チェック欄では常に単位区分1項目は印刷しない
            if (masterKubun == MasterType.ZaikoCheck)
            {
                context.Item.Cancel = true;
                return;
            }

            BERAY ray = GetRay(context.Item.Condition);
            Int32 decimalDigit = ray.ray_intg3; // 取得小数位省略桁数FBD名とは無関係
            Boolean printDecimal = ray.ray_intg4 == 0;
            Boolean zeroMatchWithData = ray.ray_intg12 == 1;

            DrawDecimalItemCore(context, value, dataDigit, decimalDigit, printDecimal, zeroMatchWithData);
        }
        #endregion

        /// <summary>
        /// The number of sections each draw loop visits per item. The outer item loops in the draw
        /// methods stay fixed at 4 suffixes whatever this returns.
        /// </summary>
        protected virtual Int32 SectionCount
        {
            get { return 4; }
        }

        /// <summary>
        /// 敬称項目を描画する
        /// </summary>
        internal void DrawKeisyo(DrawContext context, KeisyoManager manager)
        {
            // Items are looked up by base name plus a suffix _0 to _3. Example: with Names.Keisyo
            // "K", the items K_0 to K_3 are tried. A suffix with no keisyo item is skipped
            // entirely.
            for (Int32 items = 0; items < 4; items++)
            {
                String keisyoItemName = String.Format("{0}_{1}", manager.Names.Keisyo, items);
                String senpoItemName = String.Format("{0}_{1}", manager.Names.Senpo, items);
                String name2ItemName = String.Format("{0}_{1}", manager.Names.Name2, items);
                String name1BottomItemName = String.Format("{0}_{1}", manager.Names.Name1Bottom, items);
                String name1ItemName = String.Format("{0}_{1}", manager.Names.Name1, items);

                if (!this.AutoLayoutItemManager.ContainsKey(keisyoItemName))
                {
                    continue;
                }
                // For each section, candidates are tried in a fixed order: Senpo with SenpoKeiyo,
                // then Name2, then the stored Name1 bottom text, then Name1. The first
                // DrawAutoLayoutItemSection call that returns true ends that section.
                for (Int32 pi = 0; pi < SectionCount; pi++)
                {
                    // A null item for a section is skipped without drawing anything.
                    AutoLayoutItem item = AutoLayoutItemManager.Get(keisyoItemName, pi);

                    if (item == null)
                    {
                        continue;
                    }


                    if (OutputUtilityEx.DrawAutoLayoutItemSection(context,
                        item,
                        manager.Values.Senpo,
                        manager.SenpoKeiyo,
                        senpoItemName,
                        pi,
                        this.AutoLayoutItemManager))
                    {
                        continue;
                    }
                    if (OutputUtilityEx.DrawAutoLayoutItemSection(context,
                        item,
                        manager.Values.Name2,
                        name2ItemName,
                        pi,
                        this.AutoLayoutItemManager))
                    {
                        continue;
                    }
                    // The bottom text exists only if DrawTwoStepHeader stored it earlier in the
                    // document. That draw has to run first for this candidate to take part.
                    if (this.TwoStepsBottomText.ContainsKey(name1BottomItemName))
                    {
                        String senpoName1 = this.TwoStepsBottomText[name1BottomItemName];
                        if (OutputUtilityEx.DrawAutoLayoutItemSection(context, item, senpoName1, name1BottomItemName, pi, this.AutoLayoutItemManager))
                        {
                            continue;
                        }
                    }
                    if (OutputUtilityEx.DrawAutoLayoutItemSection(context,
                        item,
                        manager.Values.Name1,
                        name1ItemName,
                        pi,
                        this.AutoLayoutItemManager))
                    {
                        continue;
                    }

                    //AutoLayoutItem = False の場合は単純Drawで出力する
                    if (!item.AutoLayout)
                    {
                        // When no candidate drew the section, an item that is not auto-layout is
                        // drawn by DrawItemCore. An auto-layout item with no match draws nothing.
                        OutputUtilityEx.DrawItemCore(context, item);
                    }
                }
            }          
        }

        /// <summary>
        /// 2行品目(印刷制御以外)
        /// </summary>
        internal void DrawTwoStepHeader(DrawContext context, string itemNameTop, string itemNameBottom)
        {
            for (Int32 items = 0; items < 4; items++)
            {
                String itemNameTopAllSection = string.Format("{0}_{1}", itemNameTop, items);
                String itemNameBottomAllSection = string.Format("{0}_{1}", itemNameBottom, items);
                for (Int32 pi = 0; pi < SectionCount; pi++)
                {
                    // The top and bottom items with the same suffix and section are fetched
                    // together. A missing top item skips the pair, while a null bottom is passed
                    // on as it is.
                    AutoLayoutItem item = TwoStepsItemManagerHeader.Get(itemNameTopAllSection, pi);
                    AutoLayoutItem itemBottom = TwoStepsItemManagerHeader.Get(itemNameBottomAllSection, pi);
                    if (item == null)
                    {
                        continue;
                    }

                    // The drawn bottom item's DisplayText is stored under its name only the first
                    // time, and only if the name starts with itemNameBottom. DrawKeisyo later
                    // reads it as the Name1 bottom text.
                    itemBottom = OutputUtilityEx.DrawTwoStepsItemCore(context, item, itemBottom, item.Text, TwoStep.Top);
                    if (itemBottom != null && itemBottom.Name.StartsWith(itemNameBottom)
                        && !TwoStepsBottomText.ContainsKey(itemBottom.Name))
                    {
                        // 印刷制御を考慮して、印刷された文字列を変える必要がある行のため、格納する
                        TwoStepsBottomText.Add(itemBottom.Name, itemBottom.DisplayText);
                    }
                }
            }
        }

        /// <summary>
        /// 2行品目(印刷制御あり)
        /// </summary>
        internal void DrawTwoStepDetail(DrawContext context, string itemNameTop, string itemNameBottom)
        {
            for (Int32 items = 0; items < 4; items++)
            {
                String itemNameTopAllSection = string.Format("{0}_{1}", itemNameTop, items);
                String itemNameBottomAllSection = string.Format("{0}_{1}", itemNameBottom, items);
                for (Int32 pi = 0; pi < SectionCount; pi++)
                {
                    AutoLayoutItem item = TwoStepsItemManagerDetail.Get(itemNameTopAllSection, pi);
                    AutoLayoutItem itemBottom = TwoStepsItemManagerDetail.Get(itemNameBottomAllSection, pi);
                    if (item == null)
                    {
                        continue;
                    }

                    // The top item's ray_intg13 picks TwoStep.Top when it is 0 and TwoStep.Bottom
                    // otherwise. Unlike DrawTwoStepHeader, nothing is stored in
                    // TwoStepsBottomText.
                    TwoStep lenition = GetRay(item.Condition).ray_intg13 == 0 ? TwoStep.Top : TwoStep.Bottom;
                    itemBottom = OutputUtilityEx.DrawTwoStepsItemCore(context, item, itemBottom, item.Text, lenition);
                }
            }
        }

        /// <summary>
        /// 2行品目(印刷制御あり 表裏の裏にしか使用しない用)
        /// </summary>
        internal void DrawTwoStepDetailOnlyOneSide(DrawContext context, string itemNameTop, string itemNameBottom)
        {
            for (Int32 items = 0; items < 4; items++)
            {
                String itemNameTopAllSection = string.Format("{0}_{1}", itemNameTop, items);
                String itemNameBottomAllSection = string.Format("{0}_{1}", itemNameBottom, items);
                for (Int32 pi = 0; pi < SectionCount; pi++)
                {
                    AutoLayoutItem item = TwoStepsItemManagerDetailOnlyOneSide.Get(itemNameTopAllSection, pi);
                    AutoLayoutItem itemBottom = TwoStepsItemManagerDetailOnlyOneSide.Get(itemNameBottomAllSection, pi);
                    if (item == null)
                    {
                        continue;
                    }

                    // Same Top or Bottom choice as DrawTwoStepDetail, drawn through
                    // DrawTwoStepsItemOnlyOneSide from its own item manager.
                    TwoStep lenition = GetRay(item.Condition).ray_intg13 == 0 ? TwoStep.Top : TwoStep.Bottom;
                    OutputUtilityEx.DrawTwoStepsItemOnlyOneSide(context, item, itemBottom, lenition);
                }
            }
        }

        /// <summary>区分分割がある項目名から分割を消した本来の項目名を取得する。</summary>
        /// <param name="itemName">加工したい項目名</param>
        /// <returns>項目名を返す。</returns>
        protected string GetTotalItemName(string itemName)
        {
            // 2文字未満か「_」が含まれない場合はそのまま
            if (itemName.Length < 2 || !itemName.Contains('_'))
            {
                // Null is not handled, since Length is read first.
                return itemName;
            }

            // 「〜_n」の場合
            if (itemName[itemName.Length - 2] == '_')
            {
                // Only one character after a final underscore is stripped. "Total_3" gives
                // "Total", while "Total_12" and "A_B_" are returned unchanged.
                return itemName.Substring(0, itemName.Length - 2);
            }

            return itemName;
        }

        /// <summary>印刷制御のセクションを見て印刷対象か判定する。</summary>
        /// <param name="section">見るセクション番号</param>
        /// <param name="ray">出力文字列</param>
        /// <returns>出力する場合TRUEを返す。固定出力は基本認めない</returns>
        protected virtual Boolean IsPrintSection(int section, BERAY ray)
        {
            // A missing row means the section prints.
            if (ray == null)
            {
                return true;
            }

            // Sections 0 and 1 both read ray_intg15, and sections 2 to 4 read ray_intg16 to
            // ray_intg18. A value of -1 means print. Any other section number prints.
            switch (section)
            {
                case 0: return ray.ray_intg15 == -1;
                case 1: return ray.ray_intg15 == -1;
                case 2: return ray.ray_intg16 == -1;
                case 3: return ray.ray_intg17 == -1;
                case 4: return ray.ray_intg18 == -1;
            }

            return true;
        }

        #region 内部処理

        /// <summary>テキスト型の明示された値を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="text">文字列</param>
        protected void SetValue(DocumentContext context, String text)
        {
            // Empty text cancels the item and clears its value through CancelItem, instead of
            // printing a blank.
            if (KonStringTool.IsNullOrEmpty(text))
            {
                this.CancelItem(context);
                return;
            }

            context.Item.Value = text;
        }

        /// <summary>テキスト型の明示された値を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="text">文字列</param>
        /// <param name="format">任意の文字列</param>
        protected void SetValue(DocumentContext context, String text, String format)
        {
            // The item is cancelled only when text and format joined together are empty. Only text
            // is written to the item; format never is.
            if (KonStringTool.IsNullOrEmpty(text + format))
            {
                this.CancelItem(context);
                return;
            }

            context.Item.Value = text;
        }

        /// <summary>テキスト型の明示された値を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="date">日付</param>
        protected void SetValue(DocumentContext context, IntDate date)
        {
            // IntDate.Empty cancels. Any other date is stored as the value object, not as text.
            if (date == IntDate.Empty)
            {
                this.CancelItem(context);
                return;
            }

            context.Item.Value = date;
        }

        /// <summary>転送条件をFALSEにし、値をnullに設定する</summary>
        /// <param name="context">出力要素</param>
        private void CancelItem(DocumentContext context)
        {
            context.Item.Cancel = true;
            context.Item.Value = null;
        }

        /// <summary>編集記号の設定内容に応じて金額に括弧を付けて設定する</summary>
        /// <param name="intg_5">編集記号の設定値</param>
        /// <param name="kingaku">金額</param>
        protected void EditKakko(DocumentContext context, Int32 intg_5, Decimal kingaku)
        {
            // The item's format is kept in a local and then cleared, because the text built below
            // is already formatted.
            String text = String.Empty;
            Int32 nKeta = context.Item.DisplayDigits;

            // フォーマットのクリアー
            String format = context.Item.Format;
            context.Item.Format = String.Empty;

            // Settings 1, 2 and 3 wrap the amount in (), [] or <>. Any other nonzero setting
            // leaves both brackets empty but still reserves two characters.
            if (intg_5 != 0)
            {
                String left = String.Empty;
                String right = String.Empty;

                switch (intg_5)
                {
                    case 1:
                        left = "(";
                        right = ")";
                        break;
                    case 2:
                        left = "[";
                        right = "]";
                        break;
                    case 3:
                        left = "<";
                        right = ">";
                        break;
                }
                // 記号２文字分を差し引く
                nKeta -= 2;

                // 項目桁数が不足の場合
                if (nKeta < 1)
                {
                    // If fewer than 1 digit remains, a one-digit item whose format contains a
                    // backslash prints "\" and a two-digit item prints the bare brackets. Anything
                    // else gets empty text, which SetValue cancels.
                    if (format.Contains("\\") && context.Item.DisplayDigits == 1)
                    {
                        text = "\\";
                    }
                    else if (context.Item.DisplayDigits == 2)
                    {
                        text = left + right;
                    }

                    SetValue(context, text);

                    return;
                }

                // 項目桁数の不足を投げ打って、数値を得る
                String temp = OutputUtilityEx.GetMoneyText(kingaku, nKeta, format);
                // Example: DisplayDigits 10 with setting 1 leaves nKeta 8. The amount is formatted
                // into 8 digits, left-padded to 8 here, then wrapped in parentheses.
                temp = StringTool.PadLeftSpace(temp, nKeta);

                // An empty formatted amount yields empty text, so the item is cancelled rather
                // than printing bare brackets.
                text = KonStringTool.IsNullOrEmpty(temp) ? string.Empty : left + temp + right;
            }
            else
            {
                // With no bracket setting, the full display width goes to the amount.
                text = OutputUtilityEx.GetMoneyText(kingaku, nKeta, format);
            }

            SetValue(context, text);
        }

        /// <summary>項目値が空欄であると判断した場合はフォーマットを空欄にする</summary>
        /// <param name="context">出力要素</param>
        protected void CancelIfEmpty(DocumentContext context)
        {
            // The value is checked as a string through an as cast, so any non-string value is
            // passed in as null.
            if (KonStringTool.IsNullOrEmpty(context.Item.Value as String))
            {
                // 項目値が空欄であると判断した場合はフォーマットを空欄にする
                context.Item.Cancel = true;
                context.Item.Format = String.Empty;
            }
        }

        /// <summary>単位項目を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="masterType">区分</param>
        /// <param name="taniText">Entityから取得した単位文字列</param>
        protected void SetTextTani(DocumentContext context, MasterType masterType, String taniText)
        {
            // On ZaikoCheck rows, the unit prints only when the BERAY row for Condition - 1 exists
            // and has a nonzero ray_intg5. Other master kinds go straight to SetValue.
            if (masterType == MasterType.ZaikoCheck)
            {
                BERAY ray = this.GetRay(context.Item.Condition - 1);
                if (ray == null || ray.ray_intg5 == 0)
                {
                    context.Item.Cancel = true;
                    return;
                }
            }

            this.SetValue(context, taniText);
        }

        /// <summary>単位区分1項目を設定する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="masterType">区分</param>
        /// <param name="taniText">EntityLayerから取得した単位文字列</param>
        protected void SetTextTaniTaniKubun1(DocumentContext context, MasterType masterType, String taniText)
        {
            // 区分が在庫チェック欄の場合は処理を中断する
            if (masterType == MasterType.ZaikoCheck)
            {
                context.Item.Cancel = true;
                return;
            }

            this.SetValue(context, taniText);
        }

        /// <summary>納品書のような印刷ページに対応したフォーマットで固定印字する項目を出力か制御する</summary>
        /// <param name="context">出力要素</param>
        /// <param name="pageCondition">制御を行う対象のページ</param>
        /// <returns>出力する場合TRUEを返す。</returns>
        protected Boolean IsOutputFixItem(DocumentContext context, PrintPageCondition pageCondition)
        {
            switch (pageCondition)
            {
                // Top is true only on the first page of each slip. OnBeginPage sets PageInSlip to
                // 1 at each slip start, and the document's first page also reaches 1.
                case PrintPageCondition.Top:
                    // 伝票先頭ページか
                    return this.PageInSlip == 1;
                // Last holds while a slip change is pending or when the document's final record is
                // reached. Any other condition always prints.
                case PrintPageCondition.Last:
                    // 伝票最終ページか
                    return this.IsChangeNextSlip || context.DocumentEndRecord;
                default:
                    return true;
            }
        }

        /// <summary>
        /// ページ情報
        /// </summary>
        /// <param name="itemContext">項目</param>
        /// <param name="pageFormat">桁数</param>
        /// <param name="edit">制御</param>
        /// <param name="alignment">ページ番号の寄せる方向</param>
        /// <param name="page">ページ番号</param>
        /// <param name="pageTotal">ページ番号合計</param>
        protected void SetPageText(ItemContext itemContext, PageFormat pageFormat, PageEdit edit, PageTextAlignment alignment, Int32 page, Int32 pageTotal)
        {
            String result = String.Empty;

            // In Page format, FillZero and FillSpace store the page number as an integer and
            // return early, leaving DataType and Format as they were. Other edits prefix "-" and
            // cut the text to the format's length.
            if (pageFormat == PageFormat.Page)
            {
                switch (edit)
                {
                    case PageEdit.FillZero:
                    case PageEdit.FillSpace:
                        #region FillZero, FillSpace
                        // 数値型のまま設定する
                        itemContext.Value = page;
                        return;
                    #endregion
                    default:
                        #region その他
                        result = StringTool.GetSubString("-" + page.ToString(), 0, itemContext.Format.Length);
                        break;
                        #endregion
                }
            }
            else if (pageFormat == PageFormat.PageAndTotal)
            {
                // The format needs one slash; without one, split[1] throws. For a format such as
                // "(99/999)", the first character of the page part and the last character of the
                // total part are removed, giving "99" and "999".
                String[] split = itemContext.Format.Split('/');
                String formatPage = split[0];
                String formatTotal = split[1];

                // おそらく、"(9/999)" → "9/999)" → "9/999" と四行目までのコードの通りに加工が行われていたと思われる
                formatPage = formatPage.Remove(0, 1); // おそらく、レイアウト加工時に ( ) の文字列が残滓しているので左右それぞれ削る
                formatTotal = formatTotal.Remove(formatTotal.Length - 1, 1);

                var format_page = ToStringPageText(page, formatPage, edit);
                var format_total = ToStringPageText(pageTotal, formatTotal, edit);
                // Example: "(99/999)" with page 3 of 12 and FillZero gives "03" and "012", joined
                // as "(03/012)".
                result = format_page + "/" + format_total;
                result = "(" + result + ")";
            }

            // Right alignment left-pads to the format's length. The item then becomes plain string
            // data with an empty format.
            if (alignment == PageTextAlignment.Right)
            {
                result = StringTool.PadLeftSpace(result, itemContext.Format.Length);
            }

            itemContext.Value = result;
            itemContext.DataType = OutputTools.DataType.String;
            itemContext.Format = "";
        }


        /// <summary>
        /// ページ番号を文字列化する
        /// </summary>
        /// <param name="value">出力する数値</param>
        /// <param name="format">フォーマット</param>
        /// <param name="edit">印刷制御</param>
        /// <returns>数値から "ページ番号" に変換した結果</returns>
        private String ToStringPageText(Int32 value, String format, PageEdit edit)
        {
            String result = string.Empty;
            // Example: "99" with FillZero becomes "00", so page 3 formats as "03".
            format = format.Replace('9', '0'); // 編集文字（9）を（0）に置換する
            switch (edit)
            {
                case PageEdit.FillZero:
                    #region FillZero
                    result = value.ToString(format);
                    break;
                #endregion
                case PageEdit.FillSpace:
                    #region FillSpace
                    format = format.Replace('S', '#');
                    // Example: "SS9" becomes "##0", so page 7 formats as "7" and is then
                    // left-padded to 3 characters.
                    result = StringTool.PadLeftSpace(value.ToString(format), format.Length);
                    break;
                #endregion
                default:
                    #region その他
                    // Any other edit uses the plain number with no format.
                    result = value.ToString();
                    break;
                    #endregion
            }
            // Whatever the edit, the text is limited to the format's length through
            // StringTool.GetSubString.
            return StringTool.GetSubString(result, 0, format.Length);
        }

        #endregion
    }
    /// <summary>
    /// 敬称プロパティ保持用。
    /// </summary>
    internal class KeisyoManager
    {
        /// <summary>敬称文字列</summary>
        public string SenpoKeiyo { get; set; }

        /// <summary>帳票IDで固定の品目名の名前管理</summary>

        public ItemNames Names { get; private set; }


        /// <summary>
        /// Names holds the base item names that DrawKeisyo suffixes with _0 to _3. Values holds the
        /// texts it tries in turn.
        /// </summary>
        public ItemValues Values { get; private set; }

        /// <summary>コンストラクタ</summary>
        public KeisyoManager()
        {
            // Both holders are created here so callers only fill in strings. Each string stays
            // null until it is set.
            this.Names = new ItemNames();
            this.Values = new ItemValues();
        }

        /// <summary>
        /// 帳票IDで固定の品目名を保持するためのクラス
        /// </summary>
        internal class ItemNames
        {
            /// <summary>敬称Name</summary>
            public string Keisyo { get; set; }
            /// <summary>伝票先名Name</summary>
            public string Senpo { get; set; }
            /// <summary>取引先名２Name</summary>
            public string Name2 { get; set; }
            /// <summary>取引先名１下部Name</summary>
            public string Name1Bottom { get; set; }
            /// <summary>取引先名１名Name</summary>
            public string Name1 { get; set; }
        }

        /// <summary>帳票IDで固定の品目値の名前管理</summary>
        internal class ItemValues
        {
            /// <summary>伝票先名Value</summary>
            public string Senpo { get; set; }
            /// <summary>取引先名２Value</summary>
            public string Name2 { get; set; }
            /// <summary>取引先名１Value</summary>
            public string Name1 { get; set; }
        }
    }
}
