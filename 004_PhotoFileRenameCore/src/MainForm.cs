/*
 * Builds the main window, then fills its title and footer from shared software info.
 */
using DranoNiaCommon.Utils;

namespace PhotoFileRenameCore
{
   
    public partial class MainForm : Form
    {
        public MainForm()
        {
            // Creates formFooter1, so it must run before the calls below.
            InitializeComponent();
            //标题
            ToolFormUtils.SetText(this, GlobalData.SoftwareInfo, true);
            formFooter1.SetSoftwareInfo(GlobalData.SoftwareInfo);

        }
    }
}
