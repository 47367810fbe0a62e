/*
 * Subclasses PictureBox and enables double buffering with user painting inside WM_PAINT, so
 * redraws are composed off-screen first.
 */
#nullable enable
using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    public class HighPerformancePictureBox : PictureBox
    {
        public HighPerformancePictureBox() : base()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }
    }
}
