// Part of the stand-in for the maker's TORMETO.Controls assembly: how the labelled controls hand the focus to
// their inner box.
using System;

namespace TORMETO.Controls
{
    internal static class InnerFocus
    {
        /// <summary>
        /// Runs enter unless it is already running. Mono raises Enter again from inside Select on the inner box,
        /// so the nested call is ignored and does not recurse.
        /// </summary>
        internal static void Enter(ref bool entering, Action enter)
        {
            if (entering)
            {
                return;
            }
            entering = true;
            try
            {
                enter();
            }
            finally
            {
                entering = false;
            }
        }
    }
}
