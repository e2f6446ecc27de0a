/*
 * Lightweight delivery-document model that turns itself into a domain ДокументОПоставке. The
 * conversion copies the document type code and the signing date. It builds one delivered-volume
 * entry per line, using the GUID and EIS position data of that line's specification. If the
 * execution names a file, it attaches that file as an acceptance document. It then calls the base
 * Assign to fill the shared fields.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr;
using Mirivex.Presentation.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ТипДокументаИсполненияКонтракта = Costs.Domain.ReadonlyСправочники.ТипДокументаИсполненияКонтракта;

namespace Costs.Presentation.View
{
	public class ДокументОПоставкеLight : ДокументОбИсполненииLight
	{
		public ТипДокументаИсполненияКонтракта ТипДокумента { get; set; }

		public DateTime? ДатаПодписания { get; set; }

		public ICollection<ОбъемПоставленногоТовараLight> ОбъемПоставленногоТовара { get; set; }
		
		public override ДокументОбИсполнении CreateДокументОбИсполнении(ВводИсполненияLight.ИсполнениеИзФайла исполнение, Func<string, Domain.AttachedFileInfo> GetAttachedFileInfo)
		{
			var документОПоставке = new ДокументОПоставке()
			{
				КодТипаДокумента = ТипДокумента?.Код,
				ДатаПодписания = ДатаПодписания,
				ОбъемыПоСпецификациям = ОбъемПоставленногоТовара.WithEnumerable().Select(x =>
				{
					return new ОбъемПоставленногоТовара()
					{
						GuidСпецификации = x.Спецификация.GUID,
						ОбъемПоставки = x.ОбъемПоставки,
						ПоставленоНаСумму = x.ПоставленоНаСумму,
						ContractPositionEisGuid = x.Спецификация.PositionEisGuid,
						ContractPositionEisOrdinalNumber = x.Спецификация.ContractPositionEisOrdinalNumber
					};
				}).ToList()
			};

			// A null or empty file path adds no attachment.
			if (!string.IsNullOrEmpty(исполнение.Файл))
			{
				var прикрепленныйФайл =
					new ПрикрепленныйФайлВПоставке(GetAttachedFileInfo(исполнение.Файл),
						исполнение.ФайлБезПути)
					{
						ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Приемка
					};
				документОПоставке.Файлы.Add(прикрепленныйФайл);
			}


			// Runs after the delivery-specific fields and attachment are set.
			Assign(документОПоставке, исполнение);

			return документОПоставке;
		}
	}
}
