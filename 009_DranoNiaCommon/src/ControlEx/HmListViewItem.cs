/*
 * A ListViewItem subclass whose only member is a constructor calling the base one.
 */
using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    public class HmListViewItem : ListViewItem
    {
        public HmListViewItem() : base()
        {

        }
    }
}
