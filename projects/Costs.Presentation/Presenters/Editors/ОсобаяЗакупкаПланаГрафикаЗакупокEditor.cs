/*
 * Edits a special purchase in the procurement schedule and keeps its ИКЗ and item number in step
 * with the form. When the view is shown, the presenter builds an ИКЗ generator from the selected
 * customer's ИКУ, recomputes the ИКЗ whenever the number, year or payment plan changes, and
 * assigns a number for the chosen year. Before the view is filled, it asks the user to complete a
 * missing ИКУ, and it stops filling if the ИКУ is still invalid. On close, it compares the
 * generated ИКЗ with the stored one and asks before overwriting it.
 */
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.Interfaces;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Presentation.Forms.ПланГрафик20;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.View.Editors;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Presenters.Editors
{
	public class ОсобаяЗакупкаПланаГрафикаЗакупокEditor : ModalEditorPresenter<ОсобаяЗакупкаПланаГрафикаЗакупок>
	{
		private readonly IОсобаяЗакупкаПланаГрафикаЗакупокEditView view;
		private readonly IMessageView messageView;
		private ИКЗDomainGeneratorИППГ20 икзGenerator;
		private Func<IЗаказчикEditor> заказчикEditorProvider;
		private IЗаказчикService заказчикService;
		private IDataSource<Заказчик> заказчикDataSource;
		private readonly Func<int, int> новыйНомерДляГода;
		/// <summary>
		/// Set only in Edit mode, when the view is shown. Later it lets a year change back to the
		/// original year restore the original number.
		/// </summary>
		private (int год, int номер) initialYearNumber;

		public ОсобаяЗакупкаПланаГрафикаЗакупокEditor(IОсобаяЗакупкаПланаГрафикаЗакупокEditView view, IUIMapper uiMapper,
			Func<IЗаказчикEditor> заказчикEditorProvider, IЗаказчикService заказчикService, IDataSource<Заказчик> заказчикDataSource,
			Func<int, int> новыйНомерДляГода, IMessageView messageView)
			: base(view, uiMapper)
		{
			this.view = view;
			this.заказчикEditorProvider = заказчикEditorProvider;
			this.заказчикService = заказчикService;
			this.заказчикDataSource = заказчикDataSource;
			this.новыйНомерДляГода = новыйНомерДляГода;
			this.messageView = messageView;
			// Both Shown handlers run in the order they are subscribed. The ИКЗ generator is
			// created only here, so View_Closed and the recalculation methods need the view to
			// have been shown first.
			view.Shown += ИтоговаяПозицияПланаЗакупокEditViewShown;
			view.Closed += View_Closed;
			view.Shown += View_Shown;
		}

		protected override ОсобаяЗакупкаПланаГрафикаЗакупок CreateEntityOnAddNew() => new ОсобаяЗакупкаПланаГрафикаЗакупок();

		private void View_Closed(object sender, EventArgs e)
		{
			var editedEntity = GetEditedObject();
			// Nothing changes unless both the generated and the stored ИКЗ parse. The
			// registry-number flag lets НадоМенятьИКЗ decide whether the difference matters, and
			// its message becomes the question shown to the user.
			var результат = икзGenerator.Generate(editedEntity);
			if (!ИКЗ.IsParsableИКЗ(результат) || !ИКЗ.IsParsableИКЗ(editedEntity.Икз)) return;
			var result = ИКЗППГ20.Parse(результат).НадоМенятьИКЗ(ИКЗППГ20.Parse(editedEntity.Икз), !string.IsNullOrEmpty(editedEntity.РеестровыйНомер));
			if (result.Equal) return;
			// Only the "Изменить" answer overwrites Икз. Otherwise the stored value is kept.
			if (messageView.Question(result.Message, "", "Изменить", "Продолжить без изменения"))
				editedEntity.Икз = (string)результат;
		}

		private void View_Shown(object sender, EventArgs e)
		{
			// The authorised-organisation control is enabled only when the centralised-purchase
			// value is valid and true. It is evaluated once here and again on every change.
			view.UpdateУполномоченнаяEnabled(view.ЦентрализованнаяЗакупка.IsValid && view.ЦентрализованнаяЗакупка.Value);

			view.ЦентрализованнаяЗакупка.ValueChanged += (s, a) =>
				view.UpdateУполномоченнаяEnabled(view.ЦентрализованнаяЗакупка.IsValid && view.ЦентрализованнаяЗакупка.Value);
		}

		protected override bool BeforeFillView(ОсобаяЗакупкаПланаГрафикаЗакупок entity)
		{
			// The user gets a chance to fix the customer's ИКУ first. If it is still invalid,
			// false is returned and base.BeforeFillView is not called.
			РедактированиеИнфЗаказчикаЕслиНеУказанИКУ();
			if (new ИКУ(заказчикDataSource.Value?.ИКУ).IsValid() == false) return false;
			base.BeforeFillView(entity);
			return true;
		}

		private void РедактированиеИнфЗаказчикаЕслиНеУказанИКУ()
		{
			// With no customer, only a message is shown, because there is no record to open for
			// editing.
			if (заказчикDataSource.Value == null)
			{
				view.ShowInfo("Автоматическое формирование ИКЗ недоступно: не выбран заказчик.");
			}
			else if (new ИКУ(заказчикDataSource.Value?.ИКУ).IsValid() == false && заказчикEditorProvider != null)
			{
				view.ShowInfo("Для формирования ИКЗ позиции плана закупки необходимо указать ИКУ заказчика (20 символов).\r\n");
				// Opens the customer editor on its organisation tab. A null result leaves the data
				// source as it was.
				var modifiedЗаказчик = заказчикEditorProvider().ModalEdit(заказчикDataSource.Value.Id, ЗаказчикEditViewTab.Организация);
				if (modifiedЗаказчик != null)
				{
					заказчикDataSource.Value = null; //т.к. mapper отслеживает только изменения на приравнивании поля, а не его свойств, то нужно сбросить, чтобы обновить значения заказчика на форме
					заказчикDataSource.Value = modifiedЗаказчик;
				}
			}
		}

		private void ИтоговаяПозицияПланаЗакупокEditViewShown(object sender, EventArgs e)
		{
			// A null ИКУ is passed through when no customer is selected.
			икзGenerator = new ИКЗDomainGeneratorИППГ20(заказчикDataSource.Value?.ИКУ);
			ПересчитатьИКЗИОтправитьВоView();
			view.Номер.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();
			view.ГодРазмещенияИзвещения.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();
			view.ПланОплаты.ValueChanged += (_, __) => ПересчитатьИКЗИОтправитьВоView();

			if (Mode == EditorMode.Edit)
			{
				// The initial year and number are captured before the year-driven renumbering
				// handler is attached, so they reflect the loaded entity.
				initialYearNumber = (view.ГодРазмещенияИзвещения.Value, view.Номер.Value);
				ПересчитатьИКЗИОтправитьВоView();
			}
			if (Mode == EditorMode.Add) ПересчитатьНомерПозицииСУчетомГода();

			// Subscribed after the ИКЗ handlers, so on a year change the ИКЗ is recomputed first
			// and then the item is renumbered.
			view.ГодРазмещенияИзвещения.ValueChanged += (_, __) => ПересчитатьНомерПозицииСУчетомГода();
		}

		private void ПересчитатьИКЗИОтправитьВоView()
		{
			if (view.НомерППГ.IsValid && String.IsNullOrEmpty(view.НомерППГ.Value)) //Если ППГ проставлена, то ИКЗ генерируется в другом месте, а тут его не трогаем в форме. 
			{
				view.SetРезультатФормированияИКЗ(икзGenerator.Generate(GetEditedObject()));
			}
		}

		private void ПересчитатьНомерПозицииСУчетомГода()
		{
			// A missing or implausible year is replaced with the current year. For example, 0
			// becomes DateTime.Today.Year.
			if (!view.ГодРазмещенияИзвещения.IsValid || view.ГодРазмещенияИзвещения.Value < 1900) view.ГодРазмещенияИзвещения.Value = DateTime.Today.Year;
			if (новыйНомерДляГода == null || !view.ГодРазмещенияИзвещения.IsValid) return;

			var год = view.ГодРазмещенияИзвещения.Value;
			// In Edit mode, returning to the original year restores the original number instead of
			// requesting a new one.
			var isEditModeSoNotSelectedNewYear = Mode == EditorMode.Edit && год == initialYearNumber.год;
			view.SetНомер(isEditModeSoNotSelectedNewYear
				? initialYearNumber.номер
				: новыйНомерДляГода.Invoke(год));
			// The new number changes the ИКЗ, so the ИКЗ is regenerated.
			ПересчитатьИКЗИОтправитьВоView();
		}
	}
}
