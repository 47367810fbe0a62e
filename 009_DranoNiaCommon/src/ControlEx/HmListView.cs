/*
 * A ListView that paints selected rows light blue itself instead of relying on the system
 * highlight. On each selection change it drops extra data for removed items, records each item's
 * original back color the first time it sees the item, then colours the selected items and
 * restores the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DranoNiaCommon.ControlEx
{
    public class HmListView : ListView
    {
        /// <summary>
        /// 已选中的Item的附加属性，ListView的Item没有Tag属性时可用此字段
        /// </summary>
        Dictionary<ListViewItem, ListViewItemExtraData> _itemsExtraData = new();
        public HmListView() : base()
        {
            // With HideSelection set, the system highlight disappears when the list loses focus,
            // while the back color set on selection change keeps marking the selected rows.
            this.HideSelection = true;
            this.SelectedIndexChanged += HmListView_SelectedIndexChanged;
        }

        private void HmListView_SelectedIndexChanged(object? sender, System.EventArgs e)
        {
            Color selBkColor = Color.LightBlue;
            var items = this.Items.Cast<ListViewItem>().ToList();
            //清除已删除Item数据
            var deletedItems = _itemsExtraData.Keys.ToList();
            // Drops entries for items no longer in Items, so removed items are not held by the
            // dictionary.
            foreach (var item in deletedItems)
            {
                if (!items.Contains(item))
                {
                    _itemsExtraData.Remove(item);
                }
            }


            //将全部Item的背景色改为网格背景，改变前备份原先的背景色
            foreach (ListViewItem item in this.Items)
            {
                ListViewItemExtraData? extraData;
                if (!_itemsExtraData.TryGetValue(item, out extraData))
                {
                    extraData = new ListViewItemExtraData();
                    _itemsExtraData[item] = extraData;
                }
                //备份
                if (extraData.BackColorBackup == null)
                {
                    // The backup is taken only once: an item first seen White stays backed up as
                    // White, so after being painted LightBlue and then deselected it returns to
                    // White, not LightBlue.
                    extraData.BackColorBackup = item.BackColor;
                }
                if (item.Selected)
                {
                    item.BackColor = selBkColor;
                }
                else
                {
                    item.BackColor = extraData.BackColorBackup ?? this.BackColor;
                }
            }
        }


    }

    public class ListViewItemExtraData
    {
        public Color? BackColorBackup { get; set; }
    }
}
