/*
 * Binds the document type, the signing date and the delivered-volume lines to the matching
 * controls of the mapping view. The signing date binds to the view's delivery signing-date
 * control, and null is passed to the base constructor.
 */
using System.Linq.Expressions;
using Mirivex.Presentation.Mapping;
using ТипДокументаИсполненияКонтракта = Costs.Domain.ReadonlyСправочники.ТипДокументаИсполненияКонтракта;

namespace Costs.Presentation.View
{
	public class ДокументОПоставкеLightUiMapper : UIMapper<ДокументОПоставкеLight>
	{
		public ДокументОПоставкеLightUiMapper(IДокументОПоставкеLightMappingView view) : base(null)
		{
			Bind<ТипДокументаИсполненияКонтракта>(x => x.ТипДокумента, view.ТипДокумента);
			Bind(x => x.ДатаПодписания, view.ДатаПодписанияПоставки);
			Bind(x => x.ОбъемПоставленногоТовара, view.ОбъемПоставленногоТовара);
		}
	}
}
