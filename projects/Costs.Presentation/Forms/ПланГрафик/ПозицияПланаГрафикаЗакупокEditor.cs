/*
 * Drives the modal editor for one plan-schedule position and wires its listeners when the view is
 * shown. It keeps the position number in step with the notice year and rebuilds the ИКЗ preview
 * whenever one of its parts changes. On close it offers to replace a stored ИКЗ that differs from
 * a recomputed one. Before the view is filled, it may open the customer editor so that an ИКУ can
 * be entered.
 */
using System;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Presentation.Exceptions;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Editors;

namespace Costs.Presentation.Forms.ПланГрафик
{
    public class ПозицияПланаГрафикаЗакупокEditor : ModalEditorPresenter<ПозицияПланаГрафикаЗакупок>
    {
        private readonly IПозицияПланаГрафикаЗакупокEditView view;
        private readonly ValidationFailsResultPresenter validationFailsResultPresenter;
        private readonly IDataSource<Заказчик> заказчикDataSource;
        private readonly ИКЗDomainGeneratorППГ20 икзGenerator;
        private readonly Func<IЗаказчикEditor> заказчикEditorProvider;
        private readonly IЗаказчикService заказчикService;

        /// <summary>
        /// Сервис для формирования номера новой позиции ПГ
        /// </summary>
        private readonly Func<int, int> новыйНомер;

        /// <summary>
        /// Holds the year and number of an existing position, captured when it is shown in Edit
        /// mode. If the year is changed back to this value, the original number is restored instead
        /// of drawing a new one.
        /// </summary>
        private (int финансовыйГод, int номер) initialYearNumber;
        private readonly IMessageView messageView;

        /// <summary>
        /// ПГ
        /// </summary>
        public string StatisticsFormId => "TenderPlan20Position";

        private void СлушаемИзменениеСоставныхЧастейИКЗ()
        {
            // These four fields feed the ИКЗ, so a change to any of them refreshes the preview.
            // They are subscribed from the Shown handler, so they react only once the view is
            // shown.
            view.Номер.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();
            view.ГодРазмещенияИзвещения.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();
            view.ПланОплаты.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();
            view.ОКПД2.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();
        }

        private void ПересчитатьИКЗИОтправитьВоView()
        {
            // The preview is rebuilt only while no registry number is entered. A valid, non-empty
            // registry number leaves the shown ИКЗ alone.
            if (view.РеестровыйНомерППГ.IsValid && string.IsNullOrEmpty(view.РеестровыйНомерППГ.Value))
            {
                view.SetРезультатФормированияИКЗ(икзGenerator.Generate(GetEditedObject()));
            }
        }

        public ПозицияПланаГрафикаЗакупокEditor(
            IПозицияПланаГрафикаЗакупокEditView view,
            IUIMapper uiMapper,
            ValidationFailsResultPresenter validationFailsResultPresenter,
            IDataSource<Заказчик> заказчикDataSource,
            ИКЗDomainGeneratorППГ20 икзGenerator,
            IЗаказчикService заказчикService,
            Func<IЗаказчикEditor> заказчикEditorProvider,
            Func<int, int> новыйНомер, 
            IMessageView messageView)
            : base(view, uiMapper)
        {
            this.view = view;
            this.validationFailsResultPresenter = validationFailsResultPresenter;
            // Two Shown handlers are attached, and they run in subscription order. The numbering
            // and ИКЗ listeners are therefore in place before View_Shown sets the default year and
            // fires its change.
            this.view.Shown += ПозицияПланаЗакупокEditViewShown;
            this.заказчикEditorProvider = заказчикEditorProvider;
            this.заказчикDataSource = заказчикDataSource;
            this.икзGenerator = икзGenerator;
            this.заказчикService = заказчикService;
            this.новыйНомер = новыйНомер;
            this.messageView = messageView;
            view.Shown += View_Shown;
            view.ОбщественноеОбсуждениеОбязательно.ValueChanged += ОбщественноеОбсуждениеОбязательно_ValueChanged;
            view.Closed += View_Closed;
        }

        protected override ПозицияПланаГрафикаЗакупок CreateEntityOnAddNew() => new ПозицияПланаГрафикаЗакупок();

        private void View_Closed(object sender, EventArgs e)
        {
            var editedObject = GetEditedObject();
            var икзПересчитанный = икзGenerator.Generate(editedObject);
            // If either the recomputed or the stored ИКЗ cannot be parsed, no comparison is made
            // and the stored value is kept.
            if (!ИКЗ.IsParsableИКЗ(икзПересчитанный) || !ИКЗ.IsParsableИКЗ(editedObject.Икз))
            {
                return;
            }

            var икзCompareResult = ИКЗППГ20.Parse(икзПересчитанный)
                .НадоМенятьИКЗ(ИКЗППГ20.Parse(editedObject.Икз), !string.IsNullOrEmpty(editedObject.РеестровыйНомер));
            if (икзCompareResult.Equal)
            {
                return;
            }

            // Only the "Изменить" answer replaces the stored ИКЗ; the other answer keeps it.
            if (messageView.Question(икзCompareResult.Message, "", "Изменить", "Продолжить без изменения"))
            {
                editedObject.Икз = икзПересчитанный;
            }
        }

