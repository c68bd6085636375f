/*
 * Event data that carries one picked color to a selection handler.
 */
using System;
using System.Drawing;

namespace TORMETO.Kon.Client.Format
{
    internal class ColorSelectedEventArgs : EventArgs
    {
        internal Color SelectedColor { get; set; }
    }
}
