/*
 * Maps a funding source's name and budget kind onto the matching view fields.
 */
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Costs.Domain;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// Mаппер для источника финансирования
	/// </summary>
	public class ИсточникФинансированияUIMapper : UIMapper<ИсточникФинансирования>
	{
		#region .ctor

		/// <summary>
		/// .ctor
		/// </summary>
		public ИсточникФинансированияUIMapper(IИсточникФинансированияMappingView view)
		{

			Bind(x => x.Наименование, view.Наименование);
			// The domain ВидБюджета is paired with the view's ВидБюджетаИсточника, so the two
			// names differ here.
			Bind(x => x.ВидБюджета, view.ВидБюджетаИсточника);
		}

		#endregion

	}
}
