/*
 * Lets a borderless form be dragged by holding the left mouse button on a given control. The three
 * mouse handlers share one captured start point.
 */
namespace Fenratra.Winform.Com.Utils
{
    public static class FormMoveUtils
    {
        /// <summary>
        /// 按住控件拖动窗体（用于无边框窗体）
        /// </summary>
        public static void InitPanel(Control control, Form form)
        {
            Point? start = null;
            control.MouseDown += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    // The start point is in the control's client coordinates and is recorded only
                    // for the left button.
                    start = e.Location;
                }
            };
            control.MouseMove += (s, e) =>
            {
                if (start != null)
                {
                    // The form moves by the cursor's offset from the start point, and the control
                    // moves with it, so that point stays under the cursor. Grabbing at (10,5) and
                    // moving to (13,5) shifts the form 3 pixels right.
                    form.Location = new Point(form.Left + e.X - start.Value.X, form.Top + e.Y - start.Value.Y);
                }
            };
            control.MouseUp += (s, e) => start = null;
        }
    }
}
