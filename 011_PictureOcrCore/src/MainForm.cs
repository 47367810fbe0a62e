/*
 * Builds the main window around the photo OCR page, sets its title and footer from the shared
 * software info, and publishes the footer globally.
 */
using DranoNiaCommon.Utils;

namespace PictureOcrCore
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            //标题
            ToolFormUtils.SetText(this, GlobalData.SoftwareInfo, true);
            formFooter1.SetSoftwareInfo(GlobalData.SoftwareInfo);
            //页面通过 GlobalData 把进度写到页脚
            GlobalData.FormFooter = formFooter1;
        }
    }
}
