/*
 * View contract for a monthly 223 report. The user picks Заказчик and Месяц, and the presenter
 * fills section 2 totals and section 3 grid items. The view raises separate events for refresh,
 * xls export, mode change, opening a purchase and each breakdown kind. ПоказатьРасшифровку is the
 * one method here that shows a breakdown list with its caption.
 */
using System;
using System.Collections.Generic;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;
using ДоляРосТоваровРежим = Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ.ДоляРосТоваровРежим;
using Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ;
using JetBrains.Annotations;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ЕжемесячныйОтчетПо223ФЗ
{
	public interface IЕжемесяныйОтчет223ФЗView : IView
	{
		event ObjectHandler<Отчет223ЗакупкаDto> OpenЗакупкаClick;

		event EventHandler СохранитьВXlsClicked;

		event EventHandler OnRefreshРаздел3Clicked;

		event EventHandler ОбновитьРаздел2ИРаздел3Clicked;

		event EventHandler Режим223Changed;

		event EventHandler РасшифровкаВсеClick;

		event EventHandler РасшифровкаНеРазмЗакClick;

		event EventHandler РасшифровкаЕпClick;

		event EventHandler РасшифровкаНеСостоялисьClick;

		event EventHandler РасшифровкаВсеКонтрактыЧ16С4Click;

		event EventHandler РасшифровкаКонтрактыЧ16С4ЛюбыеУчастникиClick;

		event EventHandler РасшифровкаКонтрактыЧ16С4ТолькоСМСПClick;

		event EventHandler РасшифровкаКонтрактыЧ16С4СубподрядСМСПClick;

		IDataSource<Costs.Domain.Заказчик> Заказчик { get; }

		IDataSource<DateTime> Месяц { get; }

		ДоляРосТоваровРежим Режим223 { get; }
	
		void SetРаздел2Суммы(ЕжемесячныйОтчет223ФЗРаздел2 раздел2);

		/// <summary>
		/// The presenter can switch export and the section 3 grid on or off separately.
		/// </summary>
		void SetСохранитьВXlsEnabled(bool enable);

		void SetЕжемесячныйОтчет223ФзРаздел3GridEnabled(bool enabled);

		void ЕжемесячныйОтчет223ФзРаздел3GridExpandGroups();

		void SetЕжемесячныйОтчет223ФзРаздел3GridItems(List<ЕжемесячныйОтчет223ФЗРаздел3Или4Model> items);

		/// <summary>
		/// items is marked CanBeNull, so implementations have to handle a null list.
		/// </summary>
		void ПоказатьРасшифровку([CanBeNull] IList<Отчет223ЗакупкаDto> items, string caption);
	}
}
