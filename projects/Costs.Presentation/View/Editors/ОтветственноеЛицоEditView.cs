/*
 * Builds a fixed-size form for a person's surname, name, patronymic, position, phone, fax, e-mail
 * and a comment. Each editor gets a StringDataSourceEx, and the IОтветственноеЛицоMappingView
 * properties expose those sources, so callers read and write the form only through them. The
 * fields sit in one docked panel, and the order in which the constructor adds them decides the
 * order they appear on screen.
 */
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
    /// OK/Cancel dialog of a contact person: full name, position, phone, fax, e-mail and a comment.
    /// </summary>
    public class ОтветственноеЛицоEditView : EditorView, IОтветственноеЛицоMappingView
    {
        /// <summary>
        /// Each editor docks to the top of the fields panel, so the order of these declarations has
        /// no effect on layout; only the order of the AddField calls does.
        /// </summary>
        private readonly TextEdit фамилияEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit имяEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit отчествоEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit должностьEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit телефонEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit факсEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit электроннаяПочтаEdit = new TextEdit { Dock = DockStyle.Top };
        /// <summary>
        /// The comment editor is the only multi-line field, so it gets a fixed height of 60 instead
        /// of the default single-line height.
        /// </summary>
        private readonly MemoEdit комментарийEdit = new MemoEdit { Dock = DockStyle.Top, Height = 60 };

        public ОтветственноеЛицоEditView()
        {
            Name = "ОтветственноеЛицоEditView";
            Text = "Ответственное лицо";
            ClientSize = new Size(420, 440);

            var fields = new Panel { Dock = DockStyle.Fill };
            // With top docking, the field added last ends up highest. The comment is added first
            // and lands at the bottom, and the surname, added last, lands at the top.
            AddField(fields, "Комментарий", комментарийEdit);
            AddField(fields, "Электронная почта", электроннаяПочтаEdit);
            AddField(fields, "Факс", факсEdit);
            AddField(fields, "Телефон", телефонEdit);
            AddField(fields, "Должность", должностьEdit);
            AddField(fields, "Отчество", отчествоEdit);
            AddField(fields, "Имя", имяEdit);
            AddField(fields, "Фамилия", фамилияEdit);
            Controls.Add(fields);
            // WinForms lays out docked controls from the back of the z-order forward, so bringing
            // the Fill panel to the front makes it take only the space the form's other docked
            // controls leave.
            fields.BringToFront();

            // The sources are built after the editors are placed, with one source per editor. Each
            // source reads and writes the text of the editor it wraps.
            Фамилия = new StringDataSourceEx(фамилияEdit);
            Имя = new StringDataSourceEx(имяEdit);
            Отчество = new StringDataSourceEx(отчествоEdit);
            Должность = new StringDataSourceEx(должностьEdit);
            Комментарий = new StringDataSourceEx(комментарийEdit);
            Телефон = new StringDataSourceEx(телефонEdit);
            Факс = new StringDataSourceEx(факсEdit);
            ЭлектроннаяПочта = new StringDataSourceEx(электроннаяПочтаEdit);
        }

        /// <summary>Fields dock to the top, so they are added bottom-up: the editor first, then its caption.</summary>
        private static void AddField(Panel fields, string caption, Control editor)
        {
            fields.Controls.Add(editor);
            fields.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Top });
        }

        /// <summary>
        /// These get-only properties are set once in the constructor and never replaced.
        /// </summary>
        public IDataSource<string> Фамилия { get; }
        public IDataSource<string> Имя { get; }
        public IDataSource<string> Отчество { get; }
        public IDataSource<string> Должность { get; }
        public IDataSource<string> Комментарий { get; }
        public IDataSource<string> Телефон { get; }
        public IDataSource<string> Факс { get; }
        public IDataSource<string> ЭлектроннаяПочта { get; }
    }
}
