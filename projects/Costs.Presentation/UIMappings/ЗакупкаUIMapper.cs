/*
 * Maps a Закупка onto its editing view. The constructor binds the customer, cancellation flag,
 * explicitly specified planning and conduct stages, contract, responsible person, procurement
 * method, attached files, user notifications, integration info, single-supplier basis and lot
 * fields. The base class also receives a callback through which the view can add its own bindings,
 * and the AddBindings override binds the price request separately.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.Presentation.Mapping;

namespace Costs.Presentation.UIMappings
{
	public class ЗакупкаUIMapper : UIMapper<Закупка>
	{
		/// <summary>
		/// Kept so the AddBindings override can reach the view outside the constructor; it is
		/// assigned only after the base constructor has returned.
		/// </summary>
		private IЗакупкаMappingView view;

		public ЗакупкаUIMapper(IЗакупкаMappingView view)
			: base(m => view.AddMoreЗакупкаBindings(m))
		{
			this.view = view;
			Bind(x => x.Заказчик, view.Заказчик);
			Bind(x => x.ЗакупкаОтменена, view.ЗакупкаОтменена);
			Bind(x => x.ExplicitSpecifiedПланированиеЗакупки, view.ПланированиеЗакупки);
			Bind(x => x.ExplicitSpecifiedПроведениеЗакупки, view.ПроведениеЗакупки);
			Bind(x => x.Контракт, view.Контракт);
			Bind(x => x.ОтветственноеЛицо, view.ОтветственноеЛицо);
			Bind(x => x.СпособЗакупки, view.СпособЗакупки);
			Bind(z => z.ПрикрепленныеФайлы, view.ПрикрепленныеФайлы);
			Bind(z => z.ПользовательскиеУведомления, view.ПользовательскиеУведомления);
			Bind(z => z.ИнформацияОбИнтеграцииСООС, view.ИнформацияОбИнтеграцииСОСС);
			Bind(x => x.ОснованиеЗаключенияКонтрактаЕП, view.ОснованиеЗаключенияКонтрактаЕПValueSource);
			Bind(x => x.МноголотоваяЗакупка, view.МноголотоваяЗакупка);
			Bind(x => x.НомерЛота, view.НомерЛота);
		}

		protected override void AddBindings()
		{
			Bind(x => x.ЗапросЦен, view.ЗапросЦен);
		}

		public override void FillDataSource(object obj)
		{
			base.FillDataSource(obj);
		}
	}
}
