/*
 * Subclasses ListView and, when constructed, turns on double-buffered painting styles so the list
 * redraws from an off-screen buffer.
 */
using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView() : base()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.UpdateStyles();
        }
    }
}
