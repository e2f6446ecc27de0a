/*
 * Two enums for a bid's status and a procurement's result, each member labelled with a Mirivex
 * Description attribute whose text is shown instead of the name.
 */
using Mirivex.Clr.Standard;


namespace Costs.Domain.Закупки {
	/// <summary>
	/// Only the first member is explicit, so the rest follow as Допущена 2, Отозвана 3 and so on up
	/// to НеДопущена 9; no member is 0, so default(СтатусЗаявки) matches no name.
	/// </summary>
	public enum СтатусЗаявки {
		[Mirivex.Clr.Standard.Description("Допущена и признана победившей")]
		ПризнанаПобедившей = 1,
		[Mirivex.Clr.Standard.Description("Допущена")]
		Допущена, 
		[Mirivex.Clr.Standard.Description("Отозвана")]
		Отозвана,
		[Mirivex.Clr.Standard.Description("Не явились на аукцион")]
		НеЯвилисьНаАукцион,
		[Mirivex.Clr.Standard.Description("Не допущена, не соответствует закону")]
		НеДопущенаПоПричинеНесоответствияЗакону,
		[Mirivex.Clr.Standard.Description("Не допущена, не внесено обеспечение")]
		НеДопущенаПоПричинеНевнесененияДенежныхСредств,
		[Mirivex.Clr.Standard.Description("Не допущена, не соответствует документации")]
		НеДопущенаПоПричинеНесоответствияДокументации,
		[Mirivex.Clr.Standard.Description("Не допущена, не соответствует документации по СМП и СО НО")]
		НеДопущенаПоПричинеНесоответствияДокументацииПоСМПиСОНО,
		[Mirivex.Clr.Standard.Description("Не допущена")]
		НеДопущена
	}

	/// <summary>
	/// Explicit and implicit values are mixed, giving 7, 8, 2, then ПоСогласованию 3, Уклонился 4,
	/// Отказался 5, НетДопущенных 6, and finally 9. Each number from 2 to 9 is used once, but
	/// declaration order is not numeric order, and inserting a member after the value 2 would shift
	/// 3 to 6 and collide with 7.
	/// </summary>
	public enum РезультатПроведения {
		[Mirivex.Clr.Standard.Description("Будет заключен контракт с победителем")]
		КонтрактБудетЗаключенСПобедителем = 7,
		[Mirivex.Clr.Standard.Description("Будет заключен контракт со вторым участником")]
		КонтрактБудетЗаключенСоВторымУчастником = 8,
		[Mirivex.Clr.Standard.Description("Будет заключен контракт с единственным поставщиком")]
		КонтрактБудетЗаключенСЕдинственнымПоставщиком = 2,
		[Mirivex.Clr.Standard.Description("Будет заключен контракт с единственным поставщиком по согласованию")]
		КонтрактБудетЗаключенСЕдинственнымПоставщикомПоСогласованию,
		[Mirivex.Clr.Standard.Description("Не будет заключен контракт, поставщик уклонился")]
		КонтрактНеБудетЗаключенПоставщикУклонился,
		[Mirivex.Clr.Standard.Description("Не будет заключен контракт, заказчик отказался")]
		КонтрактНеБудетЗаключенЗаказчикОтказался, 
		[Mirivex.Clr.Standard.Description("Не будет заключен контракт, нет допущенных заявок")]
		КонтрактНеБудетЗаключенНетДопущенныхЗаявок,
		[Mirivex.Clr.Standard.Description("Не будет заключен контракт, только одна допущенная заявка")]
		КонтрактНеБудетЗаключенОднаДопущеннаяЗаявка = 9
	}
}
