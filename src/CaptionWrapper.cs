/*
 * Wraps one BERAY record to read caption settings: up to three caption texts with trailing
 * whitespace removed, two visibility flags, an X position and a consumption-tax display mode.
 * Every value is read from the record on each access.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Kon.BusinessEntity;
using TORMETO.Kon.Common;
using TORMETO.Kon.Tools;
using TORMETO.Kon.ClTools;

namespace TORMETO.Kon.Client.Format
{
    public class CaptionWrapper
    {
        private BERAY m_Ray;


        /// <summary>
        /// キャプション文言
        /// </summary>
        public string CaptionText
        {
            // TrimEnd drops trailing whitespace from the stored text. If ray_str0 is null, this
            // line throws.
            get { return m_Ray.ray_str0.TrimEnd(); }
        }

        /// <summary>
        /// キャプション文言２
        /// </summary>
        public string CaptionText2
        {
            get { return m_Ray.ray_str1.TrimEnd(); }
        }
        /// <summary>
        /// キャプション文言３
        /// </summary>
        public string CaptionText3
        {
            get { return m_Ray.ray_str2.TrimEnd(); }
        }
        /// <summary>
        /// 表示・非表示
        /// </summary>
        public bool IsPrint
        {
            // Zero means shown, and any other value, such as 1, makes this false. IsPrintYen
            // applies the same rule to ray_intg3.
            get { return m_Ray.ray_intg1 == 0; }
        }

        /// <summary>
        /// 内・外文言表示
        /// </summary>
        public bool IsPrintYen
        {
            get { return m_Ray.ray_intg3 == 0; }
        }

        /// <summary>
        /// キャプションX位置
        /// </summary>
        public short LocationX
        {
            get { return m_Ray.ray_intg2; }
        }

        /// <summary>
        /// 消費税表示方法
        /// </summary>
        public SyohizeiHyojiHoho HyojiHoho
        {
            // This is a plain cast with no check, so a number outside the enum's defined members
            // is returned as it is.
            get { return (SyohizeiHyojiHoho)m_Ray.ray_intg4; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ray">ray</param>
        public CaptionWrapper(BERAY ray)
        {
            m_Ray = ray;
        }
    }
}
