namespace TORMETO.Kon.Client.Format
{
    partial class FormatFormBase
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuStripMain = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.FileItemSelectForm = new System.Windows.Forms.ToolStripMenuItem();
            this.FileItemEditForm = new System.Windows.Forms.ToolStripMenuItem();
            this.FileItemCloseForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.FileItemRegistForm = new System.Windows.Forms.ToolStripMenuItem();
            this.FileItemDeleteForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.FileItemCopyForm = new System.Windows.Forms.ToolStripMenuItem();
            this.FileItemInportForm = new System.Windows.Forms.ToolStripMenuItem();
            this.FileItemExportForm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.FileItemTestPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.FileItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemTop = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemMiddle = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemFixText = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemLine = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemSlash = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemBox = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.EditItemCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.EditItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.EditItemReset = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.EditItemScale = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMultiPage = new System.Windows.Forms.ToolStripMenuItem();
            this.MultiPageItemFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.MultiPageItemSecond = new System.Windows.Forms.ToolStripMenuItem();
            this.MultiPageItemThird = new System.Windows.Forms.ToolStripMenuItem();
            this.MultiPageItemFourth = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewItemMenuActive = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpItemContents = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpItemKeyword = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMain = new System.Windows.Forms.ToolStrip();
            this.ToolItemClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonLine = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonSlash = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonBox = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonPageSetting = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonRule = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonCondition = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.SplitButtonColor = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripButtonPage1 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPage2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPage3 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonPage4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolItemHelp = new System.Windows.Forms.ToolStripButton();
            this.PanelBase = new System.Windows.Forms.Panel();
            this.PictureBoxBlank = new System.Windows.Forms.PictureBox();
            this.PictureBox_tate = new System.Windows.Forms.PictureBox();
            this.PictureBox_yoko = new System.Windows.Forms.PictureBox();
            this.PictureBoxPaper = new System.Windows.Forms.PictureBox();
            this.PanelPaperSizeBase = new System.Windows.Forms.Panel();
            this.HScrollBarPaper = new System.Windows.Forms.HScrollBar();
            this.VScrollBarPaper = new System.Windows.Forms.VScrollBar();
            this.StatusStripMain = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.FunctionBarMain = new TORMETO.Controls.TormetoFunctionBar();
            this.FunctionCommandRegisterForm = new TORMETO.Controls.TormetoFunctionCommand();
            this.FunctionCommandHelp = new TORMETO.Controls.TormetoFunctionCommand();
            this.FunctionCommandPageSetting = new TORMETO.Controls.TormetoFunctionCommand();
            this.FunctionCommandMovePrevious = new TORMETO.Controls.TormetoFunctionCommand();
            this.FunctionCommandMoveNext = new TORMETO.Controls.TormetoFunctionCommand();
            this.FunctionCommandItemSetting = new TORMETO.Controls.TormetoFunctionCommand();
            this.FunctionCommandActiveMenu = new TORMETO.Controls.TormetoFunctionCommand();
            this.CommandManagerBase = new TORMETO.Controls.TormetoCommandManager(this.components);
            this.CommandSelectForm = new TORMETO.Controls.TormetoCommandItem();
            this.CommandFormCondition = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCloseForm = new TORMETO.Controls.TormetoCommandItem();
            this.CommandRegisterForm = new TORMETO.Controls.TormetoCommandItem();
            this.CommandDeleteForm = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCopyForm = new TORMETO.Controls.TormetoCommandItem();
            this.CommandImport = new TORMETO.Controls.TormetoCommandItem();
            this.CommandExport = new TORMETO.Controls.TormetoCommandItem();
            this.CommandTestPrint = new TORMETO.Controls.TormetoCommandItem();
            this.CommandClose = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateTop = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateMiddle = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateBottom = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateFixText = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateLine = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateShape = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateBox = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCreateImage = new TORMETO.Controls.TormetoCommandItem();
            this.CommandItemCondition = new TORMETO.Controls.TormetoCommandItem();
            this.CommandDeleteItem = new TORMETO.Controls.TormetoCommandItem();
            this.CommandCopyItem = new TORMETO.Controls.TormetoCommandItem();
            this.CommandUnDoAll = new TORMETO.Controls.TormetoCommandItem();
            this.CommandDrawScale = new TORMETO.Controls.TormetoCommandItem();
            this.CommandPageFirst = new TORMETO.Controls.TormetoCommandItem();
            this.CommandPageSecond = new TORMETO.Controls.TormetoCommandItem();
            this.CommandPageThird = new TORMETO.Controls.TormetoCommandItem();
            this.CommandPageFourth = new TORMETO.Controls.TormetoCommandItem();
            this.CommandActiveMenu = new TORMETO.Controls.TormetoCommandItem();
            this.CommandHelpContents = new TORMETO.Controls.TormetoCommandItem();
            this.CommandHelpSearch = new TORMETO.Controls.TormetoCommandItem();
            this.CommandHelpKeyword = new TORMETO.Controls.TormetoCommandItem();
            this.CommandColor = new TORMETO.Controls.TormetoCommandItem();
            this.CommandMovePrevious = new TORMETO.Controls.TormetoCommandItem();
            this.CommandMoveNext = new TORMETO.Controls.TormetoCommandItem();
            this.FlowLayoutBase = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.FlowLayoutEditPoint = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.LabelX1 = new TORMETO.Controls.TormetoLabel();
            this.LabelX2 = new TORMETO.Controls.TormetoLabel();
            this.LabelY1 = new TORMETO.Controls.TormetoLabel();
            this.LabelY2 = new TORMETO.Controls.TormetoLabel();
            this.LabelY = new TORMETO.Controls.TormetoLabel();
            this.LabelX = new TORMETO.Controls.TormetoLabel();
            this.LabelCursorPointTitle = new TORMETO.Controls.TormetoLabel();
            this.MenuStripMain.SuspendLayout();
            this.ToolStripMain.SuspendLayout();
            this.PanelBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_tate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_yoko)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPaper)).BeginInit();
            this.StatusStripMain.SuspendLayout();
            this.FlowLayoutBase.SuspendLayout();
            this.FlowLayoutEditPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuStripMain
            // 
            this.MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemEdit,
            this.MenuItemMultiPage,
            this.MenuItemView,
            this.ヘルプToolStripMenuItem});
            this.MenuStripMain.Location = new System.Drawing.Point(0, 0);
            this.MenuStripMain.Name = "MenuStripMain";
            this.MenuStripMain.Size = new System.Drawing.Size(832, 26);
            this.MenuStripMain.TabIndex = 2;
            this.MenuStripMain.Text = "menuStrip1";
            // 
            // MenuItemFile
            // 
            this.CommandManagerBase.SetCommandItem(this.MenuItemFile, null);
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileItemSelectForm,
            this.FileItemEditForm,
            this.FileItemCloseForm,
            this.toolStripSeparator4,
            this.FileItemRegistForm,
            this.FileItemDeleteForm,
            this.toolStripSeparator5,
            this.FileItemCopyForm,
            this.FileItemInportForm,
            this.FileItemExportForm,
            this.toolStripSeparator6,
            this.FileItemTestPrint,
            this.toolStripSeparator7,
            this.FileItemClose});
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(85, 22);
            this.MenuItemFile.Text = "ファイル(&F)";
            // 
            // FileItemSelectForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemSelectForm, this.CommandSelectForm);
            this.FileItemSelectForm.Name = "FileItemSelectForm";
            this.FileItemSelectForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemSelectForm.Text = "フォームの選択(&O)...";
            // 
            // FileItemEditForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemEditForm, this.CommandFormCondition);
            this.FileItemEditForm.Name = "FileItemEditForm";
            this.FileItemEditForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemEditForm.Text = "フォームの設定(&F)...";
            // 
            // FileItemCloseForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemCloseForm, this.CommandCloseForm);
            this.FileItemCloseForm.Name = "FileItemCloseForm";
            this.FileItemCloseForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemCloseForm.Text = "フォームを閉じる(&C)";
            // 
            // toolStripSeparator4
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator4, null);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(234, 6);
            // 
            // FileItemRegistForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemRegistForm, this.CommandRegisterForm);
            this.FileItemRegistForm.Name = "FileItemRegistForm";
            this.FileItemRegistForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemRegistForm.Text = "フォームの登録(&S)";
            // 
            // FileItemDeleteForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemDeleteForm, this.CommandDeleteForm);
            this.FileItemDeleteForm.Name = "FileItemDeleteForm";
            this.FileItemDeleteForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemDeleteForm.Text = "フォームの削除(&D)...";
            // 
            // toolStripSeparator5
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator5, null);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(234, 6);
            // 
            // FileItemCopyForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemCopyForm, this.CommandCopyForm);
            this.FileItemCopyForm.Name = "FileItemCopyForm";
            this.FileItemCopyForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemCopyForm.Text = "フォームの複写(&R)...";
            // 
            // FileItemInportForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemInportForm, this.CommandImport);
            this.FileItemInportForm.Name = "FileItemInportForm";
            this.FileItemInportForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemInportForm.Text = "フォームのインポート(&I)...";
            // 
            // FileItemExportForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemExportForm, this.CommandExport);
            this.FileItemExportForm.Name = "FileItemExportForm";
            this.FileItemExportForm.Size = new System.Drawing.Size(237, 22);
            this.FileItemExportForm.Text = "フォームのエクスポート(&E)...";
            // 
            // toolStripSeparator6
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator6, null);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(234, 6);
            // 
            // FileItemTestPrint
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemTestPrint, this.CommandTestPrint);
            this.FileItemTestPrint.Name = "FileItemTestPrint";
            this.FileItemTestPrint.Size = new System.Drawing.Size(237, 22);
            this.FileItemTestPrint.Text = "テストプリント(&P)...";
            // 
            // toolStripSeparator7
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator7, null);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(234, 6);
            // 
            // FileItemClose
            // 
            this.CommandManagerBase.SetCommandItem(this.FileItemClose, this.CommandClose);
            this.FileItemClose.Name = "FileItemClose";
            this.FileItemClose.Size = new System.Drawing.Size(237, 22);
            this.FileItemClose.Text = "閉じる(&X)";
            // 
            // MenuItemEdit
            // 
            this.CommandManagerBase.SetCommandItem(this.MenuItemEdit, null);
            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditItemCreate,
            this.toolStripSeparator8,
            this.EditItemCondition,
            this.EditItemDelete,
            this.EditItemCopy,
            this.toolStripSeparator9,
            this.EditItemReset,
            this.toolStripSeparator10,
            this.EditItemScale});
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(61, 22);
            this.MenuItemEdit.Text = "編集(&E)";
            // 
            // EditItemCreate
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemCreate, null);
            this.EditItemCreate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditItemTop,
            this.EditItemMiddle,
            this.EditItemBottom,
            this.EditItemFixText,
            this.EditItemLine,
            this.EditItemSlash,
            this.EditItemBox,
            this.EditItemImage});
            this.EditItemCreate.Name = "EditItemCreate";
            this.EditItemCreate.Size = new System.Drawing.Size(214, 22);
            this.EditItemCreate.Text = "項目の配置(&K)";
            // 
            // EditItemTop
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemTop, this.CommandCreateTop);
            this.EditItemTop.Name = "EditItemTop";
            this.EditItemTop.Size = new System.Drawing.Size(167, 22);
            this.EditItemTop.Text = "ヘッダー部(&H)";
            // 
            // EditItemMiddle
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemMiddle, this.CommandCreateMiddle);
            this.EditItemMiddle.Name = "EditItemMiddle";
            this.EditItemMiddle.Size = new System.Drawing.Size(167, 22);
            this.EditItemMiddle.Text = "明細部(&M)";
            // 
            // EditItemBottom
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemBottom, this.CommandCreateBottom);
            this.EditItemBottom.Name = "EditItemBottom";
            this.EditItemBottom.Size = new System.Drawing.Size(167, 22);
            this.EditItemBottom.Text = "合計部(&T)";
            // 
            // EditItemFixText
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemFixText, this.CommandCreateFixText);
            this.EditItemFixText.Name = "EditItemFixText";
            this.EditItemFixText.Size = new System.Drawing.Size(167, 22);
            this.EditItemFixText.Text = "固定印字項目(&U)";
            // 
            // EditItemLine
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemLine, this.CommandCreateLine);
            this.EditItemLine.Name = "EditItemLine";
            this.EditItemLine.Size = new System.Drawing.Size(167, 22);
            this.EditItemLine.Text = "直線(&V)";
            // 
            // EditItemSlash
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemSlash, this.CommandCreateShape);
            this.EditItemSlash.Name = "EditItemSlash";
            this.EditItemSlash.Size = new System.Drawing.Size(167, 22);
            this.EditItemSlash.Text = "斜線(&W)";
            // 
            // EditItemBox
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemBox, this.CommandCreateBox);
            this.EditItemBox.Name = "EditItemBox";
            this.EditItemBox.Size = new System.Drawing.Size(167, 22);
            this.EditItemBox.Text = "箱(&Y)";
            // 
            // EditItemImage
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemImage, this.CommandCreateImage);
            this.EditItemImage.Name = "EditItemImage";
            this.EditItemImage.Size = new System.Drawing.Size(167, 22);
            this.EditItemImage.Text = "画像(&Z)";
            // 
            // toolStripSeparator8
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator8, null);
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(211, 6);
            // 
            // EditItemCondition
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemCondition, this.CommandItemCondition);
            this.EditItemCondition.Name = "EditItemCondition";
            this.EditItemCondition.Size = new System.Drawing.Size(214, 22);
            this.EditItemCondition.Text = "項目の設定(&S)...";
            // 
            // EditItemDelete
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemDelete, this.CommandDeleteItem);
            this.EditItemDelete.Name = "EditItemDelete";
            this.EditItemDelete.Size = new System.Drawing.Size(214, 22);
            this.EditItemDelete.Text = "項目の削除(&D)";
            // 
            // EditItemCopy
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemCopy, this.CommandCopyItem);
            this.EditItemCopy.Name = "EditItemCopy";
            this.EditItemCopy.Size = new System.Drawing.Size(214, 22);
            this.EditItemCopy.Text = "線・箱・画像の複写(&C)...";
            // 
            // toolStripSeparator9
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator9, null);
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(211, 6);
            // 
            // EditItemReset
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemReset, this.CommandUnDoAll);
            this.EditItemReset.Name = "EditItemReset";
            this.EditItemReset.Size = new System.Drawing.Size(214, 22);
            this.EditItemReset.Text = "すべて編集前に戻す(&A)";
            // 
            // toolStripSeparator10
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator10, null);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(211, 6);
            // 
            // EditItemScale
            // 
            this.CommandManagerBase.SetCommandItem(this.EditItemScale, this.CommandDrawScale);
            this.EditItemScale.Name = "EditItemScale";
            this.EditItemScale.Size = new System.Drawing.Size(214, 22);
            this.EditItemScale.Text = "目盛りの表示(&B)";
            // 
            // MenuItemMultiPage
            // 
            this.CommandManagerBase.SetCommandItem(this.MenuItemMultiPage, null);
            this.MenuItemMultiPage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MultiPageItemFirst,
            this.MultiPageItemSecond,
            this.MultiPageItemThird,
            this.MultiPageItemFourth});
            this.MenuItemMultiPage.Name = "MenuItemMultiPage";
            this.MenuItemMultiPage.Size = new System.Drawing.Size(74, 22);
            this.MenuItemMultiPage.Text = "多面式(&T)";
            // 
            // MultiPageItemFirst
            // 
            this.CommandManagerBase.SetCommandItem(this.MultiPageItemFirst, this.CommandPageFirst);
            this.MultiPageItemFirst.Name = "MultiPageItemFirst";
            this.MultiPageItemFirst.Size = new System.Drawing.Size(152, 22);
            this.MultiPageItemFirst.Text = "１面目(&1)";
            // 
            // MultiPageItemSecond
            // 
            this.CommandManagerBase.SetCommandItem(this.MultiPageItemSecond, this.CommandPageSecond);
            this.MultiPageItemSecond.Name = "MultiPageItemSecond";
            this.MultiPageItemSecond.Size = new System.Drawing.Size(152, 22);
            this.MultiPageItemSecond.Text = "２面目(&2)";
            // 
            // MultiPageItemThird
            // 
            this.CommandManagerBase.SetCommandItem(this.MultiPageItemThird, this.CommandPageThird);
            this.MultiPageItemThird.Name = "MultiPageItemThird";
            this.MultiPageItemThird.Size = new System.Drawing.Size(152, 22);
            this.MultiPageItemThird.Text = "３面目(&3)";
            // 
            // MultiPageItemFourth
            // 
            this.CommandManagerBase.SetCommandItem(this.MultiPageItemFourth, this.CommandPageFourth);
            this.MultiPageItemFourth.Name = "MultiPageItemFourth";
            this.MultiPageItemFourth.Size = new System.Drawing.Size(152, 22);
            this.MultiPageItemFourth.Text = "４面目(&4)";
            // 
            // MenuItemView
            // 
            this.CommandManagerBase.SetCommandItem(this.MenuItemView, null);
            this.MenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewItemMenuActive});
            this.MenuItemView.Name = "MenuItemView";
            this.MenuItemView.Size = new System.Drawing.Size(62, 22);
            this.MenuItemView.Text = "表示(&V)";
            // 
            // ViewItemMenuActive
            // 
            this.CommandManagerBase.SetCommandItem(this.ViewItemMenuActive, this.CommandActiveMenu);
            this.ViewItemMenuActive.Name = "ViewItemMenuActive";
            this.ViewItemMenuActive.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F4)));
            this.ViewItemMenuActive.Size = new System.Drawing.Size(203, 22);
            this.ViewItemMenuActive.Text = "メニュー(&M)";
            // 
            // ヘルプToolStripMenuItem
            // 
            this.CommandManagerBase.SetCommandItem(this.ヘルプToolStripMenuItem, null);
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpItemContents,
            this.HelpItemSearch,
            this.HelpItemKeyword});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.ヘルプToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // HelpItemContents
            // 
            this.CommandManagerBase.SetCommandItem(this.HelpItemContents, this.CommandHelpContents);
            this.HelpItemContents.Name = "HelpItemContents";
            this.HelpItemContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.HelpItemContents.Size = new System.Drawing.Size(163, 22);
            this.HelpItemContents.Text = "目次(&C)...";
            // 
            // HelpItemSearch
            // 
            this.CommandManagerBase.SetCommandItem(this.HelpItemSearch, this.CommandHelpSearch);
            this.HelpItemSearch.Name = "HelpItemSearch";
            this.HelpItemSearch.Size = new System.Drawing.Size(163, 22);
            this.HelpItemSearch.Text = "検索(&S)...";
            // 
            // HelpItemKeyword
            // 
            this.CommandManagerBase.SetCommandItem(this.HelpItemKeyword, this.CommandHelpKeyword);
            this.HelpItemKeyword.Name = "HelpItemKeyword";
            this.HelpItemKeyword.Size = new System.Drawing.Size(163, 22);
            this.HelpItemKeyword.Text = "キーワード(&I)...";
            // 
            // ToolStripMain
            // 
            this.ToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolItemClose,
            this.toolStripSeparator12,
            this.ToolStripButtonLine,
            this.ToolStripButtonSlash,
            this.ToolStripButtonBox,
            this.ToolStripButtonImage,
            this.toolStripSeparator2,
            this.ToolStripButtonPageSetting,
            this.ToolStripButtonRule,
            this.toolStripSeparator1,
            this.ToolStripButtonCondition,
            this.ToolStripButtonDelete,
            this.ToolStripButtonCopy,
            this.SplitButtonColor,
            this.toolStripSeparator3,
            this.ToolStripButtonPage1,
            this.ToolStripButtonPage2,
            this.ToolStripButtonPage3,
            this.ToolStripButtonPage4,
            this.toolStripSeparator13,
            this.ToolItemHelp});
            this.ToolStripMain.Location = new System.Drawing.Point(0, 26);
            this.ToolStripMain.Name = "ToolStripMain";
            this.ToolStripMain.Size = new System.Drawing.Size(832, 45);
            this.ToolStripMain.TabIndex = 4;
            this.ToolStripMain.Text = "toolStrip1";
            // 
            // ToolItemClose
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolItemClose, this.CommandClose);
            this.ToolItemClose.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.File_閉じる;
            this.ToolItemClose.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolItemClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolItemClose.Name = "ToolItemClose";
            this.ToolItemClose.Size = new System.Drawing.Size(48, 42);
            this.ToolItemClose.Text = "閉じる";
            this.ToolItemClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator12
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator12, null);
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 45);
            // 
            // ToolStripButtonLine
            // 
            this.ToolStripButtonLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonLine, this.CommandCreateLine);
            this.ToolStripButtonLine.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Design_直線;
            this.ToolStripButtonLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonLine.Name = "ToolStripButtonLine";
            this.ToolStripButtonLine.Size = new System.Drawing.Size(36, 42);
            this.ToolStripButtonLine.Text = "直線";
            this.ToolStripButtonLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonSlash
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonSlash, this.CommandCreateShape);
            this.ToolStripButtonSlash.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Design_斜線;
            this.ToolStripButtonSlash.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonSlash.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonSlash.Name = "ToolStripButtonSlash";
            this.ToolStripButtonSlash.Size = new System.Drawing.Size(36, 42);
            this.ToolStripButtonSlash.Text = "斜線";
            this.ToolStripButtonSlash.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonBox
            // 
            this.ToolStripButtonBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonBox, this.CommandCreateBox);
            this.ToolStripButtonBox.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Design_四角;
            this.ToolStripButtonBox.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonBox.Name = "ToolStripButtonBox";
            this.ToolStripButtonBox.Size = new System.Drawing.Size(24, 42);
            this.ToolStripButtonBox.Text = "箱";
            this.ToolStripButtonBox.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonImage
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonImage, this.CommandCreateImage);
            this.ToolStripButtonImage.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Edit_画像;
            this.ToolStripButtonImage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonImage.Name = "ToolStripButtonImage";
            this.ToolStripButtonImage.Size = new System.Drawing.Size(36, 42);
            this.ToolStripButtonImage.Text = "画像";
            this.ToolStripButtonImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator2
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator2, null);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 45);
            // 
            // ToolStripButtonPageSetting
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonPageSetting, this.CommandFormCondition);
            this.ToolStripButtonPageSetting.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Design_用紙;
            this.ToolStripButtonPageSetting.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonPageSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPageSetting.Name = "ToolStripButtonPageSetting";
            this.ToolStripButtonPageSetting.Size = new System.Drawing.Size(60, 42);
            this.ToolStripButtonPageSetting.Text = "用紙設定";
            this.ToolStripButtonPageSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonRule
            // 
            this.ToolStripButtonRule.CheckOnClick = true;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonRule, this.CommandDrawScale);
            this.ToolStripButtonRule.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Design_目盛り;
            this.ToolStripButtonRule.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonRule.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonRule.Name = "ToolStripButtonRule";
            this.ToolStripButtonRule.Size = new System.Drawing.Size(36, 42);
            this.ToolStripButtonRule.Text = "罫線";
            this.ToolStripButtonRule.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator1
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator1, null);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 45);
            // 
            // ToolStripButtonCondition
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonCondition, this.CommandItemCondition);
            this.ToolStripButtonCondition.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Setting_設定;
            this.ToolStripButtonCondition.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonCondition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCondition.Name = "ToolStripButtonCondition";
            this.ToolStripButtonCondition.Size = new System.Drawing.Size(60, 42);
            this.ToolStripButtonCondition.Text = "項目設定";
            this.ToolStripButtonCondition.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonDelete
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonDelete, this.CommandDeleteItem);
            this.ToolStripButtonDelete.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.File_削除;
            this.ToolStripButtonDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDelete.Name = "ToolStripButtonDelete";
            this.ToolStripButtonDelete.Size = new System.Drawing.Size(36, 42);
            this.ToolStripButtonDelete.Text = "削除";
            this.ToolStripButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonCopy
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonCopy, this.CommandCopyItem);
            this.ToolStripButtonCopy.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Edit_複写;
            this.ToolStripButtonCopy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCopy.Name = "ToolStripButtonCopy";
            this.ToolStripButtonCopy.Size = new System.Drawing.Size(36, 42);
            this.ToolStripButtonCopy.Text = "複写";
            this.ToolStripButtonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // SplitButtonColor
            // 
            this.CommandManagerBase.SetCommandItem(this.SplitButtonColor, this.CommandColor);
            this.SplitButtonColor.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Color3;
            this.SplitButtonColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SplitButtonColor.ImageTransparentColor = System.Drawing.Color.White;
            this.SplitButtonColor.Name = "SplitButtonColor";
            this.SplitButtonColor.Size = new System.Drawing.Size(60, 42);
            this.SplitButtonColor.Text = "色設定";
            this.SplitButtonColor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator3
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator3, null);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 45);
            // 
            // ToolStripButtonPage1
            // 
            this.ToolStripButtonPage1.CheckOnClick = true;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonPage1, this.CommandPageFirst);
            this.ToolStripButtonPage1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPage1.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Stamp_1;
            this.ToolStripButtonPage1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonPage1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPage1.Name = "ToolStripButtonPage1";
            this.ToolStripButtonPage1.Size = new System.Drawing.Size(24, 42);
            this.ToolStripButtonPage1.Tag = 0;
            this.ToolStripButtonPage1.Text = "１";
            this.ToolStripButtonPage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButtonPage1.ToolTipText = "１面目";
            // 
            // ToolStripButtonPage2
            // 
            this.ToolStripButtonPage2.CheckOnClick = true;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonPage2, this.CommandPageSecond);
            this.ToolStripButtonPage2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPage2.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Stamp_2;
            this.ToolStripButtonPage2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonPage2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPage2.Name = "ToolStripButtonPage2";
            this.ToolStripButtonPage2.Size = new System.Drawing.Size(24, 42);
            this.ToolStripButtonPage2.Tag = 1;
            this.ToolStripButtonPage2.Text = "２";
            this.ToolStripButtonPage2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButtonPage2.ToolTipText = "２面目";
            // 
            // ToolStripButtonPage3
            // 
            this.ToolStripButtonPage3.CheckOnClick = true;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonPage3, this.CommandPageThird);
            this.ToolStripButtonPage3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPage3.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Stamp_3;
            this.ToolStripButtonPage3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonPage3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPage3.Name = "ToolStripButtonPage3";
            this.ToolStripButtonPage3.Size = new System.Drawing.Size(24, 42);
            this.ToolStripButtonPage3.Tag = 2;
            this.ToolStripButtonPage3.Text = "３";
            this.ToolStripButtonPage3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButtonPage3.ToolTipText = "３面目";
            // 
            // ToolStripButtonPage4
            // 
            this.ToolStripButtonPage4.CheckOnClick = true;
            this.CommandManagerBase.SetCommandItem(this.ToolStripButtonPage4, this.CommandPageFourth);
            this.ToolStripButtonPage4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripButtonPage4.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Stamp_4;
            this.ToolStripButtonPage4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripButtonPage4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonPage4.Name = "ToolStripButtonPage4";
            this.ToolStripButtonPage4.Size = new System.Drawing.Size(24, 42);
            this.ToolStripButtonPage4.Tag = 3;
            this.ToolStripButtonPage4.Text = "４";
            this.ToolStripButtonPage4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButtonPage4.ToolTipText = "４面目";
            // 
            // toolStripSeparator13
            // 
            this.CommandManagerBase.SetCommandItem(this.toolStripSeparator13, null);
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 45);
            // 
            // ToolItemHelp
            // 
            this.CommandManagerBase.SetCommandItem(this.ToolItemHelp, this.CommandHelpContents);
            this.ToolItemHelp.Image = global::TORMETO.Kon.Client.Format.Properties.Resources.Help_ヘルプ;
            this.ToolItemHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolItemHelp.Name = "ToolItemHelp";
            this.ToolItemHelp.Size = new System.Drawing.Size(48, 42);
            this.ToolItemHelp.Text = "ヘルプ";
            this.ToolItemHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // PanelBase
            // 
            this.PanelBase.BackColor = System.Drawing.Color.White;
            this.PanelBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelBase.Controls.Add(this.PictureBoxBlank);
            this.PanelBase.Controls.Add(this.PictureBox_tate);
            this.PanelBase.Controls.Add(this.PictureBox_yoko);
            this.PanelBase.Controls.Add(this.PictureBoxPaper);
            this.PanelBase.Controls.Add(this.PanelPaperSizeBase);
            this.PanelBase.Location = new System.Drawing.Point(13, 130);
            this.PanelBase.Name = "PanelBase";
            this.PanelBase.Size = new System.Drawing.Size(789, 448);
            this.PanelBase.TabIndex = 14;
            // 
            // PictureBoxBlank
            // 
            this.PictureBoxBlank.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxBlank.Name = "PictureBoxBlank";
            this.PictureBoxBlank.Size = new System.Drawing.Size(26, 15);
            this.PictureBoxBlank.TabIndex = 3;
            this.PictureBoxBlank.TabStop = false;
            // 
            // PictureBox_tate
            // 
            this.PictureBox_tate.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox_tate.Location = new System.Drawing.Point(0, 15);
            this.PictureBox_tate.Name = "PictureBox_tate";
            this.PictureBox_tate.Size = new System.Drawing.Size(26, 600);
            this.PictureBox_tate.TabIndex = 2;
            this.PictureBox_tate.TabStop = false;
            // 
            // PictureBox_yoko
            // 
            this.PictureBox_yoko.BackColor = System.Drawing.Color.Transparent;
            this.PictureBox_yoko.Location = new System.Drawing.Point(26, 0);
            this.PictureBox_yoko.Name = "PictureBox_yoko";
            this.PictureBox_yoko.Size = new System.Drawing.Size(900, 15);
            this.PictureBox_yoko.TabIndex = 1;
            this.PictureBox_yoko.TabStop = false;
            // 
            // PictureBoxPaper
            // 
            this.PictureBoxPaper.BackColor = System.Drawing.Color.White;
            this.PictureBoxPaper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBoxPaper.Location = new System.Drawing.Point(25, 14);
            this.PictureBoxPaper.Name = "PictureBoxPaper";
            this.PictureBoxPaper.Size = new System.Drawing.Size(900, 600);
            this.PictureBoxPaper.TabIndex = 0;
            this.PictureBoxPaper.TabStop = false;
            this.PictureBoxPaper.Paint += new System.Windows.Forms.PaintEventHandler(this.PictureBoxPaper_Paint);
            this.PictureBoxPaper.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPaper_MouseDoubleClick);
            this.PictureBoxPaper.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPaper_MouseDown);
            this.PictureBoxPaper.MouseLeave += new System.EventHandler(this.PictureBoxPaper_MouseLeave);
            this.PictureBoxPaper.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPaper_MouseMove);
            this.PictureBoxPaper.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBoxPaper_MouseUp);
            // 
            // PanelPaperSizeBase
            // 
            this.PanelPaperSizeBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelPaperSizeBase.Location = new System.Drawing.Point(25, 14);
            this.PanelPaperSizeBase.Name = "PanelPaperSizeBase";
            this.PanelPaperSizeBase.Size = new System.Drawing.Size(764, 458);
            this.PanelPaperSizeBase.TabIndex = 4;
            // 
            // HScrollBarPaper
            // 
            this.HScrollBarPaper.Location = new System.Drawing.Point(14, 578);
            this.HScrollBarPaper.Name = "HScrollBarPaper";
            this.HScrollBarPaper.Size = new System.Drawing.Size(789, 18);
            this.HScrollBarPaper.TabIndex = 15;
            this.HScrollBarPaper.ValueChanged += new System.EventHandler(this.HScrollBar_ValueChanged);
            // 
            // VScrollBarPaper
            // 
            this.VScrollBarPaper.LargeChange = 50;
            this.VScrollBarPaper.Location = new System.Drawing.Point(802, 131);
            this.VScrollBarPaper.Name = "VScrollBarPaper";
            this.VScrollBarPaper.Size = new System.Drawing.Size(18, 448);
            this.VScrollBarPaper.TabIndex = 16;
            this.VScrollBarPaper.ValueChanged += new System.EventHandler(this.VScrollBar_ValueChanged);
            // 
            // StatusStripMain
            // 
            this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.StatusStripMain.Location = new System.Drawing.Point(0, 635);
            this.StatusStripMain.Name = "StatusStripMain";
            this.StatusStripMain.Size = new System.Drawing.Size(832, 22);
            this.StatusStripMain.TabIndex = 19;
            this.StatusStripMain.Text = "ああああ";
            // 
            // StatusLabel
            // 
            this.CommandManagerBase.SetCommandItem(this.StatusLabel, null);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // FunctionBarMain
            // 
            this.FunctionBarMain.Commands.AddRange(new TORMETO.Controls.TormetoFunctionCommand[] {
            this.FunctionCommandRegisterForm,
            this.FunctionCommandHelp,
            this.FunctionCommandPageSetting,
            this.FunctionCommandMovePrevious,
            this.FunctionCommandMoveNext,
            this.FunctionCommandItemSetting,
            this.FunctionCommandActiveMenu});
            this.FunctionBarMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FunctionBarMain.Location = new System.Drawing.Point(0, 611);
            this.FunctionBarMain.Name = "FunctionBarMain";
            this.FunctionBarMain.Size = new System.Drawing.Size(832, 24);
            this.FunctionBarMain.TabIndex = 21;
            this.FunctionBarMain.TabStop = false;
            // 
            // FunctionCommandRegisterForm
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandRegisterForm, this.CommandRegisterForm);
            this.FunctionCommandRegisterForm.FunctionKey = TORMETO.Controls.FunctionKey.F12;
            this.FunctionCommandRegisterForm.Tag = null;
            this.FunctionCommandRegisterForm.Text = "登録";
            // 
            // FunctionCommandHelp
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandHelp, this.CommandHelpContents);
            this.FunctionCommandHelp.Tag = null;
            this.FunctionCommandHelp.Text = "ﾍﾙﾌﾟ";
            // 
            // FunctionCommandPageSetting
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandPageSetting, this.CommandFormCondition);
            this.FunctionCommandPageSetting.FunctionKey = TORMETO.Controls.FunctionKey.F8;
            this.FunctionCommandPageSetting.Tag = null;
            this.FunctionCommandPageSetting.Text = "用紙設定";
            // 
            // FunctionCommandMovePrevious
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandMovePrevious, this.CommandMovePrevious);
            this.FunctionCommandMovePrevious.FunctionKey = TORMETO.Controls.FunctionKey.F2;
            this.FunctionCommandMovePrevious.Tag = null;
            this.FunctionCommandMovePrevious.Text = "前項目";
            // 
            // FunctionCommandMoveNext
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandMoveNext, this.CommandMoveNext);
            this.FunctionCommandMoveNext.FunctionKey = TORMETO.Controls.FunctionKey.F3;
            this.FunctionCommandMoveNext.Tag = null;
            this.FunctionCommandMoveNext.Text = "次項目";
            // 
            // FunctionCommandItemSetting
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandItemSetting, this.CommandItemCondition);
            this.FunctionCommandItemSetting.FunctionKey = TORMETO.Controls.FunctionKey.F9;
            this.FunctionCommandItemSetting.Tag = null;
            this.FunctionCommandItemSetting.Text = "項目設定";
            // 
            // FunctionCommandActiveMenu
            // 
            this.CommandManagerBase.SetCommandItem(this.FunctionCommandActiveMenu, this.CommandActiveMenu);
            this.FunctionCommandActiveMenu.FunctionKey = TORMETO.Controls.FunctionKey.F4;
            this.FunctionCommandActiveMenu.ModifierKeys = TORMETO.Controls.FunctionModifierKeys.Shift;
            this.FunctionCommandActiveMenu.Tag = null;
            this.FunctionCommandActiveMenu.Text = "ﾒﾆｭｰ";
            // 
            // CommandManagerBase
            // 
            this.CommandManagerBase.CommandItems.AddRange(new TORMETO.Controls.TormetoCommandItem[] {
            this.CommandSelectForm,
            this.CommandFormCondition,
            this.CommandCloseForm,
            this.CommandRegisterForm,
            this.CommandDeleteForm,
            this.CommandCopyForm,
            this.CommandImport,
            this.CommandExport,
            this.CommandTestPrint,
            this.CommandClose,
            this.CommandCreateTop,
            this.CommandCreateMiddle,
            this.CommandCreateBottom,
            this.CommandCreateFixText,
            this.CommandCreateLine,
            this.CommandCreateShape,
            this.CommandCreateBox,
            this.CommandCreateImage,
            this.CommandItemCondition,
            this.CommandDeleteItem,
            this.CommandCopyItem,
            this.CommandUnDoAll,
            this.CommandDrawScale,
            this.CommandPageFirst,
            this.CommandPageSecond,
            this.CommandPageThird,
            this.CommandPageFourth,
            this.CommandColor,
            this.CommandMovePrevious,
            this.CommandMoveNext,
            this.CommandActiveMenu,
            this.CommandHelpContents,
            this.CommandHelpSearch,
            this.CommandHelpKeyword});
            this.CommandManagerBase.Parent = this;
            this.CommandManagerBase.Command += new System.EventHandler<TORMETO.Controls.CommandItemEventArgs>(this.CommandManagerBase_Command);
            this.CommandManagerBase.UpdateCommandUI += new System.EventHandler<TORMETO.Controls.CommandItemEventArgs>(this.CommandManagerBase_UpdateCommandUI);
            // 
            // CommandSelectForm
            // 
            this.CommandSelectForm.CommandName = "SelectForm";
            // 
            // CommandFormCondition
            // 
            this.CommandFormCondition.CommandName = "FormCondition";
            // 
            // CommandCloseForm
            // 
            this.CommandCloseForm.CommandName = "CloseForm";
            // 
            // CommandRegisterForm
            // 
            this.CommandRegisterForm.CommandName = "RegisterForm";
            // 
            // CommandDeleteForm
            // 
            this.CommandDeleteForm.CommandName = "DeleteForm";
            // 
            // CommandCopyForm
            // 
            this.CommandCopyForm.CommandName = "CopyForm";
            // 
            // CommandImport
            // 
            this.CommandImport.CommandName = "Import";
            // 
            // CommandExport
            // 
            this.CommandExport.CommandName = "Export";
            // 
            // CommandTestPrint
            // 
            this.CommandTestPrint.CommandName = "TestPrint";
            // 
            // CommandClose
            // 
            this.CommandClose.CommandName = "Close";
            // 
            // CommandCreateTop
            // 
            this.CommandCreateTop.CommandName = "CreateTop";
            // 
            // CommandCreateMiddle
            // 
            this.CommandCreateMiddle.CommandName = "CreateMiddle";
            // 
            // CommandCreateBottom
            // 
            this.CommandCreateBottom.CommandName = "CreateBottom";
            // 
            // CommandCreateFixText
            // 
            this.CommandCreateFixText.CommandName = "CreateFixText";
            // 
            // CommandCreateLine
            // 
            this.CommandCreateLine.CommandName = "CreateLine";
            // 
            // CommandCreateShape
            // 
            this.CommandCreateShape.CommandName = "CreateShape";
            // 
            // CommandCreateBox
            // 
            this.CommandCreateBox.CommandName = "CreateBox";
            // 
            // CommandCreateImage
            // 
            this.CommandCreateImage.CommandName = "CreateImage";
            // 
            // CommandItemCondition
            // 
            this.CommandItemCondition.CommandName = "ItemCondition";
            // 
            // CommandDeleteItem
            // 
            this.CommandDeleteItem.CommandName = "DeleteItem";
            // 
            // CommandCopyItem
            // 
            this.CommandCopyItem.CommandName = "CopyItem";
            // 
            // CommandUnDoAll
            // 
            this.CommandUnDoAll.CommandName = "UnDo";
            // 
            // CommandDrawScale
            // 
            this.CommandDrawScale.CommandName = "DrawScale";
            // 
            // CommandPageFirst
            // 
            this.CommandPageFirst.CommandName = "PageFirst";
            // 
            // CommandPageSecond
            // 
            this.CommandPageSecond.CommandName = "PageSecond";
            // 
            // CommandPageThird
            // 
            this.CommandPageThird.CommandName = "PageThird";
            // 
            // CommandPageFourth
            // 
            this.CommandPageFourth.CommandName = "PageFourth";
            // 
            // CommandHelpContents
            // 
            this.CommandHelpContents.CommandItemType = TORMETO.Controls.CommandItemType.HelpContents;
            // 
            // CommandHelpSearch
            // 
            this.CommandHelpSearch.CommandItemType = TORMETO.Controls.CommandItemType.HelpSearch;
            // 
            // CommandHelpKeyword
            // 
            this.CommandHelpKeyword.CommandItemType = TORMETO.Controls.CommandItemType.HelpKeyword;
            // 
            // FlowLayoutBase
            // 
            this.FlowLayoutBase.Controls.Add(this.FlowLayoutEditPoint);
            this.FlowLayoutBase.Controls.Add(this.LabelY);
            this.FlowLayoutBase.Controls.Add(this.LabelX);
            this.FlowLayoutBase.Controls.Add(this.LabelCursorPointTitle);
            this.FlowLayoutBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlowLayoutBase.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.FlowLayoutBase.IgnoreNotVisible = false;
            this.FlowLayoutBase.Location = new System.Drawing.Point(0, 71);
            this.FlowLayoutBase.Name = "FlowLayoutBase";
            this.FlowLayoutBase.Size = new System.Drawing.Size(832, 540);
            this.FlowLayoutBase.TabIndex = 22;
            // 
            // FlowLayoutEditPoint
            // 
            this.FlowLayoutEditPoint.AutoSize = true;
            this.FlowLayoutEditPoint.BackColor = System.Drawing.Color.White;
            this.FlowLayoutEditPoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FlowLayoutEditPoint.Controls.Add(this.LabelX1);
            this.FlowLayoutEditPoint.Controls.Add(this.LabelX2);
            this.FlowLayoutEditPoint.Controls.Add(this.LabelY1);
            this.FlowLayoutEditPoint.Controls.Add(this.LabelY2);
            this.FlowLayoutEditPoint.Location = new System.Drawing.Point(605, 0);
            this.FlowLayoutEditPoint.Margin = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.FlowLayoutEditPoint.Name = "FlowLayoutEditPoint";
            this.FlowLayoutEditPoint.Size = new System.Drawing.Size(215, 42);
            this.FlowLayoutEditPoint.TabIndex = 0;
            this.FlowLayoutEditPoint.Visible = false;
            // 
            // LabelX1
            // 
            this.LabelX1.Location = new System.Drawing.Point(0, 0);
            this.LabelX1.MaxTextLength = 18;
            this.LabelX1.Name = "LabelX1";
            this.LabelX1.Size = new System.Drawing.Size(108, 20);
            this.LabelX1.TabIndex = 26;
            this.LabelX1.Text = "X1：";
            // 
            // LabelX2
            // 
            this.FlowLayoutEditPoint.SetFlowBreak(this.LabelX2, true);
            this.LabelX2.Location = new System.Drawing.Point(107, 0);
            this.LabelX2.MaxTextLength = 18;
            this.LabelX2.Name = "LabelX2";
            this.LabelX2.Size = new System.Drawing.Size(108, 20);
            this.LabelX2.TabIndex = 27;
            this.LabelX2.Text = "X2：";
            // 
            // LabelY1
            // 
            this.LabelY1.Location = new System.Drawing.Point(0, 19);
            this.LabelY1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.LabelY1.MaxTextLength = 18;
            this.LabelY1.Name = "LabelY1";
            this.LabelY1.Size = new System.Drawing.Size(108, 20);
            this.LabelY1.TabIndex = 28;
            this.LabelY1.Text = "Y1：";
            // 
            // LabelY2
            // 
            this.LabelY2.Location = new System.Drawing.Point(107, 19);
            this.LabelY2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.LabelY2.MaxTextLength = 18;
            this.LabelY2.Name = "LabelY2";
            this.LabelY2.Size = new System.Drawing.Size(108, 20);
            this.LabelY2.TabIndex = 29;
            this.LabelY2.Text = "Y2：";
            // 
            // LabelY
            // 
            this.LabelY.Location = new System.Drawing.Point(528, 22);
            this.LabelY.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LabelY.MaxTextLength = 13;
            this.LabelY.Name = "LabelY";
            this.LabelY.Size = new System.Drawing.Size(78, 20);
            this.LabelY.TabIndex = 25;
            this.LabelY.Text = "Y軸：";
            this.FlowLayoutBase.SetTopBlank(this.LabelY, 1);
            // 
            // LabelX
            // 
            this.LabelX.Location = new System.Drawing.Point(451, 22);
            this.LabelX.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LabelX.MaxTextLength = 13;
            this.LabelX.Name = "LabelX";
            this.LabelX.Size = new System.Drawing.Size(78, 20);
            this.LabelX.TabIndex = 24;
            this.LabelX.Text = "X軸：";
            // 
            // LabelCursorPointTitle
            // 
            this.LabelCursorPointTitle.Location = new System.Drawing.Point(368, 22);
            this.LabelCursorPointTitle.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LabelCursorPointTitle.MaxTextLength = 14;
            this.LabelCursorPointTitle.Name = "LabelCursorPointTitle";
            this.LabelCursorPointTitle.Size = new System.Drawing.Size(84, 20);
            this.LabelCursorPointTitle.TabIndex = 23;
            this.LabelCursorPointTitle.Text = "カーソル位置";
            // 
            // FormatFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 657);
            this.Controls.Add(this.HScrollBarPaper);
            this.Controls.Add(this.VScrollBarPaper);
            this.Controls.Add(this.PanelBase);
            this.Controls.Add(this.FlowLayoutBase);
            this.Controls.Add(this.FunctionBarMain);
            this.Controls.Add(this.StatusStripMain);
            this.Controls.Add(this.ToolStripMain);
            this.Controls.Add(this.MenuStripMain);
            this.MainMenuStrip = this.MenuStripMain;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FormatFormBase";
            this.Text = "FormatFormBase";
            this.MenuStripMain.ResumeLayout(false);
            this.MenuStripMain.PerformLayout();
            this.ToolStripMain.ResumeLayout(false);
            this.ToolStripMain.PerformLayout();
            this.PanelBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_tate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox_yoko)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxPaper)).EndInit();
            this.StatusStripMain.ResumeLayout(false);
            this.StatusStripMain.PerformLayout();
            this.FlowLayoutBase.ResumeLayout(false);
            this.FlowLayoutEditPoint.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox PictureBoxPaper;
        private System.Windows.Forms.MenuStrip MenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        protected System.Windows.Forms.ToolStrip ToolStripMain;
        private System.Windows.Forms.ToolStripButton ToolStripButtonRule;
        private System.Windows.Forms.Panel PanelBase;
        private System.Windows.Forms.PictureBox PictureBox_tate;
        private System.Windows.Forms.PictureBox PictureBox_yoko;
        private System.Windows.Forms.HScrollBar HScrollBarPaper;
        private System.Windows.Forms.VScrollBar VScrollBarPaper;
        private System.Windows.Forms.StatusStrip StatusStripMain;
        private System.Windows.Forms.PictureBox PictureBoxBlank;
        private System.Windows.Forms.Panel PanelPaperSizeBase;
        private System.Windows.Forms.ToolStripButton ToolStripButtonPageSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton ToolStripButtonDelete;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStripButton ToolStripButtonPage1;
        protected System.Windows.Forms.ToolStripButton ToolStripButtonPage2;
        protected System.Windows.Forms.ToolStripButton ToolStripButtonPage3;
        protected System.Windows.Forms.ToolStripButton ToolStripButtonPage4;
        private System.Windows.Forms.ToolStripButton ToolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton ToolStripButtonLine;
        private System.Windows.Forms.ToolStripButton ToolStripButtonSlash;
        private System.Windows.Forms.ToolStripButton ToolStripButtonBox;
        private System.Windows.Forms.ToolStripButton ToolStripButtonImage;
        private System.Windows.Forms.ToolStripMenuItem FileItemSelectForm;
        private System.Windows.Forms.ToolStripMenuItem FileItemCloseForm;
        private TORMETO.Controls.TormetoFunctionBar FunctionBarMain;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMultiPage;
        private System.Windows.Forms.ToolStripMenuItem FileItemEditForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem FileItemRegistForm;
        private System.Windows.Forms.ToolStripMenuItem FileItemDeleteForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem FileItemCopyForm;
        private System.Windows.Forms.ToolStripMenuItem FileItemInportForm;
        private System.Windows.Forms.ToolStripMenuItem FileItemExportForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem FileItemTestPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem FileItemClose;
        private System.Windows.Forms.ToolStripMenuItem EditItemCreate;
        private System.Windows.Forms.ToolStripMenuItem EditItemFixText;
        private System.Windows.Forms.ToolStripMenuItem EditItemLine;
        private System.Windows.Forms.ToolStripMenuItem EditItemSlash;
        private System.Windows.Forms.ToolStripMenuItem EditItemBox;
        private System.Windows.Forms.ToolStripMenuItem EditItemImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem EditItemCondition;
        private System.Windows.Forms.ToolStripMenuItem EditItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem EditItemReset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem EditItemScale;
        private System.Windows.Forms.ToolStripMenuItem MultiPageItemFirst;
        private System.Windows.Forms.ToolStripMenuItem MultiPageItemSecond;
        private System.Windows.Forms.ToolStripMenuItem MultiPageItemThird;
        private System.Windows.Forms.ToolStripMenuItem MultiPageItemFourth;
        private TORMETO.Controls.TormetoCommandManager CommandManagerBase;
        private System.Windows.Forms.ToolStripButton ToolStripButtonCondition;
        private TORMETO.Controls.TormetoCommandItem CommandSelectForm;
        private TORMETO.Controls.TormetoCommandItem CommandFormCondition;
        private TORMETO.Controls.TormetoCommandItem CommandCloseForm;
        private TORMETO.Controls.TormetoCommandItem CommandRegisterForm;
        private TORMETO.Controls.TormetoCommandItem CommandDeleteForm;
        private TORMETO.Controls.TormetoCommandItem CommandCopyForm;
        private TORMETO.Controls.TormetoCommandItem CommandTestPrint;
        private TORMETO.Controls.TormetoCommandItem CommandClose;
        private TORMETO.Controls.TormetoCommandItem CommandCreateTop;
        private TORMETO.Controls.TormetoCommandItem CommandCreateMiddle;
        private TORMETO.Controls.TormetoCommandItem CommandCreateBottom;
        private TORMETO.Controls.TormetoCommandItem CommandCreateFixText;
        private TORMETO.Controls.TormetoCommandItem CommandCreateLine;
        private TORMETO.Controls.TormetoCommandItem CommandCreateShape;
        private TORMETO.Controls.TormetoCommandItem CommandCreateBox;
        private TORMETO.Controls.TormetoCommandItem CommandCreateImage;
        private TORMETO.Controls.TormetoCommandItem CommandItemCondition;
        private TORMETO.Controls.TormetoCommandItem CommandDeleteItem;
        private TORMETO.Controls.TormetoCommandItem CommandDrawScale;
        private TORMETO.Controls.TormetoCommandItem CommandCopyItem;
        private TORMETO.Controls.TormetoCommandItem CommandPageFirst;
        private TORMETO.Controls.TormetoCommandItem CommandPageSecond;
        private TORMETO.Controls.TormetoCommandItem CommandPageThird;
        private TORMETO.Controls.TormetoCommandItem CommandPageFourth;
        private TORMETO.Controls.TormetoCommandItem CommandImport;
        private TORMETO.Controls.TormetoCommandItem CommandExport;
        private TORMETO.Controls.TormetoCommandItem CommandUnDoAll;
        private System.Windows.Forms.ToolStripSplitButton SplitButtonColor;
        private TORMETO.Controls.TormetoCommandItem CommandColor;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandRegisterForm;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandHelp;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandPageSetting;
        private TORMETO.Controls.TormetoCommandItem CommandMovePrevious;
        private TORMETO.Controls.TormetoCommandItem CommandMoveNext;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandMovePrevious;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandMoveNext;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandItemSetting;
        protected System.Windows.Forms.ToolStripMenuItem EditItemMiddle;
        protected System.Windows.Forms.ToolStripMenuItem EditItemBottom;
        private TORMETO.Controls.TormetoCommandItem CommandActiveMenu;
        private TORMETO.Controls.TormetoCommandItem CommandHelpContents;
        private TORMETO.Controls.TormetoCommandItem CommandHelpSearch;
        private TORMETO.Controls.TormetoCommandItem CommandHelpKeyword;
        private System.Windows.Forms.ToolStripMenuItem MenuItemView;
        private System.Windows.Forms.ToolStripMenuItem ViewItemMenuActive;
        private TORMETO.Controls.TormetoFunctionCommand FunctionCommandActiveMenu;
        private System.Windows.Forms.ToolStripMenuItem HelpItemContents;
        private System.Windows.Forms.ToolStripMenuItem HelpItemSearch;
        private System.Windows.Forms.ToolStripMenuItem HelpItemKeyword;
        private System.Windows.Forms.ToolStripButton ToolItemClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.ToolStripButton ToolItemHelp;
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutBase;
        private TORMETO.Controls.TormetoLabel LabelCursorPointTitle;
        private TORMETO.Controls.TormetoLabel LabelX;
        private TORMETO.Controls.TormetoLabel LabelY;
        private TORMETO.Controls.TormetoLabel LabelX1;
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutEditPoint;
        private TORMETO.Controls.TormetoLabel LabelX2;
        private TORMETO.Controls.TormetoLabel LabelY1;
        private TORMETO.Controls.TormetoLabel LabelY2;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        protected System.Windows.Forms.ToolStripMenuItem EditItemTop;
        protected System.Windows.Forms.ToolStripMenuItem MenuItemEdit;
        protected System.Windows.Forms.ToolStripMenuItem EditItemCopy;
    }
}
