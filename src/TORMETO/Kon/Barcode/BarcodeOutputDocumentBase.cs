/*
 * Base for documents that print barcode labels. OnBeginItem finds each item's entity: either the
 * record itself or, for a BarcodeOutputRecord, the entry keyed by the item's column name. For the
 * item named BarcodeKeyName it first builds the barcode through KonBarcodeProcess, using
 * GetBarcodeType and data prepared with check digits, padding or bracketed prefixes. It then calls
 * SetDisplayValue for every item that has an entity. Barcode errors become entries in Problems
 * through OnBarcodeException instead of stopping output. BarcodeCondition must be set before
 * output, since the base type selection and the ITF, NW7 and Code 128 paths read it without a null
 * check.
 */
using System;
using TORMETO.Kon.BusinessEntity;
using TORMETO.OutputTools;
using tormeto.barcode;
using TORMETO.Kon.ClTools;
using TORMETO.Kon.Client.Format.C1B00;
using TORMETO.Kon.Client.Format.Output;
using TORMETO.BaseFramework;
using TORMETO.Kon.Common;

namespace TORMETO.Kon.Barcode
{
    /// <summary>
    /// バーコードラベル出力ドキュメントベース
    /// </summary>
    /// <typeparam name="TEntity"></typeparam>
    public abstract class BarcodeOutputDocumentBase<TEntity> : OutputDocumentBase<TEntity>
        where TEntity : BEC2B00Output
    {
        protected BarcodeOutputDocumentBase(BESysInfo sysInfo)
            : base(sysInfo)
        {
        }

        /// <summary>
        /// ラベルの出力条件
        /// </summary>
        public BarcodeCondition BarcodeCondition { get; set; }

        /// <summary>
        /// バーの高さ（mm）。0 以下は指定なし（項目の高さ）
        /// </summary>
        public decimal HeightMillimeter { get; set; }

        /// <summary>
        /// バーコードを出力する項目の名前
        /// </summary>
        protected abstract string BarcodeKeyName { get; }

        /// <summary>
        /// 項目に表示する値を設定します（バーコード以外も含め、エンティティのある全項目について呼ばれます）
        /// </summary>
        /// <param name="entity">1ラベル分の出力値</param>
        /// <param name="context">帳票コンテキスト</param>
        protected virtual void SetDisplayValue(TEntity entity, DocumentContext context)
        {
        }

        /// <summary>
        /// 項目のエンティティを取得します。レコードがラベルの並び（BarcodeOutputRecord）の場合は項目の列のラベル
        /// </summary>
        private TEntity GetEntity(DocumentContext context)
        {
            var block = context.Record as BarcodeOutputRecord<TEntity>;
            if (block != null)
            {
                TEntity columnEntity;
                // A null column name is looked up as the empty string. A column with no label in
                // the block yields null, which OnBeginItem uses to cancel the item.
                return block.TryGetValue(context.Item.ColumnName ?? string.Empty, out columnEntity) ? columnEntity : null;
            }
            // A record that is neither a label block nor a TEntity also yields null, and the item
            // is then left untouched.
            return context.Record as TEntity;
        }

        /// <summary>
        /// バーコードの文字の印字設定を取得します（レイアウトのバーコード設定の「コードの印字」、大きさはデザイン画面と同じ）
        /// </summary>
        protected BarcodeSettingHelper GetBarcodeSettingHelper()
        {
            // Text under the bars is enabled only when the condition, its FFLayout and the
            // layout's BarCodeSetting all exist and TextWrite is set; any missing link means no
            // text.
            bool textWrite = this.BarcodeCondition != null && this.BarcodeCondition.FFLayout != null &&
                             this.BarcodeCondition.FFLayout.BarCodeSetting != null && this.BarcodeCondition.FFLayout.BarCodeSetting.TextWrite;
            // The font size is taken from a fresh DrawCondition's default font, not from the
            // layout. Position and ItemSetting are not assigned here, so OnBeginBarcode sees their
            // defaults.
            return new BarcodeSettingHelper
            {
                FontSize = new BarcodeDrawer.DrawCondition().TextFont.Size,
                DisplayChars = textWrite ? ConstBarcodeDisplayChars.BarcodeDisplay : ConstBarcodeDisplayChars.NoDisplay,
            };
        }

        /// <summary>
        /// JAN のバーコードにするデータ（チェックデジットを付加したもの）を取得します
        /// </summary>
        /// <param name="setting">文字の印字設定</param>
        /// <param name="text">チェックデジットを含まないコード（7桁または12桁）</param>
        protected string GetBarcodeData(BarcodeSettingHelper setting, string text)
        {
            // The result is the input followed by its Modulus10W3 check digit, so a 12-digit code
            // becomes the 13 characters of JAN-13 data and a 7-digit code becomes the 8 of JAN-8.
            return text + new CheckDigit().Modulus10W3(text);
        }

        /// <summary>
        /// ITF のバーコードにするデータを取得します。チェックデジットを付加し、奇数桁の場合は先頭に 0 を付けます
        /// </summary>
        /// <param name="code">コード</param>
        /// <param name="addCheckDigit">チェックデジットを付加する</param>
        protected string GetItfWithCD(string code, bool addCheckDigit)
        {
            string data = addCheckDigit ? code + new CheckDigit().Modulus10W3(code) : code;
            // ITF encodes digits in pairs, so an odd total gets a leading 0: "12345" without a
            // check digit becomes "012345", while "12345" plus one check digit is already 6 long
            // and is left alone.
            return (data.Length % 2 == 1) ? "0" + data : data;
        }


        protected override void OnBeginItem(DocumentContext context)
        {
            // The barcode is built before SetDisplayValue below runs for the same item, so
            // display-value handlers see the item after the barcode output call.
            if (context.Item.Name.Equals(this.BarcodeKeyName))
            {
                var entity = GetEntity(context);
                if (entity != null)
                {
                    OnBeginBarcode(context, context.Item, entity);
                }
            }

            var itemEntity = GetEntity(context);
            // Without an entity, only items on a BarcodeOutputRecord are canceled; items of any
            // other record kind keep their layout output.
            if (itemEntity != null)
            {
                SetDisplayValue(itemEntity, context);
            }
            else if (context.Record is BarcodeOutputRecord<TEntity>)
            {
                // ラベルのない位置（開始位置より前、最後の段の残り）には何も出力しない
                context.Item.Cancel = true;
            }
        }

        /// <summary>
        /// JAN is split by code length. Any OutputBarcodeType outside the four listed values
        /// throws, and because OnBeginBarcode calls this before its try block, that exception is
        /// not turned into a problem entry.
        /// </summary>
        protected virtual BarcodeType GetBarcodeType(TEntity entity)
        {
            //旧メソッド
            switch (this.BarcodeCondition.OutputBarcodeType)
            {
                case OutputBarcodeType.CODE39:
                    return BarcodeType.Code39;

                case OutputBarcodeType.ITF:
                    return BarcodeType.ITF;

                case OutputBarcodeType.JAN:
                    return ToBarcodeType(entity.TargetCode);

                case OutputBarcodeType.NW7:
                    return BarcodeType.NW7;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// JAN の種類はコードの長さで決まる（8桁以下は JAN-8、それ以外は JAN-13）
        /// </summary>
        private BarcodeType ToBarcodeType(string targetCode)
        {
            // Example: "12345678" (8 characters) gives JAN8, a 12- or 13-character code gives
            // JAN13, and a null code also gives JAN13.
            return (targetCode != null && targetCode.Length <= 8) ? BarcodeType.JAN8 : BarcodeType.JAN13;
        }

        protected override void OnEndItem(DocumentContext context)
        {
            if (context.Item.Name.Equals(this.BarcodeKeyName))
            {
                OnEndBarcode(context, context.Item);
            }
            // base.OnEndItem runs for every item, after the barcode hook.
            base.OnEndItem(context);
        }


        private void OnBeginBarcode(DocumentContext context, OutputItem item, TEntity entity)
        {
            // 印刷機種の切り替え
            // 何らかの形で注入されて、注入先で切り替えてあげないと，印刷機種に関わらず同じバーコードになる
            pcabarcode.KonBarcodeProcess proccess = new pcabarcode.KonBarcodeProcess();
            // A new process object is made for each barcode item, so settings such as bar height
            // do not carry over between labels.
            proccess.SetContext(context);

            // A height of 0 or less skips the call, leaving the bar height the process uses by
            // default.
            if (this.HeightMillimeter > 0)
            {
                // 高さの指定があった場合は、その数字にする、なかったの数字にしない、、具体的にいうと０が帰ってくるが、その場合は数字を出力しない
                proccess.SetRelativeBarHeight((float)this.HeightMillimeter);
            }

            var barcodeType = this.GetBarcodeType(entity);


            try
            {
                BarcodeSettingHelper barcodeSetting = GetBarcodeSettingHelper();

                iBARCODE iBarcode = null;

                string barcodeText;
                switch (barcodeType)
                {
                    case BarcodeType.JAN8:
                        // JAN-8 drops the first character and needs exactly 7 left, so only an
                        // 8-character code produces a barcode (7 digits plus the check digit).
                        // Other lengths leave iBarcode null and nothing is drawn. An empty code
                        // makes Substring throw, which the catch-all reports.
                        barcodeText = entity.TargetCode.Substring(1);
                        if(barcodeSetting != null && barcodeText.Length == 7)
                        {
                            var barcodeData = GetBarcodeData(barcodeSetting, barcodeText);
                            iBarcode = proccess.GetBarcode(KonBarcodeType.JAN8, barcodeData, false);
                        }
                        break;

                    case BarcodeType.JAN13:
                        // JAN-13 takes the code as is and needs exactly 12 characters, so a
                        // 13-character code that already holds its check digit produces no
                        // barcode.
                        barcodeText = entity.TargetCode;
                        if(barcodeSetting != null && barcodeText.Length == 12)
                        {
                            var barcodeData = GetBarcodeData(barcodeSetting, barcodeText);
                            iBarcode = proccess.GetBarcode(KonBarcodeType.JAN13, barcodeData, false);
                        }
                        break;

                    // Each prefix test is a separate if, so a later match overwrites an earlier
                    // one. A code that matches no test leaves iBarcode null, and a code shorter
                    // than three characters makes Substring throw into the catch-all.
                    case BarcodeType.GS1128:
                        //プログラム上、データを定数化させないと不具合が発生した為、
                        //ここで処理を行う
                        var prefix = new[] { "1", "27", "37", "310", "320", "330" ,"400"};
                        if ((entity.TargetCode.Substring(0, 3) == prefix[0]||
                              entity.TargetCode.Substring(0, 3) == prefix[6]) &&
                            entity.TargetCode.Length == 17)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix[0], entity.TargetCode.Substring(3) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        // Example: a 16-character code starting with "27" becomes "[27]" followed
                        // by its remaining 14 characters.
                        if (entity.TargetCode.Substring(0, 2) == prefix[1] && entity.TargetCode.Length == 16)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix[1], entity.TargetCode.Substring(2) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        if (entity.TargetCode.Substring(0, 2) == prefix[2] && entity.TargetCode.Length == 17)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix[2], entity.TargetCode.Substring(2) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        if (entity.TargetCode.Substring(0, 3) == prefix[3] && entity.TargetCode.Length == 20)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix[3], entity.TargetCode.Substring(3) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        if (entity.TargetCode.Substring(0, 3) == prefix[4] && entity.TargetCode.Length == 15)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix[4], entity.TargetCode.Substring(3) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        if (entity.TargetCode.Substring(0, 3) == prefix[5] && entity.TargetCode.Length == 11)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix[5], entity.TargetCode.Substring(3) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        break;

                    case BarcodeType.ITF:
                        // The check-digit flag is both applied here, where GetItfWithCD appends
                        // and pads, and passed on to GetBarcode.
                        var itfWithCD = GetItfWithCD(entity.TargetCode, this.BarcodeCondition.AddCheckDigit);
                        iBarcode = proccess.GetBarcode(KonBarcodeType.ITF, itfWithCD, this.BarcodeCondition.AddCheckDigit);
                        break;

                    case BarcodeType.NEC2of5:
                        iBarcode = proccess.GetBarcode(KonBarcodeType.NEC2_OF_5, entity.TargetCode, false);
                        break;

                    case BarcodeType.Matrix2of5:
                        iBarcode = proccess.GetBarcode(KonBarcodeType.MATRIX2_OF_5, entity.TargetCode, false);
                        break;

                    case BarcodeType.NW7:
                        // With AddCheckDigit, the Modulus 16 character from BarcodeTool is
                        // appended to the code before it is handed over.
                        var nw7WithCD = this.BarcodeCondition.AddCheckDigit
                            ? entity.TargetCode + BarcodeTool.GetModulas16(entity.TargetCode)
                            : entity.TargetCode;
                        iBarcode = proccess.GetBarcode(KonBarcodeType.NW7, nw7WithCD, this.BarcodeCondition.AddCheckDigit);
                        break;

                    case BarcodeType.Code39:
                        iBarcode = proccess.GetBarcode(KonBarcodeType.CODE39, entity.TargetCode, false);
                        break;

                    case BarcodeType.Code128:
                        iBarcode = proccess.GetBarcode(KonBarcodeType.CODE128, entity.TargetCode, false);
                        // Code 128 results are cast to CodeXBarcode so the code set can be taken
                        // from the condition; a null result skips the cast.
                        if (iBarcode != null)
                        {
                            ((CodeXBarcode)iBarcode).CodeType = (int)this.BarcodeCondition.CodeType;
                        }
                        break;
                    case BarcodeType.YubinCustomer:
                        iBarcode = proccess.GetBarcode(KonBarcodeType.YUBIN, entity.TargetCode, false);
                        break;
                    case BarcodeType.QRCode:
                        iBarcode = proccess.GetBarcode(KonBarcodeType.QR_CODE, entity.TargetCode, false);
                        break;
                    case BarcodeType.EAN128:
                        // These codes are sent as GS1-128 data: "91" needs 18 characters, "93"
                        // needs 11 and "94" needs 22. A match becomes the bracketed prefix plus
                        // the rest; for example, an "91" code becomes "[91]" followed by 16
                        // characters.
                        var prefix2 = new[] { "91", "93" ,"94"};
                        if ((entity.TargetCode.Substring(0, 2) == prefix2[0]) && entity.TargetCode.Length == 18)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix2[0], entity.TargetCode.Substring(2) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        if (entity.TargetCode.Substring(0, 2) == prefix2[1] && entity.TargetCode.Length == 11)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix2[1], entity.TargetCode.Substring(2) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        if (entity.TargetCode.Substring(0, 2) == prefix2[2] && entity.TargetCode.Length == 22)
                        {
                            string ean128WithCD = string.Format(@"[{0}]{1}", new[] { prefix2[2], entity.TargetCode.Substring(2) });
                            iBarcode = proccess.GetBarcode(KonBarcodeType.GS1128, ean128WithCD, false);
                        }
                        break;
                }

                // A null barcode outputs nothing and raises no problem. This happens when a length
                // or prefix check fails, or when the type has no case.
                if(iBarcode != null)
                {
                    // 文字サイズが０の場合は印字を行わない
                    context.Item.Visibled = barcodeSetting.FontSize != 0 && barcodeSetting.DisplayChars != ConstBarcodeDisplayChars.NoDisplay;

                    // 出力直前に文字を追加する必要があるかどうかの判定
                    // 文字が見えない場合は出力を行わない(場合）
                    if (barcodeSetting.DisplayChars == ConstBarcodeDisplayChars.BarcodeDisplay && context.Item.Visibled)
                    {
                        // For the left positions, ItemSetting replaces the barcode text; for every
                        // other position it is appended to the existing text. In both cases the
                        // text is drawn outside the bars, and an empty ItemSetting changes
                        // nothing.
                        if (barcodeSetting.Position == ConstBarcodePosition.LeftTop || barcodeSetting.Position == ConstBarcodePosition.LeftBottom || barcodeSetting.Position == ConstBarcodePosition.LeftCenter)
                        {
                            string barString = barcodeSetting.ItemSetting;
                            if (!string.IsNullOrEmpty(barString))
                            {
                                iBarcode.TextString = barString;
                                iBarcode.TextInner = false;
                            }
                        }
                        else
                        {
                            string barString = barcodeSetting.ItemSetting;
                            if (!string.IsNullOrEmpty(barString))
                            {
                                iBarcode.TextString += barString;
                                iBarcode.TextInner = false;
                            }
                        }
                    }
                    // OnOutput takes the current item cast to BarcodeItem, so the barcode item in
                    // the layout must be that type or the cast throws into the catch-all.
                    proccess.OnOutput((BarcodeItem)context.Item, iBarcode);
                }
                    
                    

            }
            catch (BarcodeException e)
            {
                OnBarcodeException(context, e);
            }
            catch 
            {
                // Any other exception is replaced by a generic BarcodeException, so its original
                // message and type are not kept in the problem entry.
                var e = new BarcodeException("バーコードの作成でエラーが発生しました");
                OnBarcodeException(context, e);
            }
        }

        private void OnEndBarcode(DocumentContext context, OutputItem item)
        {
        }
        /// <summary>
        /// バーコードの生成に失敗した時の処理
        /// バーコード項目が画面上でミスレイアウト表示された場合など
        /// </summary>
        /// <param name="context"></param>
        /// <param name="e"></param>
        protected virtual void OnBarcodeException(DocumentContext context, BarcodeException e)
        {
            // The problem text combines the item name and the exception message. The entry is only
            // recorded in Problems, and the rest of the document still prints.
            var e1 = new PrintOutProblemException(
                 string.Format("{0}(バーコードに表示できない文字、または長すぎる文字が含まれているため、バーコードを出力できません。)：{1}", context.Item.Name, e.Message));

            this.Problems.Add(e1);
        }
    }
}
