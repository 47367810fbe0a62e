/*
 * Extension helpers for ListView, like the DataGridView helpers. They set double buffering through
 * the shared reflection helper, size columns to their content within a range, copy selected items
 * as tab-separated lines, and turn on owner drawing that keeps item and subitem colours. Copied
 * fields are not quoted.
 */
using System.Text;
using DranoNiaCommon.Extensions;

namespace DranoNiaCommon.Extensions
{
    public static class ListViewExtensions
    {
        public static void SetDoubleBuffered(this ListView lv, bool setting)
        {
            DataGridViewExtensions.SetControlDoubleBuffered(lv, setting);
        }

        public static void AutoResizeColumns(this ListView lv, int minWidth = 60, int maxWidth = 250)
        {
            // An empty list keeps its column widths, as sizing to content would otherwise narrow
            // the columns.
            if (lv.Items.Count == 0)
            {
                return;
            }

            // BeginUpdate and EndUpdate keep the list from redrawing while each column is sized
            // and clamped.
            lv.BeginUpdate();

            lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            foreach (ColumnHeader c in lv.Columns)
            {
                c.Width = Math.Max(c.Width, minWidth);   //最小宽为60
                c.Width = Math.Min(c.Width, maxWidth);   //最大宽为250
            }

            lv.EndUpdate();
        }

        public static void CopySelectedItems(this ListView lstView, int subItemIdx = -1)
        {
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem item in lstView.SelectedItems)
            {
                List<string> valueList = new List<string>();
                int colIdx = 0;
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    // With subItemIdx -1, every column is copied. Otherwise only that column is
                    // copied, and the loop stops once it is reached. Example: 2 copies only the
                    // third subitem; an item with fewer subitems gives an empty line.
                    if (subItemIdx == -1 || subItemIdx == colIdx)
                    {
                        valueList.Add(subItem.Text);
                    }

                    if (subItemIdx == colIdx)
                    {
                        break;
                    }

                    colIdx++;
                }

                sb.AppendLine(string.Join("\t", valueList));
            }

            // TrimEnd removes the last line break, along with any trailing spaces or tabs of the
            // last line. If the text is empty, the clipboard is left unchanged.
            var txt = sb.ToString().TrimEnd();
            if (txt.Length > 0)
            {
                Clipboard.SetText(txt);
            }
        }

        public static void SetOwnerDraw(this ListView lv)
        {
            lv.OwnerDraw = true;
            lv.DrawColumnHeader += (s, e) => { e.DrawDefault = true; };

            lv.DrawItem += (s, e) =>
            {
                // Selected items are drawn by the system so the highlight covers the full row;
                // other items are drawn by the DrawSubItem handler.
                if (e.Item.Selected)     //DrawDefault=true才能Fullrow
                {
                    e.DrawDefault = true;
                }
                else
                {
                    e.DrawDefault = false;
                }
            };

            lv.DrawSubItem += (s, e) =>
            {
                Color backColor = lv.BackColor;
                Color foreColor = lv.ForeColor;

                // The subitem colour wins over the item colour, and the item colour over the list
                // colour. A colour counts only if it differs from the list's own.
                if (e.Item != null)
                {
                    if (e.Item.BackColor != lv.BackColor)
                    {
                        backColor = e.Item.BackColor;
                    }

                    if (e.Item.ForeColor != lv.ForeColor)
                    {
                        foreColor = e.Item.ForeColor;
                    }
                }

                if (e.SubItem != null)
                {
                    if (e.SubItem.BackColor != lv.BackColor)
                    {
                        backColor = e.SubItem.BackColor;
                    }

                    if (e.SubItem.ForeColor != lv.ForeColor)
                    {
                        foreColor = e.SubItem.ForeColor;
                    }
                }

                using (var backBrush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(backBrush, e.Bounds);
                }

                // Text is vertically centred and starts at the left edge of the cell.
                TextFormatFlags flags = TextFormatFlags.VerticalCenter;

                TextRenderer.DrawText(e.Graphics, e.SubItem?.Text ?? string.Empty, lv.Font, e.Bounds, foreColor, flags);
            };
        }
    }
}
