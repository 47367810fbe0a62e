/*
 * Lets the user drag a rectangle over a frozen picture of the primary screen and returns that
 * region as an image. ShowCapture hides the owner, has CaptureScreen fill the picture box with a
 * full-screen snapshot, and shows a single shared form modally. A left-button drag records start
 * and end points and paints a dashed red rectangle; on release the region is cropped from the
 * snapshot into the static CapturedImage and the form closes with OK. A right click or Escape
 * closes it with Cancel.
 */
using DranoNiaCommon.Utils;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DranoNiaCommon.Forms.ScreenCaptureTool
{
    public partial class ScreenCaptureForm : Form
    {
        private Point startPoint;
        private Point endPoint;
        private bool isSelecting;
        /// <summary>
        /// Set only after a valid selection and left untouched on Cancel, so after a cancel it
        /// still holds the previous capture, or null if there was none.
        /// </summary>
        public static Image? CapturedImage { get; private set; }

        private static Lazy<ScreenCaptureForm> _instanceLazy = new Lazy<ScreenCaptureForm>(() =>
        {
            return new ScreenCaptureForm();
        });
        /// <summary>
        /// Reading Value in this static initializer builds the form as soon as the type is
        /// initialized, and every ShowCapture call reuses this one instance.
        /// </summary>
        private static ScreenCaptureForm Instance = _instanceLazy.Value;

        public ScreenCaptureForm()
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            TopMost = false;
            Cursor = Cursors.Cross;

            pictureBoxMain.MouseDown += OnMouseDown;
            pictureBoxMain.MouseMove += OnMouseMove;
            pictureBoxMain.MouseUp += OnMouseUp;
            pictureBoxMain.Paint += PictureBoxMain_Paint;
        }

        private void InitScreenImage()
        {
            // The old snapshot is disposed, and Image is set to null, before the new capture.
            // CaptureScreen takes a live screen copy only when Image is null; otherwise it would
            // crop the disposed old snapshot.
            pictureBoxMain.Image?.Dispose();
            pictureBoxMain.Image = null;
            pictureBoxMain.Image = CaptureScreen(Screen.PrimaryScreen.Bounds);
        }

        public static DialogResult ShowCapture(Form owner)
        {
            if (owner != null)
            {
                owner.Hide();
                // The pause gives the hidden owner time to vanish from the screen, so it is not in
                // the snapshot.
                Thread.Sleep(300);
            }
            Instance.InitScreenImage();
            // The owner is shown again after the dialog returns, whatever the result.
            var dialogResult = Instance.ShowDialog(owner);
            if (owner != null)
            {
                owner.Show();
            }
            return dialogResult;
        }

        private void PictureBoxMain_Paint(object? sender, PaintEventArgs e)
        {
            if (isSelecting)
            {
                // Recomputed on every paint from the start point and the latest end point.
                Rectangle rect = GetSelectedRectangle();
                using Pen pen = new Pen(Color.Red, 2);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startPoint = e.Location;
                isSelecting = true;
            }                
            base.OnMouseDown(e);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (isSelecting)
            {
                endPoint = e.Location;
                // Forces a Paint so the dashed rectangle follows the cursor.
                pictureBoxMain.Invalidate();
            }
            base.OnMouseMove(e);
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && isSelecting)
            {
                endPoint = e.Location;
                isSelecting = false;
                Rectangle rect = GetSelectedRectangle();
                // A click without a drag leaves the start and end points equal, so the size is
                // zero. The user is told, and the next left press starts a new selection.
                if (rect.Width > 0 && rect.Height > 0)
                {
                    // The mouse coordinates are picture-box client coordinates and are passed
                    // unchanged as the crop region of the snapshot.
                    CapturedImage = CaptureScreen(rect);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("请选择一个有效的区域", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Normalised so that a drag in any direction gives a positive size. For example, a start
        /// of (100,80) and an end of (40,200) gives Rectangle(40,80,60,120).
        /// </summary>
        private Rectangle GetSelectedRectangle()
        {
            return new Rectangle(
                Math.Min(startPoint.X, endPoint.X),
                Math.Min(startPoint.Y, endPoint.Y),
                Math.Abs(startPoint.X - endPoint.X),
                Math.Abs(startPoint.Y - endPoint.Y)
            );
        }

        private Image CaptureScreen(Rectangle bounds)
        {
            // With no snapshot yet, as during InitScreenImage, the pixels are copied straight from
            // the screen. Once a snapshot exists, selections are cropped from that frozen image
            // rather than from the live screen.
            if (pictureBoxMain.Image == null)
            {
                var image = new Bitmap(bounds.Width, bounds.Height);
                using (var g = Graphics.FromImage(image))
                {
                    g.CopyFromScreen(new Point(bounds.Left, bounds.Top), Point.Empty, bounds.Size);
                }
                return image;
            }
            else
            {
                return ImageFileUtils.CopyImage(pictureBoxMain.Image, bounds);
            }
        }

        /// <summary>
        /// Escape is caught here so it works whichever control has focus. Returning true marks the
        /// key as handled.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ScreenCaptureForm_Load(object sender, EventArgs e)
        {
            
        }
    }
}
