/*
 * Declares how a СпособЗакупки is found from law, placement type and subtype, optionally narrowed
 * by placement case or an electronic flag. It also declares two checks on a given method, on top
 * of the generic entity operations.
 */
namespace Costs.Domain
{
	using Mirivex.Domain.Standard_1_2;
	using JetBrains.Annotations;

	public interface IСпособЗакупкиService : IEntityService<СпособЗакупки>
	{
		[Pure]
		СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения);

		[Pure]
		СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения,
			СлучайРазмещения случайРазмещения);

		[Pure]
		СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, bool электронный);

		[Pure]
		bool ПоддерживаетсяВыгрузкаВЕИС(СпособЗакупки способЗакупки);

		/// <summary>
		/// <br/> начальная цена = обоснование начальной цены.точное расчёт _цены или формула цены(обоснование)
		/// </summary>
		[Pure]
		bool ВыгружаетсяФормулаЦены(СпособЗакупки способЗакупки);
	}
}
