using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Mirivex.Clr;
using System.Linq;

namespace Costs.Eis.FZ44.Export.XmlGenerators.ПГ20
{
	/// <summary>
	/// Organisation details flattened from either a customer or a purchase organiser; the organiser
	/// constructor fills only the register number, name, INN and KPP and leaves the other fields
	/// null.
	/// </summary>
	internal class ИнформацияОбОрганизации
	{
		public string РеестровыйНомерВСПЗ {get; set;}

		public string Наименование {get; set;}

		public string ИНН {get; set;}

		public string КПП {get; set;}

		public string ОКПО {get; set;}

		public string ОКТМО {get; set;}

		public string Адрес {get; set;}

		public string Телефон {get; set;}

		public string ЭлектроннаяПочта {get; set;}

		public string ОргПравоваяФормаКод {get; set;}

		public ИнформацияОбОрганизации(Заказчик заказчик)
		{
			РеестровыйНомерВСПЗ = заказчик.РеестровыйНомерВСПЗ;
			Наименование = заказчик.Наименование;
			ИНН = заказчик.ИНН;
			КПП = заказчик.КПП;
			ОКПО = заказчик.ОКПО;
			ОКТМО = заказчик.ОКТМО;
			Адрес = заказчик.Адрес;
			// With yields null when КонтактнаяИнформация is null, so the phone and email stay null
			// instead of throwing.
			Телефон = заказчик.КонтактнаяИнформация.With(x => x.Телефон);
			ЭлектроннаяПочта = заказчик.КонтактнаяИнформация.With(x => x.ЭлектроннаяПочта);
			ОргПравоваяФормаКод = заказчик.ОргПравоваяФормаКод;
		}

		public ИнформацияОбОрганизации(ОрганизаторТоргов организаторТоргов)
		{
			РеестровыйНомерВСПЗ = организаторТоргов.РеестровыйНомерВСПЗ;
			Наименование = организаторТоргов.Наименование;
			ИНН = организаторТоргов.ИНН;
			КПП = организаторТоргов.КПП;
		}
	}

	/// <summary>
	/// Параметры для выгрузки документа План-График на 2020 год и на плановый период 2021 и 2022 годов в форматах XML и PPF.
	/// </summary>
	public class ПараметрыВыгрузкиПланаГрафика2020
	{
		/// <summary>
		/// План-график закупок
		/// </summary>
		public ПланГрафикЗакупок ПланГрафик;

		/// <summary>
		/// Является ли выгружаемый документ полным планом-графиком, а не его изменением
		/// </summary>
		public bool IsТипДокументаВесьПланГрафик => !ВыгружатьИзменения;

		/// <summary>
		/// Параметры изменения ПГ 2020
		/// </summary>
		public ИзмененияПланаГрафика2020 Изменения;

		/// <summary>
		/// Идентификатор версии, не прошедшей контроль
		/// </summary>
		public long? IDВерсииНеПрошедшейКонтроль;

		/// <summary>
		/// Выгружается ли изменение
		/// </summary>
		public bool ВыгружатьИзменения => Изменения != null;

		/// <summary>
		/// Метод для определения необходимости выгрузки позиции в составе Изменения
		/// определяет по присутствию коллекции значений свойства Изменения.ИзменяемыеПозиции
		/// и по соответствию данной позиции.
		/// </summary>
		public bool ВыгружатьИзмененияДляППГ(ПозицияПланаГрафикаЗакупок ппг)
		{
			// A position with no register number counts as newly added, so it is never reported as
			// changed even if it is in ИзменяемыеПозиции.
			var isAddActivePosition = ппг.РеестровыйНомер.IsNullOrEmpty();

			// Null Изменения or a null list is treated as empty, so the method returns false
			// rather than throwing.
			return Изменения
				.With(x => x.ИзменяемыеПозиции)
				.WithEnumerable()
				.Contains(ппг) && !isAddActivePosition;
		}

		/// <summary>
		/// Метод для определения необходимости выгрузки особой закупки в составе Изменения
		/// определяет по присутствию коллекции значений свойства Изменения.ИзменяемыеПозицииОсобойЗакупки
		/// и по соответствию данной особой закупке.
		/// </summary>
		public bool ВыгружатьИзмененияДляОЗПГ(ОсобаяЗакупкаПланаГрафикаЗакупок озпг)
		{
			var isAddActiveOZPG = озпг.РеестровыйНомер.IsNullOrEmpty();

			return Изменения
				.With(x => x.ИзменяемыеПозицииОсобойЗакупки)
				.WithEnumerable()
				.Contains(озпг) && !isAddActiveOZPG;
		}

		/// <summary>
		/// Возвращает выгружаемые позиции.
		/// </summary>
		[NotNull]
		public IEnumerable<ПозицияПланаГрафикаЗакупок> РеальноВыгружаемыеПозиции
		{
			get
			{
				// A full schedule exports every position of the plan, a change exports only the
				// changed ones; a null source gives an empty sequence.
				var коллекция = IsТипДокументаВесьПланГрафик
					                ? ПланГрафик.With(x => x.Позиции)
					                : Изменения.With(x => x.ИзменяемыеПозиции);

				return коллекция.WithEnumerable();
			}
		}

		/// <summary>
		/// Возвращает выгружаемые особые закупки.
		/// </summary>
		public IEnumerable<ОсобаяЗакупкаПланаГрафикаЗакупок> РеальноВыгружаемыеОсобыеПозиции
		{
			get
			{
				var коллекция = IsТипДокументаВесьПланГрафик
					                ? ПланГрафик.With(x => x.ОсобыеЗакупки)
					                : Изменения.With(x => x.ИзменяемыеПозицииОсобойЗакупки);

				return коллекция.WithEnumerable();
			}
		}

		/// <summary>
		/// Прикрепленные к ПГ файлы
		/// </summary>
		public ICollection<ПрикрепленныйДокументПланаГрафикаЗакупок> ПрикрепленныеФайлы;

		/// <summary>
		/// Итоговые показатели по позициям ПГ
		/// </summary>
		public ICollection<ИтоговыеПоказателиПоПозициямПГ> ИтоговыеПоказатели;

		/// <summary>
		/// Lets a plan be passed where parameters are expected; the result is a full-schedule
		/// export with no changes, totals or attachments.
		/// </summary>
		public static implicit operator ПараметрыВыгрузкиПланаГрафика2020(ПланГрафикЗакупок tenderPlan)
		{
			return new ПараметрыВыгрузкиПланаГрафика2020() {ПланГрафик = tenderPlan};
		}
	}

	/// <summary>
	/// Параметры выгрузки/передачи изменения ПГ 2020
	/// </summary>
	public class ИзмененияПланаГрафика2020
	{
		/// <summary>
		/// Версия ИзмененияПланаГрафика2020
		/// </summary>
		public int Версия;

		/// <summary>
		/// Позиции ПГ, прошедшие изменения
		/// </summary>
		public IEnumerable<ПозицияПланаГрафикаЗакупок> ИзменяемыеПозиции;

		/// <summary>
		/// Особые закупки, прошедшие изменения
		/// </summary>
		public IEnumerable<ОсобаяЗакупкаПланаГрафикаЗакупок> ИзменяемыеПозицииОсобойЗакупки;
	}
}
