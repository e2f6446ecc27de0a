/*
 * Maps one contract specification line onto its editing view, field by field, in the constructor.
 * The fields cover classifier codes, quantity and price, VAT, shelf life, identifiers and
 * national-regime data. Every member is a direct Bind, and no nested mappers are used.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Presentation.Presenters;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// Ui-маппер для позиции спецификации контракта
	/// </summary>
	public class СпецификацияКонтрактаUIMapper : UIMapper<СпецификацияКонтракта>
	{

		#region .ctor
		public СпецификацияКонтрактаUIMapper(IСпецификацияКонтрактаMappingView view)
		{
			Bind(x => x.УточнениеОКПД2, view.УточнениеОКПД2);
			Bind(x => x.ЕдиницаИзмерения, view.ЕдиницаИзмерения);
			Bind(x => x.Количество, view.Количество);
			// The quantity is bound both as a number and as text. The
			// ИспользоватьКоличествоТекстом flag is bound next to them, so both forms and the flag
			// are all part of the mapping.
			Bind(x => x.КоличествоТекстом, view.КоличествоТекстом);
			Bind(x => x.ОбъемМожетБытьУказанВКоличественномВыражении, view.ОбъемМожетБытьУказанВКоличественномВыражении);
			Bind(x => x.ИспользоватьКоличествоТекстом, view.ИспользоватьКоличествоТекстом);
			Bind(x => x.Подразделение, view.Подразделение);
			Bind(x => x.КатегорияРасходов, view.КатегорияРасходов);
			Bind(x => x.ТипОбъектаЗакупки, view.ТипОбъектаЗакупки);
			Bind(x => x.КлассификаторКода, view.КлассификаторКода);
			Bind(x => x.НКМИ, view.НКМИ);
			Bind(x => x.КТРУ, view.КТРУ);
			Bind(x => x.МедИзделие, view.МедИзделие);
			// The domain ОКПД pairs with the view's ОКПД2.
			Bind(x => x.ОКПД, view.ОКПД2);
			Bind(x => x.Сумма, view.Сумма);
			Bind(x => x.Описание, view.Описание);
			Bind(x => x.ЦенаЗаЕдиницу, view.ЦенаЗаЕдиницу);
			Bind(x => x.НевозможноОпределитьКоличество, view.НевозможноОпределитьКоличество);
			Bind(x => x.СтраныПроизводителяТовара, view.СтраныПроизводителяТовара);
			// Identifier members are bound too, so SID, ExternalSid, GUID, PositionEisGuid and the
			// EIS ordinal number all come from the view. ExternalSid pairs with ExternalSID, which
			// differs only in letter case.
			Bind(x => x.SID, view.SID);
			Bind(x => x.ExternalSid, view.ExternalSID);
			Bind(x => x.GUID, view.GUID);
			Bind(x => x.PositionEisGuid, view.PositionEisGuid);
			Bind(x => x.ContractPositionEisOrdinalNumber, view.ContractPositionEisOrdinalNumber);
			Bind(x => x.ЛекарственныеПрепараты, view.ЛекарственныеПрепараты);
			Bind(x => x.СтавкаНДС, view.СтавкаНДС);
			Bind(x => x.ПричинаИзмененияЕдизм, view.ПричинаИзмененияЕдизм);
			Bind(x => x.ИнаяПричинаИзмененияЕдизм, view.ИнаяПричинаИзмененияЕдизм);
			Bind(x => x.СрокГодности, view.СрокГодности);
			Bind(x => x.НацРежим, view.НацРежим);
            // This is the national-regime group: the exceptions, their justification and the list
            // name, with the ПоказатьНацРежим flag bound alongside them.
            Bind(x => x.ИсключенияНацРежим, view.ИсключенияНацРежим);
            Bind(x => x.ИсключенияНацРежимОбоснование, view.ИсключенияНацРежимОбоснование);
            Bind(x => x.НаименованиеПеречняНацРежим, view.НаименованиеПеречняНацРежим);
            Bind(x => x.ПоказатьНацРежим, view.ПоказатьНацРежим);
        }
		#endregion
	}
}
