// Stand-in for Microsoft Word's interop assembly (Word itself is not on these machines): a
// document holds plain text, and exporting it as PDF writes that text to a real PDF through
// PdfSharpCore.
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace Microsoft.Office.Interop.Word
{
    public enum WdExportFormat
    {
        wdExportFormatPDF = 17
    }

    public class Range
    {
        public string Text { get; set; } = string.Empty;
    }

    public interface _Document
    {
        Range Content { get; }
        void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat);
        void Close();
    }

    public class Document : _Document
    {
        public Range Content { get; } = new Range();

        /// <summary>
        /// Writes each line of the text on one A4 page.
        /// </summary>
        public void ExportAsFixedFormat(string OutputFileName, WdExportFormat ExportFormat)
        {
            using (PdfDocument pdf = new PdfDocument())
            {
                PdfPage page = pdf.AddPage();
                using (XGraphics gfx = XGraphics.FromPdfPage(page))
                {
                    XFont font = new XFont("Arial", 11);
                    double y = 50;
                    foreach (string line in Content.Text.Split('\r'))
                    {
                        gfx.DrawString(line, font, XBrushes.Black, 50, y);
                        y += font.GetHeight() * 1.5;
                    }
                }
                pdf.Save(OutputFileName);
            }
        }

        public void Close()
        {
        }
    }
}
