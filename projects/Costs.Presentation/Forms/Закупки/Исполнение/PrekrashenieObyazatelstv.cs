/*
 * Maps the reason, date, note and files of a ПрекращениеОбязательств entity to the matching data
 * sources of an IПрекращениеОбязательствMappingView, and declares the view model type for that
 * document. The view model's mapper reuses this mapper as a component binding for its Entity.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение;
using Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common;
using Costs.Presentation.UIMappings;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.Закупки.Исполнение
{
	public class ПрекращениеОбязательствUIMapper : Mirivex.Presentation.Mapping.UIMapper<ПрекращениеОбязательств>
	{
		public ПрекращениеОбязательствUIMapper(IПрекращениеОбязательствMappingView view) : base()
		{
			Bind(x => x.ПричинаПрекращенияОбязательств, view.ПричинаПрекращенияОбязательств);
			Bind(x => x.ДатаПрекращения, view.ДатаПрекращения);
			Bind(x => x.Примечание, view.Примечание);
			Bind(x => x.Файлы, view.Файлы);
		}
	}

	/// <summary>
	/// The attribute gives the document type a readable description.
	/// </summary>
	[Mirivex.Clr.Standard.Description("Информация о прекращении контракта (обязательств по контракту)")]
	internal class ПрекращениеОбязательствViewModel : ИИДокументViewModelBase<ПрекращениеОбязательств, ПрекращениеОбязательствViewModel>
	{
	}
}
