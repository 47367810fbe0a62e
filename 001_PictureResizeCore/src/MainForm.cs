/*
 * Builds the main window and titles it with version and author text from GlobalData.SoftwareInfo.
 */
using DranoNiaCommon.Utils;

namespace PictureResizeCore
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it replaces the designer's "Form1" title.
            Text = "图片尺寸工具 v" + GlobalData.SoftwareInfo.FullVersionWithRegisterInfo + " " + GlobalData.SoftwareInfo.Author;
        }

      
    }
}
