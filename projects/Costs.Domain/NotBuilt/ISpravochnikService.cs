/*
 * Purchase-method dictionary service that finds methods by law and placement type/subtype,
 * optionally narrowed by case or electronic flag.
 */
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
	public interface IСпособЗакупкиService : IEntityService<СпособЗакупки>, IEntityDictionaryService<СпособЗакупки>
	{
		СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения);

		// ReSharper disable once AnnotationConflictInHierarchy
		СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, СлучайРазмещения случайРазмещения);

		/// <summary>
		/// The electronic flag picks between electronic and non-electronic variants of the same
		/// type.
		/// </summary>
		СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, bool электронный);

		bool ПоддерживаетсяВыгрузкаВЕИС(СпособЗакупки способЗакупки);

		bool ВыгружаетсяФормулаЦены(СпособЗакупки способЗакупки);
	}
}
