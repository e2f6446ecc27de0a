/*
 * Drives the dialog that sends a procurement plan-schedule to the EIS, either as a new plan or as
 * a set of position changes. The presenter binds three list presenters to the view's grids:
 * regular positions, special purchases and per-KBK totals. Checking or bulk-editing positions
 * recomputes the export count and the totals. The closing handlers cancel the dialog until the
 * data is complete. After an OK result, the version number, the failed-control version ID and the
 * attached documents are copied into the public properties, which callers read once RunDialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain.ПГ20;
using Costs.Domain.ПГ;
using Costs.Eis.FZ44.Export.XmlGenerators.ПГ20;
using Mirivex.Clr;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Domain;
using Mirivex.UICommon;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Каталоги;
using ПричинаВнесенияИзменений = Costs.Domain.ПГ20.ПричинаВнесенияИзменений;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
	public class ПланГрафикЗакупокChangesPresenter
	{
		private readonly IПланГрафикЗакупокChangesDialog view;
		private readonly IMessageView messageView;
		private readonly EditableObjectListPresenter<ПозицияПланаГрафикаЗакупокPair> позицииListPresenter;
		private readonly EditableObjectListPresenter<ОсобаяЗакупкаPair> особыеПозицииListPresenter;
		private readonly EditableObjectListPresenter<ИтоговыеПоказателиПоПозициямПГ> кбкListPresenter;
		private readonly IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor массовоеРедактированиеИнформацииОбИзмененииПозицииПГEditor;
		private readonly IDataSource<int> годDataSource;

		public ПланГрафикЗакупокChangesPresenter(
			IПланГрафикЗакупокChangesDialog view,
			IMessageView messageView,
			IПозицияПланаГрафикаЗакупокPairEditor позицияПланаГрафикаPairEditor,
			IМассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Editor массовоеРедактированиеИнформацииОбИзмененииПозицииПГEditor, 
			IDataSource<int> годDataSource)
		{
			this.view = view;
			this.view.SetВерсияLabelText("Включить изменения в версию плана-графика:");
			this.messageView = messageView;
			this.массовоеРедактированиеИнформацииОбИзмененииПозицииПГEditor = массовоеРедактированиеИнформацииОбИзмененииПозицииПГEditor;
			this.годDataSource = годDataSource;

			// Both position grids share OnCheckColumnValueChanged, so ticking a row in either one
			// refreshes the export count and the totals.
			позицииListPresenter = new EditableВерсияПГ20НаПодготовкеListPresenter(view.Grid, позицияПланаГрафикаPairEditor);
			особыеПозицииListPresenter = new EditableВерсияПГ20НаПодготовкеОсобыеListPresenter(view.ОсобыеGrid);
			кбкListPresenter = new EditableВерсияПГНаПодготовкеКБКListPresenter(view.ИтоговыеПоказателиGrid);

			view.Grid.CheckColumnValueChanged += OnCheckColumnValueChanged;
			view.ОсобыеGrid.CheckColumnValueChanged += OnCheckColumnValueChanged;

			view.OnДатаУтвержденияВерсииValueChanged += View_OnДатаУтвержденияВерсииValueChanged;

			view.Shown += View_Shown;
		}

		private void View_Shown(object sender, EventArgs e)
		{
			view.ДатаУтвержденияВерсии.Value = DateTime.Today;
		}

		private void View_OnДатаУтвержденияВерсииValueChanged(object sender, EventArgs e)
		{
			// The warning is shown only for a valid date strictly earlier than three working days
			// before today. A date exactly on that boundary leaves the warning hidden.
			if (view.ДатаУтвержденияВерсии.IsValid)
			{
				DateTime? дата = view.ДатаУтвержденияВерсии.Value;
				DateTime давностьМенее3да = new РабочийCalendarInstance().ЧерезNРабочихДней(-3);
				view.SetWarningSt21Ch15Visibility(дата.HasValue && дата < давностьМенее3да);
			}
			else
			{
				view.SetWarningSt21Ch15Visibility(false);
			}
		}

		/// <summary>
		/// Overload for sending a whole new plan. It loads no positions and attaches no bulk-edit
		/// handler; only the failed-control ID check runs on closing.
		/// </summary>
		public DialogResult RunDialog(ПланГрафикЗакупок tenderPlan)
		{
			view.SetHeaderText("Отправка плана-графика");
			view.СonfigureВыгрузкаНовогоПГVisibility();

			view.Version.Value = 0;
			view.ВерсияНеПрошедшаяКонтроль.ValueChanged += (s, a) =>
				view.SetVisibleIdВерсииНеПрошедшейКонтроль(view.ВерсияНеПрошедшаяКонтроль.IsValid && view.ВерсияНеПрошедшаяКонтроль.Value);
			view.DialogClosing += OnОтправкаНовогоПгViewClosing;
			// If tenderPlan is null, the lifted comparison null != 0 is true, so the ID field is
			// set to null.
			if (tenderPlan?.ExtId != 0) view.IDВерсииНеПрошедшейКонтроль.Value = tenderPlan?.ExtId;//подставляем в поле ID версии ПГ на которую был ответ с ошибкой
			try
			{
				DialogResult dialogResult = view.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					// The results are written only on OK. On cancel the properties keep their
					// earlier values, and ПрикрепленныеДокументы stays null if no dialog has been
					// confirmed yet.
					Version = view.Version.Value;
					// The ID is kept only while the failed-control checkbox is ticked; otherwise
					// it is reset to null even if the field holds a value.
					IDВерсииНеПрошедшейКонтроль = view.ВерсияНеПрошедшаяКонтроль.Value ? view.IDВерсииНеПрошедшейКонтроль.Value : null;
					ПрикрепленныеДокументы = view.ПрикрепленныеДокументы.IsValid ? view.ПрикрепленныеДокументы.Value : new List<ПрикрепленныйДокументПланаГрафикаЗакупок>();
				}
				return dialogResult;
			}
			finally
			{
				view.DialogClosing -= OnОтправкаНовогоПгViewClosing;
			}
		}

		/// <summary>
		/// Overload for sending changes. FillView loads the grids first, and the OK branch also
		/// copies the chosen approval date back into tenderPlan.
		/// </summary>
		public DialogResult RunDialog(ПозицииПГ20Pairs позиции, ПланГрафикЗакупок tenderPlan)
		{
			var extId = tenderPlan?.РеестровыйНомер;
			FillView(позиции, tenderPlan);

			// A non-empty registry number switches both the header text and the visibility of the
			// version block.
			var вДиалоге = !string.IsNullOrEmpty(extId);
			var headerText = string.IsNullOrEmpty(extId) ? "Отправка плана-графика" : "Отправка изменений плана-графика в ЕИС";
			view.SetHeaderText(headerText);
			view.SetВерсияLayoutVisibility(вДиалоге);
			view.ВерсияНеПрошедшаяКонтроль.ValueChanged += (s, a) =>
				view.SetVisibleIdВерсииНеПрошедшейКонтроль(view.ВерсияНеПрошедшаяКонтроль.IsValid && view.ВерсияНеПрошедшаяКонтроль.Value);
			view.DialogClosing += OnClosing;
			// Only this overload unsubscribes its closing handler in finally; the bulk-edit
			// handler is removed there as well.
			view.EditSeveral += ViewOnEditSeveral;
			view.ДатаУтвержденияВерсии.Value = tenderPlan?.ДатаУтвержденияВерсии;
			if (tenderPlan?.ExtId != 0) view.IDВерсииНеПрошедшейКонтроль.Value = tenderPlan?.ExtId;//подставляем в поле ID версии ПГ на которую был ответ с ошибкой
			try
			{
				DialogResult dialogResult = view.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					Version = view.Version.Value;
					IDВерсииНеПрошедшейКонтроль = view.ВерсияНеПрошедшаяКонтроль.Value ? view.IDВерсииНеПрошедшейКонтроль.Value : null;
					ПрикрепленныеДокументы = view.ПрикрепленныеДокументы.IsValid ? view.ПрикрепленныеДокументы.Value : new List<ПрикрепленныйДокументПланаГрафикаЗакупок>();
					if (tenderPlan != null)
						tenderPlan.ДатаУтвержденияВерсии = view.ДатаУтвержденияВерсии.IsValid ? view.ДатаУтвержденияВерсии.Value : null;
				}
				return dialogResult;
			}
			finally
			{
				view.DialogClosing -= OnClosing;
				view.EditSeveral -= ViewOnEditSeveral;
			}
		}

		/// <summary>
		/// Reads the list presenter live, so the count and the totals always reflect the current
		/// grid contents.
		/// </summary>
		public IEnumerable<ПозицияПланаГрафикаЗакупокPair> Пары => позицииListPresenter.Value;

		public IEnumerable<ОсобаяЗакупкаPair> ПарыОсобыеЗакупки => особыеПозицииListPresenter.Value;

		public int Version { get; private set; }
		public long? IDВерсииНеПрошедшейКонтроль { get; private set; }
		public ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок> ПрикрепленныеДокументы { get; private set; }

		private void ViewOnEditSeveral(object sender, EventArgs eventArgs)
		{

			// Default values offered to the bulk editor: a correction, with clarification as the
			// reason, included in the changes.
			var pgChangeRow = new МассовоеРедактированиеИнформацииОбИзмененииПозицииПГ20Params
			{
				ТипИзменения = ТипИзмененияПпг.Исправление,
				ПричинаИзменения = ПричинаВнесенияИзменений.УточнениеИнформации,
				ВключитьВИзменения = true
			};

			var pairs = позицииListPresenter.Value.ToList();
			// The fiscal year falls back to the current calendar year when the year source is
			// invalid.
			var selectedRows = массовоеРедактированиеИнформацииОбИзмененииПозицииПГEditor.Edit(pgChangeRow, pairs, годDataSource.IsValid ? годDataSource.Value : DateTime.Now.Year, msgView: messageView);
			// A null result means the bulk edit was abandoned, so the grid and the totals are left
			// untouched.
			if (selectedRows == null) return;
			// The same list passed to the editor is written back so the grid shows its current
			// state before the count and totals are recomputed.
			позицииListPresenter.Value = pairs;
			ПересчитатьИОтобразитьКоличествоПозицийКвыгрузке();
			ОбновитьДанныеИтоговыхПоказателей();
		}

		private void OnClosing(object sender, FormClosingEventArgs args)
		{
			// The checks run in order and stop at the first failure, so the user sees only one
			// error message per closing attempt.
			args.Cancel = !позицииListPresenter.IsValid;
			if (args.Cancel)
			{
				messageView.Error("Укажите необходимую информацию об изменении для всех выбранных строк", null);
				return;
			}
			args.Cancel = !особыеПозицииListPresenter.IsValid;
			if (args.Cancel)
			{
				messageView.Error("Укажите необходимую информацию об изменении для всех выбранных строк в особых закупках", null);
				return;
			}
			// Blocks closing when "version failed control" is ticked but the ID field is invalid
			// or empty.
			args.Cancel = view.ВерсияНеПрошедшаяКонтроль.IsValid && 
			              view.ВерсияНеПрошедшаяКонтроль.Value && 
			              (!view.IDВерсииНеПрошедшейКонтроль.IsValid || !view.IDВерсииНеПрошедшейКонтроль.Value.HasValue);
			if (args.Cancel)
			{
				messageView.Error("Необходимо указать ID версиии, не прошедшей контроль", null);
				return;
			}

		}

		private void OnОтправкаНовогоПгViewClosing(object sender, FormClosingEventArgs args)
		{
			args.Cancel = view.ВерсияНеПрошедшаяКонтроль.IsValid && 
			              view.ВерсияНеПрошедшаяКонтроль.Value && 
			              (!view.IDВерсииНеПрошедшейКонтроль.IsValid || !view.IDВерсииНеПрошедшейКонтроль.Value.HasValue);
			if (args.Cancel)
			{
				messageView.Error("Необходимо указать ID версиии, не прошедшей контроль", null);
			}
		}

		private void FillView(ПозицииПГ20Pairs позиции, ПланГрафикЗакупок tenderPlan)
		{
			var позицииList = позиции.ОбычныеПозицииPairs.ToList();
			var особыеПозицииList = позиции.ОсобыеПозицииPairs.ToList();
			// The new version is the EIS version plus one. For example, ВерсияЕИС 0 gives version
			// 1, the first upload, and then new or changed positions are pre-checked
			// automatically.
			var версия = tenderPlan.ВерсияЕИС + 1;
			view.Version.Value = версия;
			if (версия == 1)
				ОтметитьНовыеИИзмененные(позицииList, особыеПозицииList);
			// Regular positions are ordered by descending СравнениеСЕИС; special purchases keep
			// their incoming order.
			позицииListPresenter.Value = позицииList
				.OrderByDescending(x => x.СравнениеСЕИС)
				.ToList();
			особыеПозицииListPresenter.Value = особыеПозицииList;
			
			ОбновитьДанныеИтоговыхПоказателей();

			ПересчитатьИОтобразитьКоличествоПозицийКвыгрузке();
		}


		private void ОтметитьНовыеИИзмененные(List<ПозицияПланаГрафикаЗакупокPair> позицииList, List<ОсобаяЗакупкаPair> особыеПозицииList)
		{
			// Overwrites any existing flag: unchanged positions are unchecked, and new or modified
			// ones are checked.
			foreach (var позицияPair in позицииList)
				позицияPair.ВключитьВИзменения = позицияPair.НоваяПозиция || позицияPair.ПозицияИзменена;
			foreach (var особаяPair in особыеПозицииList)
				особаяPair.ВключитьВИзменения = особаяPair.НоваяПозиция || особаяPair.ПозицияИзменена;
		}

		private void OnCheckColumnValueChanged(object sender, EventArgs args)
		{
			ПересчитатьИОтобразитьКоличествоПозицийКвыгрузке();
			ОбновитьДанныеИтоговыхПоказателей();
		}

		private void ОбновитьДанныеИтоговыхПоказателей()
		{
			кбкListPresenter.Value = ИтоговыеПоказатели();
		}

		/// <summary>
		/// Builds the per-KBK totals from four sources, skipping cancelled positions in all of
		/// them. New positions count only when checked, using their ЭЭ data. Existing positions
		/// always count, using the ЭЭ data when checked and the EIS data otherwise. Each source
		/// groups payment plans by KBK for the fiscal year. The combined results are then regrouped
		/// by KBK and merged, so a KBK that appears in both a new regular position and an existing
		/// special one ends up as a single row.
		/// </summary>
		public List<ИтоговыеПоказателиПоПозициямПГ> ИтоговыеПоказатели()
		{
			var финансовыйГод = годDataSource.IsValid ? годDataSource.Value : DateTime.Now.Year;

			// An unchecked new position contributes nothing to the totals, because it has no EIS
			// counterpart to fall back on.
			var новыеВключенные =
			(from p in Пары.WithEnumerable()
				.Where(x => x.ВключитьВИзменения && x.НоваяПозиция && x.ТипИзменения != ТипИзмененияПпг.Отмена)
				.SelectWith(x => x.ПозицияЭЭ)
				.SelectWithMany(p => p.ПланыОплаты)
				.GroupBy(p => p.КБК, new KBKEqualityComparer())

			 select new ИтоговыеПоказателиПоПозициямПГ(p.Key, p.ToList(), финансовыйГод));

			var новыеОсобыеВключенные =
			(from p in ПарыОсобыеЗакупки.WithEnumerable()
				.Where(x => x.ВключитьВИзменения && x.ТипИзменения != ТипИзмененияПпг.Отмена && x.НоваяПозиция)
				.SelectWith(x => x.ОсобаяПозицияЭЭ)
				.SelectWithMany(p => p.ПланыОплаты)
				.GroupBy(p => p.КБК, new KBKEqualityComparer())

			 select new ИтоговыеПоказателиПоПозициямПГ(p.Key, p.ToList(), финансовыйГод));

			// The choice between ЭЭ and EIS data shows the effect of excluding a change: the
			// totals keep the published figures for that position.
			var существующие =
			(from p in Пары.WithEnumerable()
				.Where(x => !x.НоваяПозиция && x.ТипИзменения != ТипИзмененияПпг.Отмена)
				.SelectWith(x => x.ВключитьВИзменения ? x.ПозицияЭЭ : x.ПозицияЕИС)
				.SelectWithMany(p => p.ПланыОплаты)
				.GroupBy(p => p.КБК, new KBKEqualityComparer())

			 select new ИтоговыеПоказателиПоПозициямПГ(p.Key, p.ToList(), финансовыйГод));

			var особыеСуществующие =
			(from p in ПарыОсобыеЗакупки.WithEnumerable()
				.Where(x => x.ТипИзменения != ТипИзмененияПпг.Отмена && !x.НоваяПозиция)
				.SelectWith(x => x.ВключитьВИзменения ? x.ОсобаяПозицияЭЭ : x.ОсобаяПозицияЕИС)
				.SelectWithMany(p => p.ПланыОплаты)
				.GroupBy(p => p.КБК, new KBKEqualityComparer())

			 select new ИтоговыеПоказателиПоПозициямПГ(p.Key, p.ToList(), финансовыйГод));

			// The two-argument constructor merges partial totals for the same KBK; the year was
			// already applied when each partial total was built.
			return новыеВключенные.Concat(новыеОсобыеВключенные).Concat(существующие).Concat(особыеСуществующие)
				.GroupBy(p => p.Кбк, new KBKEqualityComparer())
				.Select(g => new ИтоговыеПоказателиПоПозициямПГ(g.Key, g.ToList()))
				.ToList();
		}

		private void ПересчитатьИОтобразитьКоличествоПозицийКвыгрузке()
		{
			// Only regular positions are counted; checked special purchases do not add to the
			// number shown.
			int countКВыгрузке = Пары.Count(x => x != null && x.ВключитьВИзменения);
			view.SetКоличествоПозицийКВыгрузке(countКВыгрузке);
		}
	}
}
