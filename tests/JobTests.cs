/*
 * Runs the application end to end. The constructor writes a two-page PDF to the temp folder. Each
 * test stores an id in the registry and calls the entry point with the PDF path and a code, then
 * checks the copy under ApplicationData. Dispose deletes the registry key, both files and the
 * Solmezo folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace Solmezo.Tests
{
    // One class, so that its tests share the registry key one at a time.
    public class JobTests : IDisposable
    {
        string pdf = Path.Combine(Path.GetTempPath(), "solmezo-test.pdf");
        string copy = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solmezo", "solmezo-test.pdf");

        public JobTests()
        {
            Document doc = new Document();
            PdfWriter.GetInstance(doc, new FileStream(pdf, FileMode.Create));
            doc.Open();
            doc.Add(new Paragraph("one"));
            doc.NewPage();
            doc.Add(new Paragraph("two"));
            doc.Close();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree("DOC_SIGN_AUTH_ID", false);
            File.Delete(pdf);
            File.Delete(copy);
            // A non-recursive Directory.Delete throws IOException if the folder still holds other
            // files or is already gone, and either case is ignored.
            try { Directory.Delete(Path.GetDirectoryName(copy)); } catch (IOException) { }
        }

        static void Run(string id, params string[] args)
        {
            Registry.CurrentUser.CreateSubKey("DOC_SIGN_AUTH_ID").SetValue("doc_sign_authid", id);
            // Main takes a single string array, so args is wrapped as the one element of the
            // parameter array.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void InsertTracksFootedCopyAndRemoveDropsIt()
        {
            // Code 1 is expected to create the copy with both pages, each with THANK YOU in its
            // content, and code 2 is expected to delete it.
            Run("AUTH-42", pdf, "1");
            PdfReader reader = new PdfReader(copy);
            Assert.Equal(2, reader.NumberOfPages);
            for (int i = 1; i <= 2; i++)
                Assert.Contains("THANK YOU", Encoding.ASCII.GetString(reader.GetPageContent(i)));
            reader.Close();
            Run("AUTH-42", pdf, "2");
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void EmptyIdOrOtherCodeTracksNothing()
        {
            // An empty stored id, and a code other than 1 or 2, are each expected to leave no
            // copy.
            Run("", pdf, "1");
            Assert.False(File.Exists(copy));
            Run("AUTH-42", pdf, "3");
            Assert.False(File.Exists(copy));
        }

        [Fact]
        public void RegisterStoresTypedId()
        {
            Form1 form = new Form1();
            form.Show();
            form.Controls.OfType<TextBox>().Single().Text = "AUTH-42";
            form.Controls.OfType<Button>().Single().PerformClick();
            Assert.Equal("AUTH-42", Registry.CurrentUser.OpenSubKey("DOC_SIGN_AUTH_ID").GetValue("doc_sign_authid"));
        }
    }
}
