/*
 * Base for reports built from one or more purchases. Run loads the purchases behind a wait form,
 * validates each with the subclass rule, and only if none is rejected hands generation, the
 * template file and the sheet creator to the Excel service. Subclasses supply the window title,
 * validation, sheet creator and report content.
 */
using System;
using Costs.Controls;
using Costs.Domain.ServerInteraction;
using Costs.Domain.Закупки;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Excel;
using Mirivex.Excel.Domain.ClassicGenerator;

namespace Costs.Presentation.Presenters.Отчеты
{
	public abstract class ОтчетПоЗакупкеPresenter : IОтчетПоЗакупкеPresenter
	{
		private readonly string templateFileName;
		private readonly IMessageView messageView;
		private readonly IОтчетыXlsService _отчетыXlsService;

		public abstract string ЗаголовокОкна { get; }

		public abstract IExcelListCreator ExcelListCreator { get; }

		protected ОтчетПоЗакупкеPresenter(string templateFileName, IMessageView messageView,
			IОтчетыXlsService отчетыXlsService)
		{
			this.templateFileName = templateFileName;
			this.messageView = messageView;
			_отчетыXlsService = отчетыXlsService;
		}

		public virtual bool ПоказыватьДляОтчета(ЗакупкаDto закупка)
		{
			return true;
		}

		public void Run([NotNull] Func<Закупка> getЗакупкаFunc)
		{
			// The single-purchase overload wraps the result in a one-element array and reuses the
			// array path.
			Run(() => new[] {getЗакупкаFunc()});
		}

		public void Run([NotNull] Func<Закупка[]> getЗакупкиFunc)
		{
			if (getЗакупкиFunc == null) throw new ArgumentNullException("getЗакупкиFunc");

			var закупки = new Закупка[0];
			using (var waitForm = new WaitForm(GlobalFormObjects.MainForm, "Обработка закупок..."))
			{
				try
				{
					// The wait form is hidden in finally, so it closes on early returns and
					// exceptions alike; the first purchase with errors stops the run.
					waitForm.Показать();
					закупки = getЗакупкиFunc();
					foreach (var closed in закупки)
					{
						ValidationResult validationResult = InnerВалидироватьЗакупкуДляОтчета(closed);
						if (validationResult.HasErrors())
						{
							messageView.Error(validationResult.ErrorsToString());
							return;
						}
						// Warnings end the run here unless the user chooses to continue.
						if (validationResult.HasWarnings())
						{
							if (!messageView.Question(validationResult.WarningsToString() + "\r\nПродолжить?", "Мы обнаружили что-то странное", true))
								return;
						}
					}
				}
				finally
				{
					waitForm.Скрыть();
				}
			}

			// Generation is passed as a delegate, so the report is built when the Excel service
			// calls it, not here.
			_отчетыXlsService.СформироватьИСохранитьОтчетВExcel(() => Generate(закупки), templateFileName, ExcelListCreator);
		}

		public ValidationResult ВалидироватьЗакупкуДляОтчета([NotNull] Закупка закупка)
		{
			if (закупка == null) throw new ArgumentNullException("закупка");

			return InnerВалидироватьЗакупкуДляОтчета(закупка);
		}

		protected abstract ValidationResult InnerВалидироватьЗакупкуДляОтчета([NotNull] Закупка закупка);

		protected abstract ОбычныйОтчет Generate([NotNull] Закупка[] закупки);
	}
}
