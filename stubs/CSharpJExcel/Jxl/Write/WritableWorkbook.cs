// Stands in for CSharpJExcel (CSharpJExcel.Jxl.Write): a workbook being written; sheets are created, copied,
// removed and reordered in the NPOI workbook, which is saved to the target file on write().
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace CSharpJExcel.Jxl.Write
{
    /// <summary>A workbook written to its file by write().</summary>
    public class WritableWorkbook
    {
        /// <summary>The plain format: General, Arial 10.</summary>
        public static readonly WritableCellFormat NORMAL_STYLE = new WritableCellFormat();

        private readonly FileInfo _file;
        internal readonly Book Book;

        internal WritableWorkbook(FileInfo file, Book book)
        {
            _file = file;
            Book = book;
        }

        public WritableSheet getSheet(int index) => Book.Sheets[index];

        /// <summary>Null when no sheet has that name.</summary>
        public WritableSheet getSheet(string name)
        {
            foreach (var sheet in Book.Sheets)
                if (sheet.getName() == name)
                    return sheet;
            return null;
        }

        public WritableSheet[] getSheets() => Book.Sheets.ToArray();

        public int getNumberOfSheets() => Book.Sheets.Count;

        /// <summary>A new empty sheet at the index (at the end when the index is past it).</summary>
        public WritableSheet createSheet(string name, int index)
        {
            var npoi = Book.Npoi.CreateSheet(Book.TempName());
            var sheet = new SheetImpl(this.Book, npoi);
            Place(sheet, index);
            sheet.setName(name);
            return sheet;
        }

        /// <summary>A copy of the sheet at index, with its cells, formats, merges and sizes, placed at newIndex.</summary>
        public WritableSheet copySheet(int index, string newName, int newIndex)
        {
            var npoi = Book.Npoi.CloneSheet(Book.IndexOf(Book.Sheets[index]));
            Book.Npoi.SetSheetName(Book.Npoi.GetSheetIndex(npoi), Book.TempName());
            var sheet = new SheetImpl(this.Book, npoi);
            sheet.CopyViewsFrom(Book.Sheets[index]);
            Place(sheet, newIndex);
            sheet.setName(newName);
            return sheet;
        }

        private void Place(SheetImpl sheet, int index)
        {
            if (index < 0 || index > Book.Sheets.Count)
                index = Book.Sheets.Count;
            Book.Npoi.SetSheetOrder(sheet.Npoi.SheetName, index);
            Book.Sheets.Insert(index, sheet);
        }

        public void removeSheet(int index)
        {
            var sheet = Book.Sheets[index];
            Book.Npoi.RemoveSheetAt(Book.IndexOf(sheet));
            Book.Sheets.RemoveAt(index);
        }

        /// <summary>Saves the workbook to its file.</summary>
        public void write()
        {
            if (Book.Sheets.Count == 0)
                createSheet("Sheet1", 0);
            Book.ApplySheetNames();
            foreach (var sheet in Book.Sheets)
                sheet.ApplyAutosize();
            Book.EvaluateFormulas();
            if (Book.Npoi.NumberOfSheets > 0 && Book.Npoi.ActiveSheetIndex >= Book.Npoi.NumberOfSheets)
                Book.Npoi.SetActiveSheet(0);

            using (var stream = new FileStream(_file.FullName, FileMode.Create, FileAccess.Write))
                Book.Npoi.Write(stream, true);
        }

        public void close()
        {
            Book.Npoi.Close();
        }
    }
}
