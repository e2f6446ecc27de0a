/*
 * Binds Description and FileInfo of a ПрикрепленныйДокументПланаГрафикаЗакупок to the same-named
 * view members in the constructor. No other fields are mapped.
 */
using Mirivex.Presentation.Mapping;
using Costs.Domain;
using Costs.Domain.ПГ20;

namespace Costs.Presentation.UIMappings
{
	public class ПрикрепленныйДокументПланаГрафикаЗакупокUIMapper:UIMapper<ПрикрепленныйДокументПланаГрафикаЗакупок>
	{
		public ПрикрепленныйДокументПланаГрафикаЗакупокUIMapper(IПрикрепленныйДокументПланаГрафикаЗакупокMappingView view):base()
		{
			Bind(x => x.Description, view.Description);
			Bind(x => x.FileInfo, view.FileInfo);
		}
	}
}
