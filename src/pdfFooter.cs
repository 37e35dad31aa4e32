/*
 * Stamps a borderless one-cell "THANK YOU" table near the bottom edge of each page as iTextSharp
 * finishes that page.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;


namespace Solmezo
{
    class pdfFooter : PdfPageEventHelper
    {
        public override void OnEndPage(PdfWriter writer, Document doc)
        {
            Paragraph p1 = new Paragraph("THANK YOU", FontFactory.GetFont(FontFactory.TIMES, 10, Font.NORMAL));
            p1.Alignment = Element.ALIGN_RIGHT;
            PdfPTable table = new PdfPTable(1);
            table.TotalWidth = 300;
            table.HorizontalAlignment = Element.ALIGN_CENTER;

            PdfPCell cell = new PdfPCell(p1);
            cell.Border = 0;
            cell.PaddingLeft = 10;

            table.AddCell(cell);
            // Writes all rows (0 to -1) with the table's top-left corner at x 415, y 30 points
            // from the page's bottom-left, drawn over the page content.
            table.WriteSelectedRows(0, -1, 415, 30, writer.DirectContent);
        }
    }
}
