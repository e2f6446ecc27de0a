// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Workbook): opens a workbook for reading and makes writable
// workbooks, all held as NPOI workbooks (HSSF for .xls).
using System.IO;
using CSharpJExcel.Jxl.Write;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace CSharpJExcel.Jxl
{
    /// <summary>A workbook opened for reading.</summary>
    public class Workbook
    {
        internal readonly Book Book;

        internal Workbook(Book book)
        {
            Book = book;
        }

        /// <summary>Reads the whole stream and closes it.</summary>
        public static Workbook getWorkbook(Stream stream)
        {
            IWorkbook npoi;
            using (stream)
            {
                var copy = new MemoryStream();
                stream.CopyTo(copy);
                copy.Position = 0;
                npoi = WorkbookFactory.Create(copy);
            }
            return new Workbook(new Book(npoi));
        }

        /// <summary>A new, empty workbook written to the file on write().</summary>
        public static WritableWorkbook CreateWorkbook(FileInfo file)
        {
            return new WritableWorkbook(file, new Book(new HSSFWorkbook()));
        }

        /// <summary>A workbook holding a copy of every sheet of the template, written to the file on write().</summary>
        public static WritableWorkbook CreateWorkbook(FileInfo file, Workbook template)
        {
            var book = new Book(Book.Copy(template.Book.Npoi));
            book.UnshareFormulas();
            return new WritableWorkbook(file, book);
        }

        public Sheet getSheet(int index) => Book.Sheets[index];

        /// <summary>Null when no sheet has that name.</summary>
        public Sheet getSheet(string name)
        {
            foreach (var sheet in Book.Sheets)
                if (sheet.getName() == name)
                    return sheet;
            return null;
        }

        public Sheet[] getSheets() => Book.Sheets.ToArray();

        public int getNumberOfSheets() => Book.Sheets.Count;

        public void close()
        {
            Book.Npoi.Close();
        }
    }
}
