/*
 * Carries a chosen market-analysis calculation from the desktop list to the web version. The view
 * raises ПеренестиРасчетВВеб with the selected calculation, and the handler checks it. It converts
 * it into an NMCKCalculation before the web presenter is created. It hands that object over only
 * once the web page reports it has loaded.
 */
using System;
using System.Linq;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.WebInstruments.WebНмцкАР;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка
{
	/// <summary>
	/// Реестр расчетов НМЦК методом анализа рынка. Кроме обычных действий реестра переносит
	/// выбранный расчет в веб-версию: открывает её и, когда страница загрузится, передает туда
	/// расчет (строки с кодами, количеством, единицами и ценами из реестра).
	/// </summary>
	public class РасчетНМЦКАнализРынкаDictionaryPresenter
		: SimpleFillDictionaryPresenter<РасчетНМЦКАнализРынка>
	{
		private readonly IРасчетНМЦКАнализРынкаDictionaryView view;
		private readonly Func<WebНмцкАнализРынкаPresenter> webНмцкPresenterCreator;
		private readonly IMessageView messageView;

		public РасчетНМЦКАнализРынкаDictionaryPresenter(
			PresenterId id,
			IРасчетНМЦКАнализРынкаDictionaryView dictionaryView,
			IEntityService<РасчетНМЦКАнализРынка> entityService,
			Func<bool?, IAggregateRootEditor<РасчетНМЦКАнализРынка>> editorProvider,
			Func<WebНмцкАнализРынкаPresenter> webНмцкPresenterCreator,
			IMessageView messageView)
			: base(id, dictionaryView, entityService, editorProvider)
		{
			view = dictionaryView;
			this.webНмцкPresenterCreator = webНмцкPresenterCreator;
			this.messageView = messageView;
			// Subscribed once per presenter; every click on the transfer button creates a new web
			// presenter.
			view.ПеренестиРасчетВВеб += View_ПеренестиРасчетВВеб;
		}

		private void View_ПеренестиРасчетВВеб(object sender, РасчетНМЦКАнализРынка расчет)
		{
			// A null calculation is dropped silently, while an empty one gets an info message.
			if (расчет == null)
				return;

			if (!расчет.СтрокиРасчета.Any())
			{
				messageView.Info("В расчете нет строк, переносить нечего.", "Перенос расчета в веб-версию");
				return;
			}

			// Converted before the web presenter exists, so the handler below sends a ready-made
			// snapshot, not the live entity.
			var calculation = ToNmckCalculation(расчет);
			var webPresenter = webНмцкPresenterCreator();
			// The calculation is sent once, on the first load of the page.
			webPresenter.OnPageLoaded += (s, a) =>
			{
				webPresenter.UnsubscribeNmckCreation();
				webPresenter.CreateNmck(calculation);
			};
			webPresenter.Run();
		}

		/// <summary>
		/// Builds the web model. Only Минимум maps to Min; every other method maps to Avg. A
		/// missing ДатаРасчета is replaced by the current time.
		/// </summary>
		private static NMCKCalculation ToNmckCalculation(РасчетНМЦКАнализРынка расчет)
		{
			// Rows without ПорядковыйНомер sort last and take their position in the sorted list
			// plus one. For example, numbers 2, null, 1 sort to 1, 2, null, giving Order 1, 2, 3.
			// КТРУ is preferred over ОКПД2 when it is not empty.
			return new NMCKCalculation
			{
				Id = расчет.Id.ToString(),
				CalculationName = расчет.Название,
				AggregationFunc = расчет.СпособРасчетаЦены == НМЦКАнализРынкаСпособРасчетаЦены.Минимум ? AggregationFunc.Min : AggregationFunc.Avg,
				Created = расчет.ДатаРасчета.HasValue ? new DateTimeOffset(расчет.ДатаРасчета.Value) : DateTimeOffset.Now,
				NmckItems = расчет.СтрокиРасчета
					.OrderBy(x => x.ПорядковыйНомер ?? int.MaxValue)
					.Select((строка, i) => new NMCKItem
					{
						Order = строка.ПорядковыйНомер ?? i + 1,
						Name = строка.НаименованиеТРУ,
						Okpd = string.IsNullOrEmpty(строка.КТРУ) ? строка.ОКПД2 : строка.КТРУ,
						Count = строка.Количество,
						Okei = строка.ЕдиницаИзмерения == null
							? null
							: new NMCKOkeiItem { Name = строка.ЕдиницаИзмерения.Наименование, Code = строка.ЕдиницаИзмерения.КодОКЕИ },
						Propositions = строка.РеестровыеЦены
							.Select(цена => new NMCKProposition
							{
								Supply = new NMCKSupply { RegNumber = цена.РеестровыйНомер, Price = цена.Цена }
							})
							.ToList()
					})
					.ToList()
			};
		}
	}
}