        private void ОбщественноеОбсуждениеОбязательно_ValueChanged(object sender, ValueEventArgs<bool?> e)
        {
            // An invalid or null value counts as false, so the field shows only when the value is
            // explicitly true.
            view.SetОбщественноеОбсуждениеВЕИСVisible(e.ValueState.IsValid && e.ValueState.Value.HasValue && e.ValueState.Value.Value);
        }

        private void View_Shown(object sender, EventArgs e)
        {
            // Показывать/скрывать поле организатор
            view.UpdateОрганизаторVisible(view.СовместныеТорги);

            // Блокировать/разблокировать поле Уполномоченная организация
            view.UpdateУполномоченнаяEnabled(view.ЦентрализованнаяЗакупка.IsValid && view.ЦентрализованнаяЗакупка.Value);

            // Блокировать/разблокировать поле Уполномоченная организация
            // после обновления ЦентрализованнаяЗакупка
            view.ЦентрализованнаяЗакупка.ValueChanged +=
                (s, a) => view.UpdateУполномоченнаяEnabled(view.ЦентрализованнаяЗакупка.IsValid && view.ЦентрализованнаяЗакупка.Value);

            if (Mode == EditorMode.Add)
            {
                // Совместные торги
                view.СовместныеТорги.Value = СовместныеТорги.Нет;
                if (AddMode == EditorAddMode.Add)
                {
                    // Only a plain add defaults the year to the current one. Firing the change
                    // makes the listeners renumber the position and refresh the ИКЗ.
                    view.ГодРазмещенияИзвещения.Value = DateTime.Today.Year;
                    view.ГодРазмещенияИзвещения.FireValueChanged();
                }
            }
        }

        protected override bool BeforeFillView(ПозицияПланаГрафикаЗакупок entity)
        {
            РедактированиеИнфЗаказчикаЕслиНеУказанИКУ();
            // Returns whether the customer's ИКУ is valid after the customer editor above has run;
            // with no customer, null is passed to ИКУ.
            return new ИКУ(заказчикDataSource.Value?.ИКУ).IsValid();
        }

        private void РедактированиеИнфЗаказчикаЕслиНеУказанИКУ()
        {
            if (заказчикDataSource.Value == null)
            {
                view.ShowInfo("Автоматическое формирование ИКЗ недоступно: не выбран заказчик.");
                return;
            }

            // There is nothing to prompt for when the ИКУ is already valid or no customer editor
            // is supplied.
            if (new ИКУ(заказчикDataSource.Value?.ИКУ).IsValid() || заказчикEditorProvider == null)
            {
                return;
            }

            view.ShowInfo("Для формирования ИКЗ позиции плана-графика необходимо указать ИКУ заказчика (20 символов).\r\n");
            var editor = заказчикEditorProvider();
            Заказчик заказчик = editor.ModalEdit(заказчикDataSource.Value.Id, ЗаказчикEditViewTab.Организация);
            if (заказчик == null)
                return;

            // The value is reset to null first, so the edited customer is assigned as a change
            // from null rather than from the previous customer.
            заказчикDataSource.Value = null;
            заказчикDataSource.Value = заказчик;
        }

        private void ПозицияПланаЗакупокEditViewShown(object sender, EventArgs e)
        {
            if (Mode == EditorMode.Add)
            {
                ПересчитатьНомерПозицииСУчетомГода();
            }

            view.ГодРазмещенияИзвещения.ValueChanged += (_, __) => ПересчитатьНомерПозицииСУчетомГода();

            СлушаемИзменениеСоставныхЧастейИКЗ();
            if (Mode == EditorMode.Edit)
            {
                // Captured after the view is filled and before any year change, so it holds the
                // stored year and number.
                initialYearNumber = (view.ГодРазмещенияИзвещения.Value, view.Номер.Value);
                ПересчитатьИКЗИОтправитьВоView();
            }
        }
        
        protected override void OnErrorsOccured(ErrorsEventArgs arg)
        {
            validationFailsResultPresenter.ShowErrors(arg.FailsResult, arg.Title);
        }

        /// <summary>
        /// Обновляет номер позиции ПГ при смене года или выбора кнопки добавления
        /// </summary>
        private void ПересчитатьНомерПозицииСУчетомГода()
        {
            if (новыйНомер == null || !view.ГодРазмещенияИзвещения.IsValid)
            {
                return;
            }

            var годРазмещения = view.ГодРазмещенияИзвещения.Value;
            // Example: when editing position 7 of 2025, switching to 2026 draws новыйНомер(2026),
            // and switching back to 2025 restores 7.
            bool yearNotChanged = Mode == EditorMode.Edit && годРазмещения == initialYearNumber.финансовыйГод;
            view.SetНомер(yearNotChanged ? initialYearNumber.номер : новыйНомер(годРазмещения));

            // The ИКЗ is refreshed here from the number just set.
            ПересчитатьИКЗИОтправитьВоView();
        }
    }
}
