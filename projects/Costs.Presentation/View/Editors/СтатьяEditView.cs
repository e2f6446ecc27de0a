/*
 * Builds an editor form entirely in the constructor, with a code field, a description memo and a
 * parent-item lookup, and exposes them through IСтатьяMappingView.
 */
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// OK/Cancel dialog of a budget item: code, description and the parent item (empty for a root item).
    /// The factory fills the parent lookup through ГлавнаяСтатья.InnerDataSource.
    /// </summary>
    public class СтатьяEditView : EditorView, IСтатьяMappingView
    {
        private readonly TextEdit кодEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly MemoEdit описаниеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 60 };
        private readonly DXLookupControlСтатья главнаяСтатьяLookup = new DXLookupControlСтатья { Dock = DockStyle.Top };

        public СтатьяEditView()
        {
            Name = "СтатьяEditView";
            Text = "Статья";
            ClientSize = new Size(460, 240);

            var fields = new Panel { Dock = DockStyle.Fill };
            // Controls are added in reverse of their on-screen order because the last-added Top
            // child docks first. Код therefore appears on top, then Описание at 60 pixels high,
            // then Главная статья.
            fields.Controls.Add(главнаяСтатьяLookup);
            fields.Controls.Add(new LabelControl { Text = "Главная статья", Dock = DockStyle.Top });
            fields.Controls.Add(описаниеEdit);
            fields.Controls.Add(new LabelControl { Text = "Описание", Dock = DockStyle.Top });
            fields.Controls.Add(кодEdit);
            fields.Controls.Add(new LabelControl { Text = "Код", Dock = DockStyle.Top });
            Controls.Add(fields);
            // At index 0, the Fill panel docks after the form's other docked children and fills
            // only what they leave.
            fields.BringToFront();

            Код = new StringDataSourceEx(кодEdit);
            Описание = new StringDataSourceEx(описаниеEdit);
            ГлавнаяСтатья = new DataSourceWrapperBad<Статья, DXLookupControlСтатья>(главнаяСтатьяLookup);
        }

        public IDataSource<string> Описание { get; }
        public IDataSource<string> Код { get; }
        public DataSourceWrapperBad<Статья, DXLookupControlСтатья> ГлавнаяСтатья { get; }
        /// <summary>
        /// The explicit interface member returns the same wrapper as the public property. The
        /// interface sees only IDataSource&lt;Статья&gt;, while code holding the concrete view
        /// keeps the wrapper type.
        /// </summary>
        IDataSource<Статья> IСтатьяMappingView.ГлавнаяСтатья => ГлавнаяСтатья;
    }
}
