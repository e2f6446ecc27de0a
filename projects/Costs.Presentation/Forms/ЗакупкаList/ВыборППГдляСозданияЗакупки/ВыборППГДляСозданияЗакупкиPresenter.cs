/*
 * Shows a modal, grouped list of the current year's non-cancelled plan-schedule positions, both
 * ordinary and special, and turns the user's pick into a new procurement paired with an outcome
 * code. Run applies the caller-set Mode and cancel text to the view, loads both kinds of positions
 * with one filter and fills the grid. It then collapses groups by how many schedules there are, or
 * by a default customer that a subscriber may supply. The dialog result selects cancellation, an
 * unlinked empty procurement, or service-side creation from the chosen position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Services;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ПГ20;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
	public interface IВыборППГДляСозданияЗакупкиPresenter
	{
		ВыборПпгДляСозданияЗакупкиMode Mode { get; set; }
		string CancelButtonText { get; set; }
		DialogResult CancelButtonDialogResult { get; set; }
		/// <summary>
		/// Используется, чтобы предложить по умолчанию заказчика, если несколько позиций ПГ
		/// (запросы для выбранных позиций ПГ идут с фильтром по заказчику)
		/// </summary>
		event AskEventHandler<Заказчик> OnAskDefaultЗаказчик;
	}

	public enum ВыборПпгДляСозданияЗакупкиMode
	{
		НеВажно, ТолькоКонтракты, ТолькоИзвещения, Закупки615, Непутверждённые
	}

	public class ВыборППГДляСозданияЗакупкиPresenter : IВыборППГДляСозданияЗакупкиPresenter, IRunable<(Закупка, РезультатСозданияЗакупки)>
	{
		private readonly ITenderPlan20Service tenderPlan20Service;

		public ВыборПпгДляСозданияЗакупкиMode Mode { get; set; }
		public string CancelButtonText { get; set; } = "Отмена";
		public DialogResult CancelButtonDialogResult { get; set; } = DialogResult.Cancel;
		/// <summary>
		/// The pre-subscribed empty handler lets Run raise the event without a null check; a
		/// subscriber answers by setting Out on the arguments.
		/// </summary>
		public event AskEventHandler<Заказчик> OnAskDefaultЗаказчик = (a, b) => { };

		public ВыборППГДляСозданияЗакупкиPresenter(ITenderPlan20Service tenderPlan20Service)
		{
			this.tenderPlan20Service = tenderPlan20Service;
		}
		
		public (Закупка, РезультатСозданияЗакупки) Run()
		{
			using (var view = new ВыборПпгДляСозданияЗакупкиListView())
			{
				view.ShowCaption = true;
				view.Caption = "Укажите, что нужно создать: извещение или контракт, и выберите позицию плана-графика";
				view.ViewTitle = "Создание извещения/контракта на основании позиции ПГ";
				view.ShowFindPanel("Найти...");
    			view.SaveGridConfiguration = false;
				view.CancelButtonText = CancelButtonText;
				var columns = new Mirivex.Controls.GroupList.ColumnBuilder<ВыборПпгViewModel>()
					.Int("Номер позиции в плане-графике", x => x.НомерПозицииВПг)
					.Object("Наименование объекта закупки", x => x.Наименование)
					.Width(500)
					.Object("План-график", x => x.ПГ)
						.GroupByDefault()
					.Decimal("План оплат на текущий фин. год", x => x.ПланОплатНаТекущийГод, "{0:#,0.00}")
					.String("ИКЗ", x => x.ИКЗ)
					.String("ОКПД2", x => x.ОКПД2ЧерезЗапятую)							
					;
				view.Setup(columns, x => x.Id);
    			view.SetMode(Mode);
				// Positions of other years are not offered, because the local clock's year fills
				// both the schedule year and the notice placement year.
				var год = DateTime.Now.Year;
				var filter = new ППГFilter
				{
					ГодПГ = год,
					ГодРазмещенияИзвещения = год,
					Отменена = false
				};
				var ппгs = tenderPlan20Service.FindПозиции(filter);
				var озппгs = tenderPlan20Service.FindОсобыеПозиции(filter);
				var items = CreateПпгViewModels(ппгs, озппгs);
				view.Fill(items);
				if (items == null)
				{
					return (СоздатьПустуюЗакупку(выбраноИзвещение: true), РезультатСозданияЗакупки.НетПГ);
				}
				// Counts distinct schedules among the rows; with none at all the dialog is skipped
				// and an empty notice-type procurement is returned as НетПГ.
				var разныхПг = items
					.Select(x => x.ПГ)
					.Distinct()
					.Count();
				// The predicate ignores the row, so it is either true for every group, when at
				// most one schedule is present, or false for every group.
				view.CollapseBut(x => разныхПг <= 1);
				if (разныхПг == 0) { return (СоздатьПустуюЗакупку(выбраноИзвещение: true), РезультатСозданияЗакупки.НетПГ); }
				var args = new AskEventArgs<Заказчик>();
				OnAskDefaultЗаказчик(this, args);
				if (args.Out != null)
				{
					// When a default customer is supplied, the predicate matches groups whose
					// schedule's customer has the same Id as the supplied one.
					view.CollapseBut(x => x.ПГ.Заказчик.Id == args.Out.Id);
				}

				var result = view.ShowDialog();
				if (result == DialogResult.Cancel)
				{
					return (null, РезультатСозданияЗакупки.ОтмененоПользователем);
				}
				// An OK with the no-link option set returns an empty procurement shaped by the
				// view's notice-or-contract choice, without calling the service.
				if (result == DialogResult.OK && view.БезПривязкиКППГ)
				{
					return (
						СоздатьПустуюЗакупку(выбраноИзвещение: view.ВыбраноИзвещение()), 
						РезультатСозданияЗакупки.Создана
						);
				}
				// Relies on at least one selected row; only the first selection is used.
				var выбраноППГ = view.Result.First();
				if (выбраноППГ.Ппг != null)
				{
					if (view.ВыбраноИзвещение())
					{
						return (
							tenderPlan20Service.СоздатьИзвещение(выбраноППГ.Ппг.Id),
							РезультатСозданияЗакупки.СозданаИзПГ
							);
					}
					else
					{
						return (
							tenderPlan20Service.СоздатьКонтракт(выбраноППГ.Ппг.Id),
							РезультатСозданияЗакупки.СозданаИзПГ
							);
					}
				}
				// For a special position the notice-or-contract choice goes to the service as a
				// flag, instead of choosing between two calls.
				if (выбраноППГ.Озпг != null)
				{
					return (
						tenderPlan20Service.СоздатьЗакупкуПоОсобойЗакупке(выбраноППГ.Озпг.Id, view.ВыбраноИзвещение()),
						РезультатСозданияЗакупки.СозданаИзПГ
						);
				}
				return (null, РезультатСозданияЗакупки.ОтмененоПользователем);
			}
		}

		/// <summary>
		/// Ordinary positions come first and special ones follow, each row carrying exactly one of
		/// the two DTOs.
		/// </summary>
		private IEnumerable<ВыборПпгViewModel> CreateПпгViewModels(
			IList<ППГ20Dto> ппгs,
			IList<ОЗПГ20Dto> озпгs
			)
			{
				return ппгs
						.Select(x => new ВыборПпгViewModel { Ппг = x })
					.Concat(
						озпгs
							.Select(x => new ВыборПпгViewModel { Озпг = x })
					);
			}

        private Закупка СоздатьПустуюЗакупку(bool выбраноИзвещение)
        {
            var закупка = new Закупка();
			// A notice gets an explicit planning object and a contract gets a Контракт; the other
			// part is left unset.
			if (выбраноИзвещение) { закупка.ExplicitSpecifiedПланированиеЗакупки = new ПланированиеЗакупки(); }
			else { закупка.Контракт = new Контракт(); }
			return закупка;
		}


	}
}
