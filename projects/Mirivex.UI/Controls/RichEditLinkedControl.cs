using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Office.Utils;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;

namespace Mirivex.Controls
{
    /// <summary>
    /// Контрол, позволяющий вставлять гипперссылки, которые указывают на файлы или папки, и открывать их в виндовс explorer.
    /// гиперссылка записывается как &lt;a href=ссылка&gt;текст&lt;/a&gt;.
    /// Если в тексте находится гиперссылка, то она будет отображена; файл, на который указывает гиперссылка, откроется в explorer.
    /// Чтобы перейти на гиперссылку нужно нажать Ctrl+ЛКМ.
    /// <details>
    /// FontSource = RichEditBaseValueSource.Control и ShowCaretInReadOnly = false для выравнивания 
    /// высоты строки и скрытия каретки.
    /// В конструкторе код обрабатывает текст при изменении данных. 
    /// </details>
    /// </summary>
    public class RichEditLinkedControl : RichEditControl
    {
        /// <summary>
        /// "." does not cross line breaks, so a tag must fit on one line. Any quotes around the
        /// href value stay in the link. For &lt;a href=C:\docs&gt;Отчёт&lt;/a&gt;, link is C:\docs
        /// and text is Отчёт.
        /// </summary>
        private Regex linkRegex = new Regex("<a\\s([^>]*\\s)?href=(?<link>[^>]*?)(\\s[^>]*)?>(?<text>.*?)<\\/a>", RegexOptions.Compiled);

        public RichEditLinkedControl()
        {
            InitializeComponent();
            ActiveViewType = RichEditViewType.Simple;
            Options.Behavior.FontSource = RichEditBaseValueSource.Control;
            ShowCaretInReadOnly = false;
            MouseMove += richEditControl_MouseMove;

            TextChanged += RichEditLinkedControl_TextChanged;
        }

        private void RichEditLinkedControl_TextChanged(object sender, EventArgs e)
        {
            // Replacing the text and creating hyperlinks raise TextChanged again. The handler is
            // detached so it does not re-enter itself, and it is attached again at the end.
            TextChanged -= RichEditLinkedControl_TextChanged;

            var d = Document;
            foreach (var foundRange in d.FindAll(linkRegex))
            {
                var txt = d.GetText(foundRange);
                // FindAll returns only ranges, so the text is matched again to read the named
                // groups.
                var match = linkRegex.Match(txt);
                var linkText = match.Groups["link"].Value;
                var linkTitle = match.Groups["text"].Value;

                // The markup is replaced by its title, and that range becomes the hyperlink. The
                // new hyperlink is the one returned by Create.
                d.Replace(foundRange, linkTitle);

                var hyperlink = d.Hyperlinks.Create(foundRange);
                hyperlink.NavigateUri = linkText;
            }

            TextChanged += RichEditLinkedControl_TextChanged;
        }

        private void richEditControl_MouseMove(
            object sender,
            System.Windows.Forms.MouseEventArgs e)
        {
            var mousePosition = e.Location;
            //Check whether the current document position corresponds to a hyperlink.
            DetectHyperlink(mousePosition, Document);
        }

        /// <summary>
        /// Check whether the current document position corresponds to a hyperlink.
        /// </summary>
        /// <param name="position">
        /// The cursor position.
        /// </param>
        /// <param name="document">
        /// The document.
        /// </param>
        public bool DetectHyperlink(System.Drawing.Point position, Document document)
        {
            foreach (var hyperlink in document.Hyperlinks)
            {
                // Document-unit bounds are converted to pixels at the control's DPI, so they can
                // be compared with mouse coordinates.
                var start = Units.DocumentsToPixels(this.GetBoundsFromPosition(hyperlink.Range.Start), this.DpiX, this.DpiY);
                var end = Units.DocumentsToPixels(this.GetBoundsFromPosition(hyperlink.Range.End), this.DpiX, this.DpiY);
                var rect = System.Drawing.Rectangle.FromLTRB(start.Left, start.Top, end.Left, end.Bottom);

                if (rect.Contains(position))
                {
                    ToolTipController.DefaultController.ShowHint(
                        "Нажмите Ctrl+Click для перехода по ссылке", hyperlink.NavigateUri, ToolTipLocation.LeftBottom);
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
