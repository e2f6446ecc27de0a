/*
 * Editor for an expense category, built in code: a name memo, an ОКПД2 classifier picker and a
 * senior-category lookup, stacked top-docked in a panel that fills the form. The picker and the
 * lookup are wrapped in data sources whose concrete wrapper types are public. The mapping
 * interface sees them only as plain string and category sources through explicit implementations.
 * The classifier presenter factory is not stored here; it is passed straight through to the
 * picker.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.Справочники;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// OK/Cancel dialog of an expense category: name, ОКПД2 code and the senior category (empty for a
    /// top-level one). The factory fills the senior-category lookup and the ОКПД2 adapter.
    /// </summary>
    public class КатегорияРасходовEditView : EditorView, IКатегорияРасходовMappingView
    {
        private readonly MemoEdit наименованиеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly КлассификаторSelectSingleControl окпд2Control = new КлассификаторSelectSingleControl { Dock = DockStyle.Top };
        private readonly DXLookupControlКатегорияРасходов старшаяКатегорияLookup = new DXLookupControlКатегорияРасходов { Dock = DockStyle.Top };

        /// <summary>
        /// Top-docked controls added later are placed higher, so adding them from the bottom field
        /// up gives, from the top: name, ОКПД2, senior category, each label above its editor.
        /// </summary>
        public КатегорияРасходовEditView()
        {
            Name = "КатегорияРасходовEditView";
            Text = "Категория расходов";
            ClientSize = new Size(500, 260);

            var fields = new Panel { Dock = DockStyle.Fill };
            fields.Controls.Add(старшаяКатегорияLookup);
            fields.Controls.Add(new LabelControl { Text = "Старшая категория", Dock = DockStyle.Top });
            fields.Controls.Add(окпд2Control);
            fields.Controls.Add(new LabelControl { Text = "ОКПД2", Dock = DockStyle.Top });
            fields.Controls.Add(наименованиеEdit);
            fields.Controls.Add(new LabelControl { Text = "Наименование", Dock = DockStyle.Top });
            Controls.Add(fields);
            // Bringing the Fill panel to the front makes it dock last, so it fills what the form's
            // other docked controls leave free.
            fields.BringToFront();

            Наименование = new StringDataSourceEx(наименованиеEdit);
            // The picker control itself is what gets wrapped; the wrapper exposes its value as a
            // string.
            ОКПД2Wrapper = new DataSourceWrapperBad<string, IDataSource<IЭлементСправочника>>(окпд2Control);
            СтаршаяКатегория = new DataSourceWrapperBad<КатегорияРасходов, DXLookupControlКатегорияРасходов>(старшаяКатегорияLookup);
        }

        /// <summary>Opens the ОКПД2 classifier from the code picker.</summary>
        public Func<PresenterId, IКлассификаторСЛукапомИПереключениемPresenter> ОКПД2PresenterCreator
        {
            // Reads and writes the picker's own property. A value set here is the one the picker
            // uses, and there is no copy to keep in step.
            get => окпд2Control.CreateУникальныйКлассификаторPresenter;
            set => окпд2Control.CreateУникальныйКлассификаторPresenter = value;
        }

        public IDataSource<string> Наименование { get; }
        public DataSourceWrapperBad<string, IDataSource<IЭлементСправочника>> ОКПД2Wrapper { get; }
        /// <summary>
        /// Explicit implementations hand the interface the same wrapper objects, typed only as data
        /// sources.
        /// </summary>
        IDataSource<string> IКатегорияРасходовMappingView.ОКПД2 => ОКПД2Wrapper;
        public DataSourceWrapperBad<КатегорияРасходов, DXLookupControlКатегорияРасходов> СтаршаяКатегория { get; }
        IDataSource<КатегорияРасходов> IКатегорияРасходовMappingView.СтаршаяКатегория => СтаршаяКатегория;
    }
}
