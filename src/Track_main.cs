/*
 * Copies a PDF into the Solmezo folder under the user's ApplicationData, importing each page at
 * its own size while a pdfFooter page event runs as pages are written, and deletes that copy on
 * request. Copies are keyed only by file name, so two inputs with the same name share one copy.
 */
using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Solmezo
{
    class Track_main
    {
        // Tracked copies are kept by file name in the folder Solmezo under ApplicationData.
        static string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solmezo");

        public void insert(string path)
        {
            PdfReader reader = new PdfReader(path);
            Directory.CreateDirectory(folder);
            Document doc = new Document(reader.GetPageSize(1));
            // FileMode.Create replaces any earlier copy with the same name.
            PdfWriter writer = PdfWriter.GetInstance(doc, new FileStream(Path.Combine(folder, Path.GetFileName(path)), FileMode.Create));
            writer.PageEvent = new pdfFooter();
            doc.Open();
            for (int i = 1; i <= reader.NumberOfPages; i++)
            {
                // The size must be set before NewPage so that it applies to that page: a landscape
                // page 3 gets its own size rather than page 1's.
                doc.SetPageSize(reader.GetPageSize(i));
                doc.NewPage();
                writer.DirectContent.AddTemplate(writer.GetImportedPage(reader, i), 0, 0);
            }
            doc.Close();
            reader.Close();
        }

        public void remove(string path)
        {
            File.Delete(Path.Combine(folder, Path.GetFileName(path)));
        }
    }
}
