/*
 * Lists purchase DTOs for the year and customer chosen in the view, and passes the selected
 * purchases either to a report presenter or to a send delegate. Every reload goes through
 * UpdateListWithProgress, which runs UpdateList inside a ProgressForm wait tied to the view. That
 * path is used by Run, the refresh button and both filter controls. Both export handlers load full
 * Закупка entities by id from the entity service before passing them on, because the grid holds
 * only DTOs.
 */
using System;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Presentation.Filters;
using JetBrains.Annotations;
using Costs.Presentation.Presenters.Отчеты;
using Mirivex.Controls;
using Mirivex.Presentation;
using Costs.Domain.Закупки;
using Costs.Domain.ServerInteraction;
using Mirivex.UICommon;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Presentation.Presenters.Dictionary
{
	/// <summary>
	/// List of purchases for a given report or register export, filtered by year and customer.
	/// </summary>
	public class ОтчетПоЗакупкеDictionaryPresenter : BasePresenter, IRunable
	{
		private readonly IView view;
		private readonly IЗакупкаDtoService закупкаDtoServiceProvider;
		private readonly IEntityDictionaryService<Закупка> entityService;
		private readonly IОтчетПоЗакупкеPresenter отчетПоЗакупкеPresenter;
		/// <summary>
		/// May be null, which hides the send button; its bool result is not read anywhere in this
		/// class.
		/// </summary>
		private readonly Func<Закупка, bool> отправить2ЕИС;

		public ОтчетПоЗакупкеDictionaryPresenter(
			PresenterId id,
			IView view,
			IЗакупкаDtoService закупкаDtoServiceProvider,
			IEntityDictionaryService<Закупка> entityService,
			IОтчетПоЗакупкеPresenter отчетПоЗакупкеPresenter,
			Func<Закупка, bool> отправить2ЕИС) : base(id, view)
		{
			this.view = view;
			this.закупкаDtoServiceProvider = закупкаDtoServiceProvider;
			this.entityService = entityService;
			this.отчетПоЗакупкеPresenter = отчетПоЗакупкеPresenter;
			this.отправить2ЕИС = отправить2ЕИС;
			// Without a report presenter the view's title is left unchanged.
			if (отчетПоЗакупкеPresenter != null)
				view.Title = отчетПоЗакупкеPresenter.ЗаголовокОкна;

			view.ОбновитьClicked += ViewOnОбновитьClicked;

			// Changing either filter reloads the list at once.
			view.ГодЗаказчикFilter.Год.ValueChanged += (a, b) => UpdateListWithProgress();
			view.ГодЗаказчикFilter.Заказчик.ValueChanged += (a, b) => UpdateListWithProgress();
			view.Export2ExcelClicked += ViewOnExport2ExcelClicked;
			view.Export2ЕИСClicked += ViewOnExport2ЕИСClicked;
			view.SelectionChanged += ViewOnSelectionChanged;
			// A null report presenter or send delegate hides the matching button.
			view.Export2ExcelVisible = отчетПоЗакупкеPresenter != null;
			view.Export2ЕИСVisible = отправить2ЕИС != null;
		}

		private void ViewOnSelectionChanged(object sender, EventArgs eventArgs)
		{
			// A null current item disables both export buttons together.
			var selectedItems = view.GetSelected();
			// Both buttons follow only the single current item, while the Excel export uses the
			// whole multi-selection.
			view.Export2ExcelEnabled = selectedItems != null;
			view.Export2ЕИСEnabled = selectedItems != null;
		}

		private void ViewOnExport2ЕИСClicked(object sender, EventArgs eventArgs)
		{
			var dto = view.GetSelected();
			if (dto == null)
			{
				return;
			}
			// Loads the full entity for the DTO's id and hands it to the delegate, discarding the
			// delegate's return value.
			var entity = entityService.Get(dto.Id);
			отправить2ЕИС(entity);
		}

		private void ViewOnExport2ExcelClicked(object sender, EventArgs eventArgs)
		{
			// The Excel button is visible only when a report presenter was given, which is what
			// lets this handler call it without a null check.
			var selectedItems = view.GetSelectedItems();
			if (selectedItems == null || selectedItems.Count == 0)
			{
				return;
			}

			// Purchases are loaded inside the report's wait form; ids that load as null are
			// skipped.
			отчетПоЗакупкеPresenter.Run(
				() => selectedItems.Select(c => entityService.Get(c.Id)).Where(c => c != null).ToArray());
		}

		private void ViewOnОбновитьClicked(object sender, EventArgs eventArgs)
		{
			UpdateListWithProgress();
		}

		private void UpdateListWithProgress()
		{
			// The view is passed as the owner of the progress form.
			ProgressForm.Wait(UpdateList, view);
		}

		private void UpdateList()
		{
			// Builds the filter from the view, then applies the "all" preset on the activity year.
			var fieldToProperty = ЗакупкаEntityFilter.CreateЗакупкаDtoFilterFromView(view.ГодЗаказчикFilter);
			// The year filter is still sent separately to GetDtoAll below.
			PredefinedЗакупкаDtoFilterHelper.AssignFilter(PredefinedЗакупкаDtoFilter.Все, fieldToProperty, fieldToProperty.ГодАктивности);

			// When a year is chosen its value is passed; with no year chosen the argument is 0.
			// The report presenter, if any, then drops rows its ПоказыватьДляОтчета rejects.
			var закупки =
				закупкаDtoServiceProvider.GetDtoAll(fieldToProperty, ЗакупкаDtoProperties.All,
						view.ГодЗаказчикFilter.Год.IsValueChosen ? view.ГодЗаказчикFilter.Год.Value : 0)
					.Where(c => отчетПоЗакупкеPresenter == null || отчетПоЗакупкеPresenter.ПоказыватьДляОтчета(c))
					.ToList();
			view.UpdateList(закупки);
		}

		public void Run()
		{
			// The list is loaded before the tab is shown, so the tab opens already filled.
			UpdateListWithProgress();
			view.ShowInTab();
		}

		public interface IView : Mirivex.UICommon.IView, ISynchronizeInvoke, IWin32Window
		{
			event EventHandler Export2ExcelClicked;
			event EventHandler Export2ЕИСClicked;
			event EventHandler ОбновитьClicked;

			event EventHandler SelectionChanged;
			ЗакупкаDto GetSelected();
			List<ЗакупкаDto> GetSelectedItems();
			void UpdateList(IEnumerable<ЗакупкаDto> закупки);

			IГодЗаказчикFilter ГодЗаказчикFilter { get; }
			string Title { get; set; }
			bool Export2ExcelVisible { get; set; }
			bool Export2ЕИСVisible { get; set; }
			bool Export2ExcelEnabled { get; set; }
			bool Export2ЕИСEnabled { get; set; }
		}
	}
}
