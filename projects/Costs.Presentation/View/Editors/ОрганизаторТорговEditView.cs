/*
 * Editor for a tender organiser, built in code: four text fields and a search button stacked in a
 * panel that fills the form, each field wrapped in a string data source. The form does no lookup
 * itself. Pressing the button only raises SearchClick, and whoever handles it is left to fill the
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// OK/Cancel dialog of a tender organiser: name, ИНН, КПП and EIS registry number. "Найти в ЕИС по ИНН" raises
    /// SearchClick; the editor loads the organiser's details from the portal.
    /// </summary>
    public class ОрганизаторТорговEditView : EditorView, IОрганизаторТорговMappingView
    {
        private readonly MemoEdit наименованиеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 50 };
        private readonly TextEdit иннEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit кппEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit реестровыйНомерEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly SimpleButton searchButton = new SimpleButton { Text = "Найти в ЕИС по ИНН", Dock = DockStyle.Top };

        /// <summary>
        /// Raised with this form as sender and empty arguments on each click of the search button.
        /// </summary>
        public event EventHandler SearchClick;

        /// <summary>
        /// The last control added with Top docking ends up highest, so from the top the panel
        /// reads: name, ИНН, КПП, the search button, then the registry number, each label above its
        /// editor.
        /// </summary>
        public ОрганизаторТорговEditView()
        {
            Name = "ОрганизаторТорговEditView";
            Text = "Организатор торгов";
            ClientSize = new Size(480, 280);

            var fields = new Panel { Dock = DockStyle.Fill };
            fields.Controls.Add(реестровыйНомерEdit);
            fields.Controls.Add(new LabelControl { Text = "Реестровый номер в ЕИС", Dock = DockStyle.Top });
            fields.Controls.Add(searchButton);
            fields.Controls.Add(кппEdit);
            fields.Controls.Add(new LabelControl { Text = "КПП", Dock = DockStyle.Top });
            fields.Controls.Add(иннEdit);
            fields.Controls.Add(new LabelControl { Text = "ИНН", Dock = DockStyle.Top });
            fields.Controls.Add(наименованиеEdit);
            fields.Controls.Add(new LabelControl { Text = "Наименование", Dock = DockStyle.Top });
            Controls.Add(fields);
            // In front means docked last, so the panel takes only the space the form's other
            // docked controls leave.
            fields.BringToFront();

            Наименование = new StringDataSourceEx(наименованиеEdit);
            ИНН = new StringDataSourceEx(иннEdit);
            КПП = new StringDataSourceEx(кппEdit);
            РеестровыйНомерВСПЗ = new StringDataSourceEx(реестровыйНомерEdit);
            // The null-conditional call means a click with no subscribers does nothing.
            searchButton.Click += (s, e) => SearchClick?.Invoke(this, EventArgs.Empty);
        }

        public IDataSource<string> Наименование { get; }
        public IDataSource<string> ИНН { get; }
        public IDataSource<string> КПП { get; }
        public IDataSource<string> РеестровыйНомерВСПЗ { get; }
    }
}
