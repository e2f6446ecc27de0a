/*
 * Builds an editor form entirely in the constructor, with a date field and a multi-line text
 * field, and exposes both as data sources through IПользовательскоеУведомлениеMappingView.
 */
using System.Drawing;
using System.Windows.Forms;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// OK/Cancel dialog of a user's reminder on a purchase: its date and text.
    /// </summary>
    public class ПользовательскоеУведомлениеEditView : EditorView, IПользовательскоеУведомлениеMappingView
    {
        private readonly DateEdit датаEdit = new DateEdit { Dock = DockStyle.Top };
        private readonly MemoEdit текстEdit = new MemoEdit { Dock = DockStyle.Fill };

        public ПользовательскоеУведомлениеEditView()
        {
            Name = "ПользовательскоеУведомлениеEditView";
            Text = "Уведомление";
            ClientSize = new Size(480, 260);

            // Children are added bottom-up because WinForms docks the last-added child first. The
            // result is the "Дата" caption on top, then the date edit, then the "Текст" caption,
            // with the memo filling the rest.
            var fields = new Panel { Dock = DockStyle.Fill };
            fields.Controls.Add(текстEdit);
            fields.Controls.Add(new LabelControl { Text = "Текст", Dock = DockStyle.Top });
            fields.Controls.Add(датаEdit);
            fields.Controls.Add(new LabelControl { Text = "Дата", Dock = DockStyle.Top });
            Controls.Add(fields);
            // BringToFront moves the Fill panel to index 0 among the form's children, so it docks
            // after the other docked children and takes only the remaining space.
            fields.BringToFront();

            Дата = new DateTimeDataSource(датаEdit).NotNull();
            Текст = new StringDataSourceEx(текстEdit);
        }

        public IDataSource<System.DateTime> Дата { get; }
        public IDataSource<string> Текст { get; }
    }
}
