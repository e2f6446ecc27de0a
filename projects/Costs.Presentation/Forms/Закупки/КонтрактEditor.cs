/*
 * Presents a contract entity to an editor view and keeps the view's dependent parts in step with
 * its values. The constructor wires every reaction. On load it sets the warranty entry mode and
 * expansion, the payment details tab, and the supplier participation-percent field. Later value
 * changes re-run the matching piece: the price copy in the totals, the default warranty end date,
 * the tab visibility and the percent field. The rest consists of commands called from outside:
 * filling in a generated registration number, setting delivered and paid totals, and editing or
 * formatting a supplier through a separate edit view.
 */
using System;
using System.Linq;
using Mirivex.UICommon;
using Mirivex.Presentation.DataSources;
using Costs.Domain.Справочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Infrastructure.Tools;
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Forms.Закупки
{
    public class КонтрактEditor : EntityDataSource<Контракт>
    {
        readonly Costs.Presentation.IUIFactory ui;
        readonly IКонтрактEditorView view;
        readonly ГенераторРегНомераКонтракта генераторРегНомера;
        private readonly IDataSource<Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider;
        IDataSource<СпособЗакупки> способЗакупкиProvider;
        Func<bool> isПрямойДоговор;

        public КонтрактEditor(Costs.Presentation.IUIFactory ui, IКонтрактEditorView view,
            Mirivex.Presentation.Mapping.IUIMapper uiMapper, ГенераторРегНомераКонтракта генераторРегНомера, IObservableValueProvider<Boolean> entityActivator,
            IDataSource<СпособЗакупки> способЗакупкиProvider, Func<bool> isПрямойДоговор, IDataSource<ОснованиеЗаключенияКонтрактаЕП> основаниеЗаключенияКонтрактаЕПProvider)
            : base(uiMapper, entityActivator)
        {
            this.ui = ui;
            this.view = view;
            this.генераторРегНомера = генераторРегНомера;
            this.isПрямойДоговор = isПрямойДоговор;
            this.основаниеЗаключенияКонтрактаЕПProvider = основаниеЗаключенияКонтрактаЕПProvider;
            view.ГенерироватьРегНомерClicked += new EventHandler(view_ГенерироватьРегНомерClicked);            

            // Both events copy the price into the totals, so either notification keeps the totals
            // figure in step with the price field.
            view.ЦенаКонтракта.ValueChanged += (_, _) => SetЦенаКонтрактаВИтогах();
            view.ЦенаКонтракта.ValueSet += (_, _) => SetЦенаКонтрактаВИтогах();

            // The participation percent starts hidden. СтатусПоставщикаChanged shows it again on
            // load or on a status change.
            view.SetПроцентПривлеченияVisible(false);
            view.СтатусПоставщика.ValueChanged += СтатусПоставщика_ValueChanged;

            view.Load += (s, a) =>
            {
                // Text mode is chosen only for non-blank text. The expand test below uses
                // IsNullOrEmpty, so whitespace-only text expands the warranty group without
                // switching to text mode.
                view.ВвестиСрокГарантииТекстом(view.СрокТекстом.IsValid && !string.IsNullOrWhiteSpace(view.СрокТекстом.Value));
                view.ExpandГарантия(
                     (view.СрокТекстом.IsValid && !string.IsNullOrEmpty(view.СрокТекстом.Value)
                     || view.СрокС.IsValid && view.СрокС.Value != null
                     || view.СрокДо.IsValid && view.СрокДо.Value != null));
                view.SetПлатежныеРеквизитыTabPageVisible(ПлатежныеРеквизитыTabPageVisible());
                СтатусПоставщикаChanged();
            };

            view.СрокС.ValueChanged += (s, a) =>
            {
                ВыбранСрокСГарантии();
            };

            this.способЗакупкиProvider = способЗакупкиProvider;
            // The tab visibility is recomputed when the procurement method or the single-supplier
            // basis changes. The basis value is not read by ПлатежныеРеквизитыTabPageVisible; its
            // change only triggers the recheck.
            способЗакупкиProvider.ValueChanged += (s, a) => view.SetПлатежныеРеквизитыTabPageVisible(ПлатежныеРеквизитыTabPageVisible());
            основаниеЗаключенияКонтрактаЕПProvider.ValueChanged += (_, _) => view.SetПлатежныеРеквизитыTabPageVisible(ПлатежныеРеквизитыTabPageVisible());
        }

        bool ПлатежныеРеквизитыTabPageVisible()
        {
            var способЗакупки = способЗакупкиProvider.Value;
            // A null procurement method makes the left side false, so the tab is hidden and
            // isПрямойДоговор is not called. Otherwise the tab shows only for 44-FZ contracts that
            // are not direct contracts.
            return способЗакупки?.Закон == Закон.ФЗ_44 && !isПрямойДоговор();
        }

        /// <summary>
        /// Defaults the warranty end to one year after the start, only when both fields are valid,
        /// a start is set and no end is set yet. For example, 15 March gives 15 March of the next
        /// year, and AddYears turns 29 February into 28 February. An end date already entered is
        /// never overwritten.
        /// </summary>
        private void ВыбранСрокСГарантии()
        {
            if (view.СрокС.IsValid)
            {
                if (view.СрокС.Value != null && view.СрокДо.IsValid)
                {
                    if (view.СрокДо.Value == null)
                        view.СрокДо.Value = view.СрокС.Value.Value.AddYears(1);
                }
            }
        }

        void СтатусПоставщика_ValueChanged(object sender, ValueEventArgs<СтатусПоставщика?> e)
        {
            СтатусПоставщикаChanged();
        }

        void СтатусПоставщикаChanged()
        {
            // The percent field is visible only for a valid status equal to СМП or СОНО. Any other
            // status, or an invalid value, hides it.
            view.SetПроцентПривлеченияVisible(
                view.СтатусПоставщика.IsValid
                && (
                view.СтатусПоставщика.Value == СтатусПоставщика.СМП
                || view.СтатусПоставщика.Value == СтатусПоставщика.СОНО
                ));
        }

        void AdjustСтатусПоставщика()
        {
            // Only the first supplier in the list decides the status. An empty list leaves the
            // status unchanged.
            var firstПоставщик = view.Поставщики.Value.FirstOrDefault();
            if (firstПоставщик == null) return;
            view.СтатусПоставщика.Value = ПоставщикBase.ConvertFlagsToСтатусПоставщика(firstПоставщик.СтатусПоставщикаFlags);
            СтатусПоставщикаChanged();
        }

        void SetЦенаКонтрактаВИтогах()
        {
            view.ЦенаКонтрактаВИтогах = view.ЦенаКонтракта.Value;
        }

        public void SetИсполненоИПоставленоНаСумму(decimal поставленоНаСумму, decimal оплаченоНаСумму)
        {
            view.ПоставленоНаСумму = поставленоНаСумму;
            view.ОплаченоНаСумму = оплаченоНаСумму;
        }

        void view_ГенерироватьРегНомерClicked(object sender, EventArgs e)
        {
            // The generated number is written into the internal number field first and then passed
            // to FixGenerated.
            var номерКонтракта = генераторРегНомера.Generate();
            view.ВнутреннийНомер.Value = номерКонтракта;
            генераторРегНомера.FixGenerated(номерКонтракта);
        }

        internal (ПоставщикВКонтракте, bool) EditПоставщик(ПоставщикВКонтракте o)
        {
            // A fresh edit view is created and initialised with the UI factory on every call. The
            // edited supplier and the changed flag are returned as Edit gives them.
            var t = new ПоставщикВКонтрактеEditView();
            t.Init(ui);
            var (поставщик, changed) = t.Edit(o);
            return (поставщик, changed);
        }

        internal string FormatПоставщик(Costs.Domain.Контракты.ПоставщикВКонтракте o)
        {
            // A null supplier formats as null instead of throwing.
            return o?.ToString();
        }
    }
}
