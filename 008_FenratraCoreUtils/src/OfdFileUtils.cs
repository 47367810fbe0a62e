/*
 * Extracts plain text, page by page, from an OFD package of XML parts. It unzips the file and
 * follows the first ofd:DocRoot in OFD.xml to Document.xml. It then walks the children of
 * ofd:Pages in order, loading each selected page's XML and collecting the ofd:TextObject blocks of
 * each ofd:Layer. Blocks are laid out by position into one string per page, tab-separated within a
 * line. The returned list holds one entry per selected page, in document order.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Fenratra.Core.Utils.Zip;

namespace Fenratra.Core.Utils;

public static class OfdFileUtils
{
    /// <summary>
    /// pageNos are 1-based positions among the ofd:Pages children, and null or empty selects every
    /// page. Numbers beyond the last page are ignored. A missing tag, attribute or TextCode throws
    /// an exception rather than being skipped.
    /// </summary>
    public static List<string> Extract(string objFile, List<int>? pageNos = null)
    {
        //首先解压缩
        string dir = ZipFileUtils.UnZipFile(objFile);

        //打开OFD.xml文件
        string ofdXmlFile = Path.Combine(dir, "OFD.xml");
        XmlDocument ofdXmlDoc = new XmlDocument();
        ofdXmlDoc.Load(ofdXmlFile);

        //搜索二级标签ofd:DocRoot的值, 取得Document.xml文件的相对路径
        string docXmlPath = ofdXmlDoc.GetElementsByTagName("ofd:DocRoot")[0].InnerText;
        string docXmlFile = Path.Combine(dir, docXmlPath);

        //打开Document.xml文件
        XmlDocument docXmlDoc = new XmlDocument();
        docXmlDoc.Load(docXmlFile);

        //搜索所有一级标签ofd:Pages的值
        XmlNode pages = docXmlDoc.GetElementsByTagName("ofd:Pages")[0];
        List<string> pageTexts = new List<string>();
        int pageNo = 0;
        foreach (XmlNode pageNode in pages.ChildNodes)
        {
            pageNo++;
            if (pageNos == null || pageNos.Count == 0 || pageNos.Contains(pageNo))
            {
                string pageXmlFile = pageNode.Attributes["BaseLoc"].Value;
                // BaseLoc is resolved against the folder of Document.xml, not the package root.
                string objPageXmlFile = Path.Combine(Path.GetDirectoryName(docXmlFile), pageXmlFile);

                //打开当前页面文件
                XmlDocument pageXmlDoc = new XmlDocument();
                pageXmlDoc.Load(objPageXmlFile);

                //解析页面箱体Page
                //解析页面内容层Layer
                XmlNodeList layers = pageXmlDoc.GetElementsByTagName("ofd:Layer");
                StringBuilder pageTextBuilder = new StringBuilder();
                foreach (XmlNode layerNode in layers)
                {
                    // Blocks are collected and sorted per layer, so each layer's text is appended
                    // after the previous layer's without a line break between them.
                    List<KeyValuePair<string, RectangleF>> textBlocks = new();

                    //解析文本块TextObject
                    var textObjects = layerNode.ChildNodes.Cast<XmlNode>().Where(x => x.Name == "ofd:TextObject");
                    foreach (var textObject in textObjects)
                    {
                        //获取文字块边界
                        var bounds = textObject.Attributes["Boundary"].Value.Split(' ');

                        //获取文字块文字
                        var txtCodeNode = textObject.ChildNodes.Cast<XmlNode>().First(x => x.Name == "ofd:TextCode");
                        string text = txtCodeNode.InnerText;
                        //计算文字在页面中的绝对位置
                        //第一个Page位于页面最左上角为坐标0, 0
                        //如果不为0, 则需要在Y和X增加其坐标值
                        float x = float.Parse(bounds[0]) + float.Parse(txtCodeNode.Attributes["X"].Value);
                        float y = float.Parse(bounds[1]) + float.Parse(txtCodeNode.Attributes["Y"].Value);
                        textBlocks.Add(new KeyValuePair<string, RectangleF>(text, new RectangleF(x, y, float.Parse(bounds[2]), float.Parse(bounds[3]))));
                    }

                    if (textBlocks.Any())
                    {
                        //按照Y轴坐标从小到大排序, 再按照X轴从小到大排序
                        textBlocks = textBlocks.OrderBy(x => x.Value.Y).ThenBy(x => x.Value.X).ToList();
                        RectangleF? lastRect = null;
                        foreach (KeyValuePair<string, RectangleF> textKv in textBlocks)
                        {
                            //如果两个文字多块的Y值比之前的文字块的Y值要大于等于前一个文字块的Y值+其自身的高度的话, 表示换行
                            if (lastRect != null)
                            {
                                // For example, after a block at y=10 with height 4, a block at
                                // y=14 starts a new line, while one at y=13 stays on the same
                                // line. The comparison is only with the block just before in
                                // sorted order.
                                if (textKv.Value.Y >= lastRect.Value.Y + lastRect.Value.Height)
                                {
                                    pageTextBuilder.AppendLine();
                                }
                            }

                            // Every block, including the last one on a line, is followed by a tab.
                            pageTextBuilder.Append(textKv.Key).Append("\t");
                            lastRect = textKv.Value;
                        }
                    }
                }

                pageTexts.Add(pageTextBuilder.ToString());
            }
        }

        return pageTexts;
    }
}
