/*
 * Writes small PDF and OFD files for the tests. The PDF writer collects numbered objects in a
 * list, patches the page-tree object once every page is known, then writes the header, each
 * object, a cross-reference table of their byte offsets and the trailer. The OFD writer puts its
 * XML files into a scratch folder under the temp folder, zips that folder into the target file and
 * deletes it.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Fenratra.Core.Utils.Zip;

namespace Tests;

/// <summary>Small PDF and OFD files written by the tests themselves.</summary>
public static class TestFiles
{
    /// <summary>
    /// A PDF whose pages hold the given texts (any Unicode, through an identity ToUnicode map; ASCII
    /// letters and space half as wide as the others, in a font not embedded, as a Chinese office
    /// program writes them) and optionally one JPEG image each.
    /// Sizes in points.
    /// </summary>
    public static void Pdf(string file, double width, double height, params (string text, int x, int y)[][] pages) =>
        Pdf(file, width, height, false, pages);

    public static void Pdf(string file, double width, double height, bool withImage, params (string text, int x, int y)[][] pages)
    {
        var objects = new List<byte[]>();
        // Returns the new count, which is the object's 1-based PDF number: the first object added
        // is object 1, matching the numbering written below.
        int Add(string s) { objects.Add(Encoding.ASCII.GetBytes(s)); return objects.Count; }
        int AddStream(string dict, byte[] data)
        {
            // Length counts only the data bytes, not the surrounding stream and endstream
            // keywords.
            objects.Add(Encoding.ASCII.GetBytes($"<< {dict} /Length {data.Length} >>\nstream\n").Concat(data).Concat(Encoding.ASCII.GetBytes("\nendstream")).ToArray());
            return objects.Count;
        }

        // The catalog must be object 1 (the trailer's /Root) and points at object 2, which is held
        // by a placeholder until the page numbers are known.
        Add("<< /Type /Catalog /Pages 2 0 R >>");
        Add("PAGES");
        // Maps every two-byte code to the same Unicode value, so text extraction reads back the
        // characters encoded below.
        var toUnicode = AddStream("", Encoding.ASCII.GetBytes("/CIDInit /ProcSet findresource begin 12 dict begin begincmap /CMapName /U def 1 begincodespacerange <0000> <FFFF> endcodespacerange 1 beginbfrange <0000> <FFFF> <0000> endbfrange endcmap CMapName currentdict /CMap defineresource pop end end"));
        var descriptor = Add("<< /Type /FontDescriptor /FontName /STSong /Flags 4 /FontBBox [0 -200 1000 900] /ItalicAngle 0 /Ascent 880 /Descent -120 /CapHeight 700 /StemV 80 >>");
        // Codes 32 to 126 get width 500 and all others the default 1000.
        var cidFont = Add($"<< /Type /Font /Subtype /CIDFontType2 /BaseFont /STSong /CIDSystemInfo << /Registry (Adobe) /Ordering (Identity) /Supplement 0 >> /FontDescriptor {descriptor} 0 R /DW 1000 /W [32 126 500] >>");
        // Identity-H uses each two-byte code directly as the glyph id.
        var font = Add($"<< /Type /Font /Subtype /Type0 /BaseFont /STSong /Encoding /Identity-H /DescendantFonts [{cidFont} 0 R] /ToUnicode {toUnicode} 0 R >>");
        var kids = new List<int>();
        foreach (var page in pages)
        {
            var content = new StringBuilder();
            var xobject = "";
            if (withImage)
            {
                using var bmp = new Bitmap(20, 10);
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Red);
                using var ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Jpeg);
                // DCTDecode lets the JPEG bytes go into the stream unchanged.
                var img = AddStream("/Type /XObject /Subtype /Image /Width 20 /Height 10 /ColorSpace /DeviceRGB /BitsPerComponent 8 /Filter /DCTDecode", ms.ToArray());
                xobject = $"/XObject << /Im1 {img} 0 R >>";
                // Scales the image's unit square to 40 by 20 points with its corner at (10, 10).
                content.Append("q 40 0 0 20 10 10 cm /Im1 Do Q\n");
            }

            foreach (var (text, x, y) in page)
            {
                // Each UTF-16 char becomes four hex digits, so "A1" gives 00410031.
                var hex = string.Concat(text.Select(c => ((int)c).ToString("X4")));
                // Td places the text's start at (x, y) points from the page's bottom-left corner.
                content.Append($"BT /F1 10 Tf {x} {y} Td <{hex}> Tj ET\n");
            }

            var contentObj = AddStream("", Encoding.ASCII.GetBytes(content.ToString()));
            kids.Add(Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {width} {height}] /Resources << /Font << /F1 {font} 0 R >> {xobject} >> /Contents {contentObj} 0 R >>"));
        }

        // Index 1 is object 2, the placeholder reserved above.
        objects[1] = Encoding.ASCII.GetBytes($"<< /Type /Pages /Kids [{string.Join(" ", kids.Select(k => $"{k} 0 R"))}] /Count {kids.Count} >>");
        using var output = new MemoryStream();
        void Write(string s) { var b = Encoding.ASCII.GetBytes(s); output.Write(b, 0, b.Length); }
        Write("%PDF-1.4\n");
        var offsets = new List<long>();
        for (var i = 0; i < objects.Count; i++)
        {
            // The cross-reference table needs each object's byte offset from the file's start.
            offsets.Add(output.Position);
            Write($"{i + 1} 0 obj\n");
            output.Write(objects[i], 0, objects[i].Length);
            Write("\nendobj\n");
        }

        var xref = output.Position;
        // Entry 0 is the required free entry, so the count is one more than the objects; every
        // entry is exactly 20 bytes.
        Write($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets) Write($"{offset:D10} 00000 n \n");
        // startxref gives the byte offset where the xref keyword begins.
        Write($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        File.WriteAllBytes(file, output.ToArray());
    }

    /// <summary>An OFD (a zip of XML) whose pages hold the given texts at (x, y) in mm.</summary>
    public static void Ofd(string file, params (string text, int x, int y)[][] pages)
    {
        var src = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        void Put(string relative, string text)
        {
            var path = Path.Combine(src, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            File.WriteAllText(path, text);
        }

        const string ns = "xmlns:ofd=\"http://www.ofdspec.org/2016\"";
        Put("OFD.xml", $"<ofd:OFD {ns}><ofd:DocBody><ofd:DocRoot>Doc_0/Document.xml</ofd:DocRoot></ofd:DocBody></ofd:OFD>");
        // Page IDs count from 1 while the folder names count from 0.
        Put("Doc_0/Document.xml", $"<ofd:Document {ns}><ofd:Pages>" +
            string.Concat(pages.Select((_, i) => $"<ofd:Page ID=\"{i + 1}\" BaseLoc=\"Pages/Page_{i}/Content.xml\"/>")) + "</ofd:Pages></ofd:Document>");
        for (var i = 0; i < pages.Length; i++)
        {
            // Each text sits in a 20 by 5 mm box at (x, y), its baseline 4 mm below the box's top.
            Put($"Doc_0/Pages/Page_{i}/Content.xml", $"<ofd:Page {ns}><ofd:Content><ofd:Layer>" +
                string.Concat(pages[i].Select(t => $"<ofd:TextObject Boundary=\"{t.x} {t.y} 20 5\"><ofd:TextCode X=\"0\" Y=\"4\">{t.text}</ofd:TextCode></ofd:TextObject>")) +
                "</ofd:Layer></ofd:Content></ofd:Page>");
        }

        ZipFileUtils.CreateZipFile(src, file);
        Directory.Delete(src, true);
    }
}
