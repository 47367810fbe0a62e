/*
 * Form extension helpers. SetText writes the software title and author into a window caption.
 * ShowToolForm first checks registration through GlobalData.SoftwareInfo, then hosts a user
 * control, docked to fill, in a new window that is 1024×768 unless another size is given.
 */
using DranoNiaCommon.Forms;
using DranoNiaCommon.Models;

namespace DranoNiaCommon.Utils
{
    public static class ToolFormUtils
    {
        public static void SetText(this Control control, SoftwareInfo softwareInfo)
        {
            // FindForm returns null for a control that is not on a form, and the assignment then
            // throws.
            control.FindForm().Text = softwareInfo.DisplayTitle + "    " + softwareInfo.Author;
        }

        public static void SetText(this Form form, SoftwareInfo softwareInfo, bool showAuthor = true)
        {
            form.Text = softwareInfo.DisplayTitle + "    " + (showAuthor ? softwareInfo.Author : string.Empty);
        }

        public static Form ShowToolForm(this Form owner, UserControl ctl, string toolName, bool showDialog = false, Size? size = null, bool checkRegistered = true)
        {
            // When the software is unregistered, the Buy page of AboutForm is shown and null is
            // returned, so callers must handle a null form.
            if (checkRegistered && !GlobalData.SoftwareInfo.IsRegistered())
            {
                AboutForm.ShowForm(owner, DisplayMode.Buy);
                return null;
            }
            var toolForm = new Form();
            toolForm.Icon = owner?.Icon;
            toolForm.StartPosition = FormStartPosition.CenterParent;
            size ??= new Size(1024, 768);
            toolForm.Size = size.Value;
            toolForm.Text = toolName + "  " + GlobalData.SoftwareInfo.DisplayTitle;
            ctl.Dock = DockStyle.Fill;
            toolForm.Controls.Add(ctl);
            if (showDialog)
            {
                // A modal form returns only after it closes. The modeless branch calls Show()
                // without passing the owner.
                toolForm.ShowDialog(owner);
            }
            else
            {
                toolForm.Show();
            }
            return toolForm;
        }
    }
}
