// Stand-in for Crystal Reports' export: writes text lines as a plain PDF (Helvetica, A4 pages) or
// as an RTF document that Word opens.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class TextExport
    {
        private const int LinesPerPage = 60;
        private static readonly Encoding Latin1 = Encoding.GetEncoding("ISO-8859-1");

        /// <summary>
        /// Only the text lines are written, cut at 100 characters and set 60 to a page. The PDF has
        /// none of the layout, images or formatting that Crystal Reports puts into its PDF export,
        /// and byte-array columns are left out before they reach this method.
        /// </summary>
        internal static byte[] Pdf(List<string> lines)
        {
            var wrapped = lines.SelectMany(l => Wrap(l, 100)).ToList();
            var pages = new List<List<string>>();
            for (int i = 0; i < wrapped.Count || pages.Count == 0; i += LinesPerPage)
                pages.Add(wrapped.Skip(i).Take(LinesPerPage).ToList());

            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder("BT /F1 9 Tf 40 800 Td 12 TL\n");
                foreach (var l in pages[i])
                    content.Append('(').Append(l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + Latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            var ms = new MemoryStream();
            var offsets = new List<long>();
            void Write(string s) { var b = Latin1.GetBytes(s); ms.Write(b, 0, b.Length); }
            Write("%PDF-1.4\n");
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(ms.Position);
                Write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }
            long xref = ms.Position;
            Write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var o in offsets) Write(o.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            Write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        internal static byte[] Rtf(List<string> lines)
        {
            var sb = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\f0\\fs18\n");
            foreach (var l in lines)
            {
                foreach (char c in l)
                {
                    if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                    else if (c > 127) sb.Append("\\u").Append((int)c).Append('?');
                    else sb.Append(c);
                }
                sb.Append("\\par\n");
            }
            return Encoding.ASCII.GetBytes(sb.Append('}').ToString());
        }

        private static IEnumerable<string> Wrap(string line, int width)
        {
            line = line.Replace("\r", " ").Replace("\n", " ");
            do
            {
                yield return line.Length > width ? line.Substring(0, width) : line;
                line = line.Length > width ? line.Substring(width) : "";
            } while (line.Length > 0);
        }
    }
}
