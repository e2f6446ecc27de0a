/*
 * Presentation-side copy of one section 3/4 item from the client API DTO. It adds a composite
 * Designator and converts both shares to percentages. The constructor is the only place where
 * values are derived; everything else is a straight copy. Every property has a public setter, so
 * callers can overwrite values afterwards.
 */
using System;
using Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ;

 namespace Costs.Presentation.Forms.Отчеты.ЕжемесячныйОтчет223ФЗ {
	public class ЕжемесячныйОтчет223ФЗРаздел3Или4Model {
		
		public ЕжемесячныйОтчет223ФЗРаздел3Или4Model(ЕжемесячныйОтчет223ФЗРаздел3Или4ItemDto x) {
			// Packs ЗакупкаId, СпецификацияId and ОКПД2 into one value tuple. Tuples compare
			// component by component, so it can act as a grouping or dictionary key, and null ids
			// are allowed.
			Designator = (x.ЗакупкаId, x.СпецификацияId, x.ОКПД2);
			PurchaseObjectSid =  x.PurchaseObjectSid;
			ОКПД2 = x.ОКПД2;
			КодОКПД2ИзПриложения = x.КодОКПД2ИзПриложения;
			НаименованиеТовараИзПриложения = x.НаименованиеТовараИзПриложения;
			НацРежим = x.НацРежим;
			ТипОбъектаЗакупкиCaption = x.ТипОбъектаЗакупкиCaption;
			ЗапланированоВКонтрактеAll = x.ЗапланированоВКонтрактеAll;
			ЗапланированоВКонтрактеРф = x.ЗапланированоВКонтрактеРф;
			ПоставленоAll = x.ПоставленоAll;
			ПоставленоРф = x.ПоставленоРф;
			НазваниеСпецификации = x.НазваниеСпецификации;
			НормативДоляПоЗакону = x.НормативДоляПоЗакону;
			// A null fraction becomes 0; otherwise it becomes a percentage with two decimals,
			// midpoints rounded away from zero: 0.12345 → 12.345 → 12.35.
			ПлановаяДоля = decimal.Round((x.ПлановаяДоля??0) * 100, 2, MidpointRounding.AwayFromZero);
			ФактическаяДоля = decimal.Round((x.ФактическаяДоля??0) * 100, 2, MidpointRounding.AwayFromZero);
			РеестровыйНомерКонтракта = x.РеестровыйНомерКонтракта;
			НомерДоговора = x.НомерДоговора;
			НаименованиеИзПП = x.НаименованиеИзПП;
			ДатаЗаключенияКонтракта = x.ДатаЗаключенияКонтракта;
			СтранаПроисхождения = x.СтранаПроисхождения;
			Поставщик = x.Поставщик;
			СпособЗакупки = x.СпособЗакупки;
			НазваниеСпецификации = x.НазваниеСпецификации;
		}
		
		public	(int? ЗакупкаId, int? СпецификацияId, string ОКПД2) Designator { get; set; }
		public	long? PurchaseObjectSid { get; set; }
		public	string РеестровыйНомерКонтракта { get; set; }
		public	string НомерДоговора { get; set; }
		public	string ОКПД2 { get; set; }
		public	string КодОКПД2ИзПриложения { get; set; }
		public	string НаименованиеТовараИзПриложения { get; set; }
		public	string НацРежим { get; set; }
		public	string ТипОбъектаЗакупкиCaption { get; set; }
		public	string НаименованиеИзПП { get; set; }
		public	decimal ЗапланированоВКонтрактеAll { get; set; }
		public	string НазваниеСпецификации { get; set; }
		public	decimal ЗапланированоВКонтрактеРф { get; set; }
		public	decimal ПоставленоAll { get; set; }
		public	decimal ПоставленоРф { get; set; }
		public	string НормативДоляПоЗакону { get; set; }
		public	decimal? ПлановаяДоля { get; set; }
		public	decimal? ФактическаяДоля { get; set; }
		public	string ДатаЗаключенияКонтракта { get; set; }
		public	string СтранаПроисхождения { get; set; }
		public	string Поставщик {get;set;}
		public	string СпособЗакупки {get;set;}

	}
}
