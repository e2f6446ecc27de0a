/*
 * Lays out the bid editor as top-docked fields in one scrolling panel and exposes each field as a
 * typed data source that the editor and mapping interfaces read and write. Two inner panels hold
 * the single-bid fields and the group fields, and the value of one check decides which panel is
 * visible. Picking a participant raises УчастникSelected. Clicking the anti-dumping link raises
 * ShowReferenceInfo with a fixed reference. The link and the goods-cost field start hidden and
 * appear only through their SetVisible methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Utilities;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// OK/Cancel dialog of one bid (or group of bids) of a purchase: status, note, origin of the
    /// goods and their share, and either the single bid's supplier and sum or the group's count,
    /// country and preferences. The "Группа заявок" check switches between the two halves.
    /// </summary>
    public class ИнформацияОЗаявкахEditView : EditorView, ИнформацияОЗаявкахEditor.IView, IИнформацияОГруппеЗаявокMappingView
    {
        private readonly ComboBoxEdit статусEdit = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit происхождениеEdit = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly LabelControl стоимостьLabel = new LabelControl { Text = "Стоимость товаров", Dock = DockStyle.Top };
        private readonly ComboBoxEdit стоимостьEdit = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly MemoEdit примечаниеEdit = new MemoEdit { Dock = DockStyle.Top, Height = 50 };
        private readonly CheckEdit группаCheckEdit = new CheckEdit { Text = "Группа заявок", Dock = DockStyle.Top };
        private readonly HyperlinkLabelControl антидемпингLabel = new HyperlinkLabelControl { Text = "Требуется применение антидемпинговых мер", Dock = DockStyle.Top };

        /// <summary>
        /// Visible only while the group check is cleared; its height is fixed, so its content must
        /// fit in 90 px.
        /// </summary>
        private readonly Panel единичнаяPanel = new Panel { Dock = DockStyle.Top, Height = 90 };
        private readonly DXLookupControlПоставщик поставщикLookup = new DXLookupControlПоставщик { Dock = DockStyle.Top };
        private readonly TextEdit суммаEdit = new TextEdit { Dock = DockStyle.Top };

        /// <summary>
        /// Visible only while the group check is set; its height is fixed at 130 px.
        /// </summary>
        private readonly Panel группаPanel = new Panel { Dock = DockStyle.Top, Height = 130 };
        private readonly SpinEdit количествоEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit странаEdit = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly CheckEdit уисCheckEdit = new CheckEdit { Text = "Учреждение УИС", Dock = DockStyle.Top };
        private readonly CheckEdit инвалидыCheckEdit = new CheckEdit { Text = "Организация инвалидов", Dock = DockStyle.Top };

        public event Action<Поставщик> УчастникSelected;
        public event EventHandler<ReferenceInfoArgs> ShowReferenceInfo;

        public ИнформацияОЗаявкахEditView()
        {
            Name = "ИнформацияОЗаявкахEditView";
            Text = "Информация о заявке";
            ClientSize = new Size(560, 520);

            // Top-docked controls stack in reverse order of adding, because the last one added
            // docks first and lands on top. From the top, this panel reads: caption "Участник",
            // lookup, caption "Сумма", sum field.
            единичнаяPanel.Controls.Add(суммаEdit);
            единичнаяPanel.Controls.Add(new LabelControl { Text = "Сумма", Dock = DockStyle.Top });
            единичнаяPanel.Controls.Add(поставщикLookup);
            единичнаяPanel.Controls.Add(new LabelControl { Text = "Участник", Dock = DockStyle.Top });

            группаPanel.Controls.Add(инвалидыCheckEdit);
            группаPanel.Controls.Add(уисCheckEdit);
            группаPanel.Controls.Add(странаEdit);
            группаPanel.Controls.Add(new LabelControl { Text = "Страна участников", Dock = DockStyle.Top });
            группаPanel.Controls.Add(количествоEdit);
            группаPanel.Controls.Add(new LabelControl { Text = "Количество заявок", Dock = DockStyle.Top });

            // The same reverse order applies here. From the top: status caption, status, group
            // check, single panel, group panel, origin caption, origin, cost fields, note caption,
            // note, and the anti-dumping link at the bottom.
            var fields = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            fields.Controls.Add(антидемпингLabel);
            fields.Controls.Add(примечаниеEdit);
            fields.Controls.Add(new LabelControl { Text = "Примечание", Dock = DockStyle.Top });
            fields.Controls.Add(стоимостьEdit);
            fields.Controls.Add(стоимостьLabel);
            fields.Controls.Add(происхождениеEdit);
            fields.Controls.Add(new LabelControl { Text = "Происхождение товаров, работ, услуг", Dock = DockStyle.Top });
            fields.Controls.Add(группаPanel);
            fields.Controls.Add(единичнаяPanel);
            fields.Controls.Add(группаCheckEdit);
            fields.Controls.Add(статусEdit);
            fields.Controls.Add(new LabelControl { Text = "Статус", Dock = DockStyle.Top });
            Controls.Add(fields);
            // Moving the Fill panel to the front makes it dock last, so it takes only the space
            // left after any other docked controls on the form.
            fields.BringToFront();

            // Status and cost start at the given enum member and are marked NotNull. Origin is
            // built with true instead and is exposed as a nullable value.
            Статус = new EnumDataSource<СтатусЗаявки>(статусEdit, СтатусЗаявки.Допущена).NotNull();
            Примечание = new StringDataSourceEx(примечаниеEdit);
            ПроисхождениеТоваровУслуг = new EnumDataSource<ПроисхождениеТРУ>(происхождениеEdit, true);
            СтоимостьТоваровТС = new EnumDataSource<СтоимостьТоваров>(стоимостьEdit, СтоимостьТоваров.Менее50НМЦК).NotNull();

            Поставщик = new DataSourceWrapperBad<Поставщик, ILookupView<Поставщик>>(поставщикLookup);
            // Listeners get the chosen supplier only while the lookup holds a valid value.
            // Otherwise they get null, never a half-typed entry.
            Поставщик.ValueChanged += (s, e) => УчастникSelected?.Invoke(Поставщик.IsValid ? Поставщик.Value : null);
            // The sum starts empty (default null) and is limited by OnlyPositive.
            Сумма = new DecimalDataSource(суммаEdit, defaultValue: null).OnlyPositive();

            // The group count starts at 0, and the country starts at РоссийскаяФедерация.
            Количество = new IntDataSource(количествоEdit, 0);
            СтранаПоставщика = new EnumDataSource<ГосударствоПоставщика>(странаEdit, ГосударствоПоставщика.РоссийскаяФедерация).NotNull();
            УчреждениеУИС = new CheckEditDataSource(уисCheckEdit);
            ОрганизацияИнвалидов = new CheckEditDataSource(инвалидыCheckEdit);

            // One check decides which half is filled: unchecked - a single bid, checked - a group.
            var группаDs = new CheckEditDataSource(группаCheckEdit);
            // Both observers watch the same check source and wait for opposite values: false for
            // the single half, true for the group. Sync binds each result to its panel's Visible.
            // The two observers are also exposed as the Activator properties, so the mappings know
            // which half applies.
            ИнформацияОЕдиничнойЗаявкеActivator = new DataSourceValueObserver<bool>(группаDs, false).Sync(единичнаяPanel, (Panel x) => x.Visible);
            ИнформацияОГруппеЗаявокActivator = new DataSourceValueObserver<bool>(группаDs, true).Sync(группаPanel, (Panel x) => x.Visible);

            // The view passes itself as the sender of the reference request.
            антидемпингLabel.Click += (s, e) =>
                ShowReferenceInfo?.Invoke(this, new ReferenceInfoArgs(НеприкаянныеСсылки.Статья37фз44ОбАнтидемпинговыхМерах));
            // The link and the cost field start hidden; the SetVisible methods below are the only
            // way to show them.
            SetVisibleТребуютсяАнтидемпинговыеМеры(false);
            SetVisibleСтоимостьТоваров(false);
        }

        public IDataSource<СтатусЗаявки> Статус { get; }
        public IDataSource<string> Примечание { get; }
        public IDataSource<ПроисхождениеТРУ?> ПроисхождениеТоваровУслуг { get; }
        public IDataSource<СтоимостьТоваров> СтоимостьТоваровТС { get; }

        /// <summary>
        /// The concrete wrapper is public. The explicit member below hands the mapping interface
        /// the same object, typed as IDataSource&lt;Поставщик&gt;.
        /// </summary>
        public DataSourceWrapperBad<Поставщик, ILookupView<Поставщик>> Поставщик { get; }
        IDataSource<Поставщик> IИнформацияОЕдиничнойЗаявкеMappingView.Поставщик => Поставщик;
        public IDataSource<decimal?> Сумма { get; }

        public IDataSource<int> Количество { get; }
        public IDataSource<ГосударствоПоставщика> СтранаПоставщика { get; }
        public IDataSource<bool> УчреждениеУИС { get; }
        public IDataSource<bool> ОрганизацияИнвалидов { get; }

        /// <summary>
        /// Each aggregate wrapper starts empty. Its explicit interface member returns this same
        /// instance, so the view and the mappings share one source.
        /// </summary>
        public DataSourceWrapper<ИнформацияОЕдиничнойЗаявке> ИнформацияОЕдиничнойЗаявке { get; } = new DataSourceWrapper<ИнформацияОЕдиничнойЗаявке>();
        IDataSource<ИнформацияОЕдиничнойЗаявке> IИнформацияОЗаявкахMappingView.ИнформацияОЕдиничнойЗаявке => ИнформацияОЕдиничнойЗаявке;
        public IObservableValueSource<bool> ИнформацияОЕдиничнойЗаявкеActivator { get; }

        public DataSourceWrapper<ИнформацияОГруппеЗаявок> ИнформацияОГруппеЗаявок { get; } = new DataSourceWrapper<ИнформацияОГруппеЗаявок>();
        IDataSource<ИнформацияОГруппеЗаявок> IИнформацияОЗаявкахMappingView.ИнформацияОГруппеЗаявок => ИнформацияОГруппеЗаявок;
        public IObservableValueSource<bool> ИнформацияОГруппеЗаявокActivator { get; }

        public void SetVisibleТребуютсяАнтидемпинговыеМеры(bool visible)
        {
            антидемпингLabel.Visible = visible;
        }

        public void SetVisibleСтоимостьТоваров(bool visible)
        {
            // The caption and the editor are toggled together, so the caption never shows without
            // its field.
            стоимостьLabel.Visible = visible;
            стоимостьEdit.Visible = visible;
        }
    }
}
