/*
 * Builds an HTML tree in memory and renders it as a string. Each node has a tag, optional content,
 * attributes and children. AddChild attaches a new child and returns it so callers can keep
 * building below it. ToString writes the opening tag with its attributes, then the content, then
 * each child recursively, then the closing tag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;

namespace Fenratra.Core.Models;

/// <summary>
/// 用于拼装 HTML 的节点
/// </summary>
public class HtmlNode
{
    public string Tag { get; }

    public object? Content { get; }

    public Dictionary<string, string> Attributes { get; } = new();

    public List<HtmlNode> Children { get; } = new();

    /// <summary>
    /// 第一个 body 子节点
    /// </summary>
    public HtmlNode? Body => Children.FirstOrDefault(x => x.Tag == "body");

    public HtmlNode(string tag, object? content = null)
    {
        Tag = tag;
        Content = content;
    }

    public HtmlNode AddChild(string tag, object? content = null)
    {
        var child = new HtmlNode(tag, content);
        Children.Add(child);
        return child;
    }

    public void AddAttribute(string name, string value)
    {
        // Setting a name that is already present replaces its value instead of throwing.
        Attributes[name] = value;
    }

    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append('<').Append(Tag);
        foreach (var attribute in Attributes)
        {
            // Attribute values are HTML-encoded; attribute names are written as given.
            sb.Append(' ').Append(attribute.Key).Append("=\"").Append(WebUtility.HtmlEncode(attribute.Value)).Append('"');
        }

        sb.Append('>');
        // Content is rendered through its ToString, with null rendered as empty text. Every tag
        // gets a closing tag, void elements included.
        var text = Content?.ToString() ?? string.Empty;
        // Inside style and script the text is written raw, so CSS and JavaScript keep characters
        // like < and &. Elsewhere it is encoded, so "a<b" becomes "a&lt;b".
        sb.Append(Tag is "style" or "script" ? text : WebUtility.HtmlEncode(text));
        foreach (var child in Children)
        {
            // Appending a child calls its ToString, so rendering recurses through the whole
            // subtree.
            sb.Append(child);
        }

        // A node ("p", "x") with class="c" renders as <p class="c">x</p>.
        sb.Append("</").Append(Tag).Append('>');
        return sb.ToString();
    }
}
