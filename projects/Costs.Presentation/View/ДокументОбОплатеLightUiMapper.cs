using Costs.Domain;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.View
{
	/// <summary>
	/// Binds a light payment document to the payment part of the execution-entry form: the amount paid
	/// with its VAT, the document fields and the financing fields.
	/// </summary>
	public class ДокументОбОплатеLightUiMapper : UIMapper<ДокументОбОплатеLight>
	{
		public ДокументОбОплатеLightUiMapper(IДокументОбОплатеLightMappingView view) : base(null)
		{
			Bind<decimal>(x => x.ФактическиОплачено, view.ФактическиОплачено);
			Bind<Domain.Контракты.НДС>(x => x.НДС, view.НДС);
			Bind<string>(x => x.НазваниеДокумента, view.НазваниеДокумента);
			Bind<ВводИсполнения.Альтернативный.ПоставкаИсполнениеPair>(x => x.ОплатаЗаПоставку, view.ОплатаЗаПоставку);
			Bind<string>(x => x.Примечание, view.Примечание);
			Bind<КБК>(x => x.КБК, view.КБК);
			Bind<Статья>(x => x.Статья, view.Статья);
			Bind<ИсточникФинансирования>(x => x.ИсточникФинансирования, view.ИсточникФинансирования);
			Bind<Domain.Справочники.Подразделение>(x => x.Подразделение, view.Подразделение);
		}
	}
}
