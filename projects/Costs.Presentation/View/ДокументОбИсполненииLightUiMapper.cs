using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.View
{
	/// <summary>
	/// Binds the fields shared by every light execution document (number, date, closing in ЕИС) to the
	/// execution-entry form. The list of entries is kept by the form itself and is not part of a document.
	/// </summary>
	public class ДокументОбИсполненииLightUiMapper : UIMapper<ДокументОбИсполненииLight>
	{
		public ДокументОбИсполненииLightUiMapper(IДокументОбИсполненииLightMappingView view) : base(null)
		{
			Bind<string>(x => x.НомерДокумента, view.НомерДокумента);
			Bind<System.DateTime?>(x => x.Дата, view.Дата);
			Bind<bool>(x => x.ЗакрытьВЕис, view.ЗакрытьВЕис);
		}
	}
}
