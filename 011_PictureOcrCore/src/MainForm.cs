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
            // The page writes its progress to the footer through GlobalData.
            GlobalData.FormFooter = formFooter1;
        }
    }
}
