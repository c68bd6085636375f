/*
 * A user control that shows a header label and four check boxes, one per page, and lets the caller
 * preset which pages are ticked. The caller passes page settings and a list of per-page flags to
 * the constructor. On load, the first PageCount boxes are enabled and their ticks are copied from
 * the list; the remaining boxes stay disabled. Nothing in this class writes the ticks back to the
 * list. The panel holding the boxes draws its own border in its Paint handler, styled by
 * FlowLayoutBorderStyle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.Controls;

namespace TORMETO.Kon.Client.Format
{
    public class MultiPageSetter : UserControl
    {
        #region Fields

        /// <summary>
        /// PageCount decides how many boxes OnLoad enables; this stays null after the parameterless
        /// constructor, and OnLoad then keeps the designer defaults.
        /// </summary>
        private PageSettingsBase m_PageSettings;
        private BorderStyle m_FlowLayoutBorderStyle = BorderStyle.Fixed3D;
        /// <summary>
        /// Flags indexed by box position; it needs at least min(PageCount, 4) entries, or OnLoad
        /// indexes past its end.
        /// </summary>
        private System.Collections.Generic.List<bool> m_PrintPage;
        #endregion

        #region Properties

        /// <summary>
        /// 項目を表示しているFlowLayoutPanelの境界線スタイルを取得・設定します。
        /// </summary>
        public BorderStyle FlowLayoutBorderStyle
        {
            get { return this.m_FlowLayoutBorderStyle; }
            // Only stores the value; the new style shows on the panel's next repaint.
            set { this.m_FlowLayoutBorderStyle = value; }
        }

        /// <summary>
        /// ヘッダに表示するテキストを取得・設定します。
        /// </summary>
        public string HeaderText
        {
            get { return this.LabelHeader.Text; }
            set { this.LabelHeader.Text = value; }
        }

        #endregion

        #region Constractors

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MultiPageSetter()
        {
            this.InitializeComponent();
        }

        public MultiPageSetter(PageSettingsBase pageSettings, System.Collections.Generic.List<bool> printPage)
        {
            this.InitializeComponent();
            this.m_PageSettings = pageSettings;
            this.m_PrintPage = printPage;
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// OnLoad
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // If either is null, the designer state stays: first box enabled, the other three
            // disabled.
            if (this.m_PageSettings == null || this.m_PrintPage == null) return;

            // Four passes assume the panel holds exactly the four boxes in their Add order.
            // Example: PageCount 2 enables boxes 0 and 1 and sets them from printPage[0] and
            // printPage[1]; boxes 2 and 3 are disabled and their ticks are left as they were.
            for (int i = 0; i < 4; i++)
            {
                this.FlowLayoutItems.Controls[i].Enabled = (i < this.m_PageSettings.PageCount);

                // Throws InvalidCastException if a control of another type is placed in the panel.
                TormetoCheckBox checkBox = (TormetoCheckBox)this.FlowLayoutItems.Controls[i];
                
                if (checkBox.Enabled)
                {
                    checkBox.Checked = this.m_PrintPage[i];
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Paintイベントハンドラ
        /// 項目を表示しているFlowLayoutPanelを縁取りします。
        /// </summary>
        /// <param name="e"></param>
        private void FlowLayoutItems_Paint(object sender, PaintEventArgs e)
        {
            // The border follows the clip rectangle, so a partial repaint draws it around the
            // repainted area only.
            Rectangle clipping = e.ClipRectangle;

            clipping = Rectangle.Inflate(clipping, 0, 0);

            switch (this.m_FlowLayoutBorderStyle)
            {
                case BorderStyle.None:
                    break;
                case BorderStyle.Fixed3D:
                    // With visual styles on, the theme's text-box border colour is used; otherwise
                    // ControlDark.
                    if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported)
                    {
                        ControlPaint.DrawBorder(e.Graphics, clipping,
                            System.Windows.Forms.VisualStyles.VisualStyleInformation.TextControlBorder, ButtonBorderStyle.Solid);
                    }
                    else
                    {
                        ControlPaint.DrawBorder(e.Graphics, clipping,
                            SystemColors.ControlDark,
                            ButtonBorderStyle.Solid);
                    }
                    break;
                case BorderStyle.FixedSingle:
                    ControlPaint.DrawBorder(e.Graphics, clipping,
                        Color.Black,
                        ButtonBorderStyle.Solid);
                    break;
            }
        }
        #endregion

        #region Dispose

         /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Child controls are disposed by base.Dispose; this disposes only the designer
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WindowsフォームデザイナによるDispose
        private System.ComponentModel.IContainer components;
        private TORMETO.Controls.TormetoLabel LabelHeader;
        private TORMETO.Controls.TormetoCheckBox CheckBoxFirst;
        /// <summary>
        /// Its Controls order gives the indexes OnLoad uses.
        /// </summary>
        private TORMETO.Controls.TormetoFlowLayoutPanel FlowLayoutItems;
        private TORMETO.Controls.TormetoCheckBox CheckBoxSecond;
        private TORMETO.Controls.TormetoCheckBox CheckBoxThird;
        private TORMETO.Controls.TormetoCheckBox CheckBoxFourth;
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelHeader = new TORMETO.Controls.TormetoLabel();
            this.CheckBoxFirst = new TORMETO.Controls.TormetoCheckBox();
            this.FlowLayoutItems = new TORMETO.Controls.TormetoFlowLayoutPanel();
            this.CheckBoxSecond = new TORMETO.Controls.TormetoCheckBox();
            this.CheckBoxThird = new TORMETO.Controls.TormetoCheckBox();
            this.CheckBoxFourth = new TORMETO.Controls.TormetoCheckBox();
            this.FlowLayoutItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelHeader
            // 
            this.LabelHeader.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LabelHeader.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelHeader.GradientMode = TORMETO.Controls.LabelGradientMode.Left;
            this.LabelHeader.Location = new System.Drawing.Point(0, 1);
            this.LabelHeader.Name = "LabelHeader";
            this.LabelHeader.Size = new System.Drawing.Size(120, 20);
            this.LabelHeader.TabIndex = 0;
            this.LabelHeader.Text = "多面式での印字設定";
            this.LabelHeader.UseDisabledColor = false;
            // 
            // CheckBoxFirst
            // 
            this.CheckBoxFirst.BackColor = System.Drawing.SystemColors.Control;
            this.CheckBoxFirst.Location = new System.Drawing.Point(3, 1);
            this.CheckBoxFirst.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.CheckBoxFirst.MaxTextLength = 8;
            this.CheckBoxFirst.Name = "CheckBoxFirst";
            this.CheckBoxFirst.Size = new System.Drawing.Size(48, 20);
            this.CheckBoxFirst.TabIndex = 0;
            this.CheckBoxFirst.Text = "１面";
            this.CheckBoxFirst.UseVisualStyleBackColor = false;
            // 
            // FlowLayoutItems
            // 
            this.FlowLayoutItems.AutoSize = true;
            this.FlowLayoutItems.BackColor = System.Drawing.Color.Transparent;
            this.FlowLayoutItems.Controls.Add(this.CheckBoxFirst);
            this.FlowLayoutItems.Controls.Add(this.CheckBoxSecond);
            this.FlowLayoutItems.Controls.Add(this.CheckBoxThird);
            this.FlowLayoutItems.Controls.Add(this.CheckBoxFourth);
            this.FlowLayoutItems.EdgeOverSize = new System.Drawing.Size(0, 0);
            this.FlowLayoutItems.Location = new System.Drawing.Point(120, 0);
            this.FlowLayoutItems.Margin = new System.Windows.Forms.Padding(1);
            this.FlowLayoutItems.Name = "FlowLayoutItems";
            this.FlowLayoutItems.Size = new System.Drawing.Size(216, 22);
            this.FlowLayoutItems.TabIndex = 2;
            this.FlowLayoutItems.Paint += new System.Windows.Forms.PaintEventHandler(this.FlowLayoutItems_Paint);
            // 
            // CheckBoxSecond
            // 
            this.CheckBoxSecond.BackColor = System.Drawing.SystemColors.Control;
            this.CheckBoxSecond.Enabled = false;
            this.CheckBoxSecond.Location = new System.Drawing.Point(57, 0);
            this.CheckBoxSecond.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.CheckBoxSecond.MaxTextLength = 8;
            this.CheckBoxSecond.Name = "CheckBoxSecond";
            this.CheckBoxSecond.Size = new System.Drawing.Size(48, 20);
            this.CheckBoxSecond.TabIndex = 1;
            this.CheckBoxSecond.Text = "２面";
            this.CheckBoxSecond.UseVisualStyleBackColor = false;
            // 
            // CheckBoxThird
            // 
            this.CheckBoxThird.BackColor = System.Drawing.SystemColors.Control;
            this.CheckBoxThird.Enabled = false;
            this.CheckBoxThird.Location = new System.Drawing.Point(111, 0);
            this.CheckBoxThird.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.CheckBoxThird.MaxTextLength = 8;
            this.CheckBoxThird.Name = "CheckBoxThird";
            this.CheckBoxThird.Size = new System.Drawing.Size(48, 20);
            this.CheckBoxThird.TabIndex = 2;
            this.CheckBoxThird.Text = "３面";
            this.CheckBoxThird.UseVisualStyleBackColor = false;
            // 
            // CheckBoxFourth
            // 
            this.CheckBoxFourth.BackColor = System.Drawing.SystemColors.Control;
            this.CheckBoxFourth.Enabled = false;
            this.CheckBoxFourth.Location = new System.Drawing.Point(165, 0);
            this.CheckBoxFourth.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.CheckBoxFourth.MaxTextLength = 8;
            this.CheckBoxFourth.Name = "CheckBoxFourth";
            this.CheckBoxFourth.Size = new System.Drawing.Size(48, 20);
            this.CheckBoxFourth.TabIndex = 3;
            this.CheckBoxFourth.Text = "４面";
            this.CheckBoxFourth.UseVisualStyleBackColor = false;
            // 
            // MultiPageSetter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.FlowLayoutItems);
            this.Controls.Add(this.LabelHeader);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Name = "MultiPageSetter";
            this.Size = new System.Drawing.Size(337, 23);
            this.FlowLayoutItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        #endregion
    }
}
