/*
 * Loads the format rows of one layout and the images they reference, then lets derived factories
 * build output layouts and documents from them. The four-argument constructor queries format rows
 * by layout number for the module type. Only if that query returns rows does it fetch images and
 * apply system info to those rows. A failed lookup shows a business error dialog and leaves the
 * collection null, which CheckPrintEnabled later turns into a "cannot print" message. Test
 * printing fills an engine with one placeholder page whose record count comes from the
 * page-setting row, then registers the loaded images.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.ClTools;
using TORMETO.OutputTools;
using TORMETO.UITools;

namespace TORMETO.Kon.Client.Format.Output
{
    /// <summary>
    /// 出力デザインレイアウトを物理型で作ります。
    /// </summary>
    public abstract class DesignLayoutFactoryBase
    {
        /// <summary>
        /// Used both to query the format rows and when system info is applied to them; derived
        /// classes fix its value.
        /// </summary>
        protected abstract FormatType ModuleType { get; }

        public BESysInfo SysInfo { get; set; }

        public IWin32Window Owner { get; set; }

        public string CallerId { get; set; }

        /// <summary>
        /// Narrowed to short when the format-row query is built, so only values in the short range
        /// select the intended layout.
        /// </summary>
        internal int LayoutNo { get; set; }

        /// <summary>
        /// Null when the format-row lookup returned an error; in that case images are never loaded
        /// and CheckPrintEnabled refuses to print.
        /// </summary>
        public List<BERAY> BERAYCollection { get; set; }

        /// <summary>
        /// Empty when no object row references an image, null when the image lookup failed;
        /// SetImages skips a null list.
        /// </summary>
        internal List<BEIMAGE> BEIMAGECollection { get; set; }

        #region コンストラクタ
        protected DesignLayoutFactoryBase() { }

        /// <summary>
        /// The order matters: CallerId and LayoutNo must be set before GetFormatEntities reads
        /// them, and GetImages reads BERAYCollection. ModuleType is read here before any derived
        /// constructor body runs, so its value must not depend on state that a derived constructor
        /// sets.
        /// </summary>
        protected DesignLayoutFactoryBase(string callerId, int layoutNo, BESysInfo sysInfo, IWin32Window owner)
        {
            SysInfo = sysInfo;
            Owner = owner;
            CallerId = callerId;
            LayoutNo = layoutNo;
            BERAYCollection = GetFormatEntities();
            if (BERAYCollection != null)
            {
                BEIMAGECollection = GetImages();
                DataController.ReflectSysInfo(BERAYCollection, SysInfo, ModuleType);
            }
        }
        #endregion

        public abstract OutputDesignLayout CreateOutputDesignLayout(bool colorMode);

        public abstract OutputDocument CreateOutputDocument();

        public abstract OutputDesignLayout CreateTestOutputDesignLayout(bool colorMode);

        public abstract OutputDocument CreateTestOutputDocument();

        #region テスト印刷関係
        public virtual void SetTestPrintEntity(OutputEngine engine)
        {
            // The page-setting row, if any, supplies the number of detail records per test page
            // through GetDetailCount.
            var detailRay = BERAYCollection.FirstOrDefault(beRay => beRay.ray_flid == (int)FWLayoutBase.FlidDataType.PageSetting);

            var prints = new List<PrintEntity>();

            var print = new PrintEntity();
            print.Global = new TestPrintEntityGlobal();
            print.Records.Add(new TestPrintentityDetail());

            // One record is already added, so the loop starts at 1: a count of 3 adds two more
            // records, for 3 in total. Without a page-setting row, or with a count of 1 or less,
            // the page keeps its single record.
            int detailCnt = detailRay != null ? GetDetailCount(detailRay) : 1;
            for (int i = 1; i < detailCnt; i++)
            {
                print.Records.Add(new TestPrintentityDetail());
            }
            prints.Add(print);

            // The one-element list becomes the document's global data, and the records of its only
            // page become the document records.
            engine.Document.Global = prints;
            engine.Document.AddRecords(prints[0].Records);

            SetImages(engine);
        }

        #region プリントメッセージ

        /// <summary>
        /// プリント可能な設定か判定設定がプリント不能な場合は、プリント不可の旨のメッセージダイアログを表示します。
        /// </summary>
        /// <param name="isTestPrint"></param>
        /// <param name="captionText"></param>
        /// <returns></returns>
        public bool CheckPrintEnabled(bool isTestPrint, string captionText)
        {
            // Two cases refuse printing: no format rows at all, which includes a failed lookup, or
            // a normal print with no item-setting row. Test prints skip the second check.
            bool returnValue = true;

            //印刷帳票設定を取得できていない。
            if (BERAYCollection == null || BERAYCollection.Count == 0)
            {
                returnValue = false;
            }
            //通常プリント なのに、プリントセクションが存在しない
            else if (!isTestPrint && !BERAYCollection.Any(ray => ray.ray_flid == (int)FWLayoutBase.FlidDataType.ItemSetting))
            {
                returnValue = false;
            }

            //プリントメッセージ表示
            if (returnValue == false)
            {
                // Both failure cases show the same message, using the given caption.
                TormetoMessageBox.ShowExclamation(Owner, "指定伝票用紙の設定が正しく行われていないので、" + Environment.NewLine + "この帳票はプリントできません。", captionText);
            }

            return returnValue;
        }
        #endregion

        private List<BERAY> GetFormatEntities()
        {
            var condition = new BERAYCondition();
            condition.ray_rayno = (short)LayoutNo;
            condition.ray_raynoOperator = WhereQueryOperator.Equal;
            BusinessEntityResult<List<BERAY>> result = DataController.FindFreeFormatEntities(ModuleType, condition, CallerId);

            // The error dialog is shown here, so callers only see the null return.
            if (result.Status == BusinessStatus.Error)
            {
                ShowBusinessError(result);
                return null;
            }

            return result.Target;
        }

        /// <summary>
        /// 画像を取得
        /// </summary>
        private List<BEIMAGE> GetImages()
        {
            // The image ID list is built from ray_intg14 of every object row, and duplicates are
            // skipped, so two rows that reference the same image yield one ID.
            var condition = new BEIMAGECondition();

            //Beray情報から使用する画像のIDを詰め込む
            BERAYCollection.Where(beRay => beRay.ray_flid == (int)FWLayoutBase.FlidDataType.Object).ToList().
                                ForEach(ray => 
                                {
                                    if (!condition.image_idCollection.Contains((int)ray.ray_intg14))
                                        condition.image_idCollection.Add((int)ray.ray_intg14);
                                });
            //データが入っているか

            if (condition.image_idCollection.Count > 0)
            {
                // ArrayInclude matches any ID in the list. With no IDs the query is skipped and an
                // empty list is returned rather than null.
                condition.image_idOperator = WhereQueryOperator.ArrayInclude;
            }
            else
            {
                return new List<BEIMAGE>();
            }

            BusinessEntityResult<List<BEIMAGE>> result = DataController.FindImage(CallerId, condition);

            if (result.Status == BusinessStatus.Error)
            {
                ShowBusinessError(result);
                return null;
            }
            return result.Target;
        }

        /// <summary>
        /// 取得した画像をEngineへ渡す
        /// </summary>
        /// <param name="engine"></param>
        protected void SetImages(OutputEngine engine)
        {
            if (BEIMAGECollection != null)
            {
                // Each image's bytes go through ImageConverter. An image that fails to convert is
                // swallowed by the empty catch, so the remaining images are still registered. Each
                // image is keyed by its ID as text and also carries the ID as ImageValue.
                var ic = new System.Drawing.ImageConverter();
                BEIMAGECollection.ForEach(beImage =>
                {
                    try
                    {
                        //イメージの読み込み
                        var newImage = (System.Drawing.Image)ic.ConvertFrom(beImage.image_data);
                        if (newImage != null)
                        {
                            var imageType = new ImageType(beImage.image_id.ToString());
                            imageType.ImageValue = beImage.image_id;
                            imageType.Image = newImage;
                            engine.ImageTypes.Add(imageType);
                        }

                    }
                    catch { }
                });
            }
        }

        #endregion

        #region レコード行目の行数を調整できる処理
        /// <summary>
        /// By default the count is ray_intg6 of the page-setting row; derived factories can
        /// override this to change the number of test detail rows.
        /// </summary>
        internal virtual int GetDetailCount(BERAY paperRay)
        {
            return paperRay.ray_intg6;
        }
        #endregion   

        /// <summary>
        /// The base returns null; only overrides produce a document.
        /// </summary>
        public virtual OutputDocument GetOutputDocument(BESysInfo sysInfo, List<BERAY> beRayCollection)
        {
            return null;
        }

        #region Private Method
        /// <summary>
        /// When the owner is a Form, its title is used as the dialog caption; otherwise the dialog
        /// is shown without a caption argument.
        /// </summary>
        private void ShowBusinessError(BusinessResult result)
        {
            var ownerForm = Owner as Form;
            if (ownerForm != null)
            {
                TormetoBusinessErrorBox.Show(Owner, result, ownerForm.Text);
            }
            else
            {
                TormetoBusinessErrorBox.Show(Owner, result);
            }
        }
        #endregion
    }
}
