/*
 * Each editor control is wrapped in a data source and exposed as a property, and the editor that
 * the presenter builds with a mapper moves values between these properties and the entity. The
 * controls are stacked in a scrolling panel that is docked to fill the dialog. TreeProvider is
 * only stored here, for callers that need the purchase-method tree in a given mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Справочники
{
    /// <summary>
    /// OK/Cancel dialog of a purchase method: name, law, placement type/subtype/case, the flags and the
    /// ЕИС codes. DisableEdit turns every field read-only and disables OK.
    /// </summary>
    public class СпособЗакупкиEditView : EditorView, IСпособЗакупкиEditView
    {
        private readonly TextEdit наименованиеEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit законCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit типРазмещенияCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit подтипРазмещенияCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit случайРазмещенияCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly CheckEdit вЭлектроннойФормеCheck = new CheckEdit { Text = "В электронной форме", Dock = DockStyle.Top };
        private readonly CheckEdit поСтатье111Check = new CheckEdit { Text = "По статье 111", Dock = DockStyle.Top };
        private readonly CheckEdit перманентныйCheck = new CheckEdit { Text = "Перманентный", Dock = DockStyle.Top };
        private readonly CheckEdit актуальныйCheck = new CheckEdit { Text = "Актуальный", Dock = DockStyle.Top };
        private readonly TextEdit кодыВЕисEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit главныйКодВЕисEdit = new TextEdit { Dock = DockStyle.Top };
        /// <summary>
        /// AutoScroll lets the stacked fields scroll when they are taller than the 520×520 client
        /// area.
        /// </summary>
        private readonly Panel fields = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        /// <summary>
        /// Supplies the purchase-method tree for the mode the caller asks for.
        /// </summary>
        public Func<СпособыЗакупкиTreeMode, List<TreeNode<СпособЗакупки>>> TreeProvider { get; }

        public СпособЗакупкиEditView(Func<СпособыЗакупкиTreeMode, List<TreeNode<СпособЗакупки>>> treeProvider)
        {
            Name = "СпособЗакупкиEditView";
            TreeProvider = treeProvider;
            Text = "Способ закупки";
            ClientSize = new Size(520, 520);

            // Top-docked controls stack with the last one added at the top, so the fields are
            // added bottom-up: "Наименование" shows first and "Главный код в ЕИС" last.
            AddField("Главный код в ЕИС", главныйКодВЕисEdit);
            AddField("Коды в ЕИС через запятую", кодыВЕисEdit);
            // The checkboxes are likewise added in reverse and show in this order: "В электронной
            // форме", "По статье 111", "Перманентный", "Актуальный".
            fields.Controls.Add(актуальныйCheck);
            fields.Controls.Add(перманентныйCheck);
            fields.Controls.Add(поСтатье111Check);
            fields.Controls.Add(вЭлектроннойФормеCheck);
            AddField("Случай размещения", случайРазмещенияCombo);
            AddField("Подтип размещения", подтипРазмещенияCombo);
            AddField("Тип размещения", типРазмещенияCombo);
            AddField("Закон", законCombo);
            AddField("Наименование", наименованиеEdit);
            // BringToFront moves the panel to the front of the z-order, so it is docked after any
            // other docked controls of the form and its Fill takes only the space they leave.
            Controls.Add(fields);
            fields.BringToFront();

            // Each property is assigned once here and wraps its own control. The enum combos go
            // through NotNull so that they match the non-nullable entity fields.
            Наименование = new StringDataSourceEx(наименованиеEdit);
            Закон = NotNull(new EnumDataSource<Закон>(законCombo));
            ТипРазмещения = NotNull(new EnumDataSource<ТипРазмещения>(типРазмещенияCombo));
            ПодтипРазмещения = NotNull(new EnumDataSource<ПодтипРазмещения>(подтипРазмещенияCombo));
            СлучайРазмещения = NotNull(new EnumDataSource<СлучайРазмещения>(случайРазмещенияCombo));
            ВЭлектроннойФорме = new CheckEditDataSource(вЭлектроннойФормеCheck);
            ПоСтатье111 = new CheckEditDataSource(поСтатье111Check);
            Перманентный = new CheckEditDataSource(перманентныйCheck);
            Актуальный = new CheckEditDataSource(актуальныйCheck);
            КодыВЕисЧерезЗапятую = new StringDataSourceEx(кодыВЕисEdit);
            ГлавныйКодВЕис = new StringDataSourceEx(главныйКодВЕисEdit);
        }

        private void AddField(string caption, Control editor)
        {
            fields.Controls.Add(editor);
            fields.Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Top });
        }

        /// <summary>The entity holds the enums as non-nullable values; an empty combo reads as the default member.</summary>
        private static IDataSource<T> NotNull<T>(IDataSource<T?> source) where T : struct
        {
            // When read, the nullable value becomes T, so null turns into default(T), the enum
            // member equal to zero. When written, T converts to T? unchanged, so the combo always
            // receives a concrete member.
            return new DataSourceAdapter<T?, T>(source, x => x ?? default(T), x => x);
        }

        public void DisableEdit()
        {
            // Only the direct children of the fields panel are touched: editors, labels and
            // checkboxes. Disabling OK as well means the dialog cannot be confirmed, only
            // cancelled.
            foreach (Control control in fields.Controls)
            {
                control.Enabled = false;
            }
            OkEnabled = false;
        }

        public IDataSource<string> Наименование { get; }
        public IDataSource<Закон> Закон { get; }
        public IDataSource<ТипРазмещения> ТипРазмещения { get; }
        public IDataSource<ПодтипРазмещения> ПодтипРазмещения { get; }
        public IDataSource<СлучайРазмещения> СлучайРазмещения { get; }
        public IDataSource<bool> ВЭлектроннойФорме { get; }
        public IDataSource<bool> ПоСтатье111 { get; }
        public IDataSource<bool> Перманентный { get; }
        public IDataSource<bool> Актуальный { get; }
        public IDataSource<string> КодыВЕисЧерезЗапятую { get; }
        public IDataSource<string> ГлавныйКодВЕис { get; }
    }
}
