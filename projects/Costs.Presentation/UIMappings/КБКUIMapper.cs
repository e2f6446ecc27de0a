/*
 * Maps a КБК entry's code, name and type onto the view fields of the same names. The domain type
 * is written with its full namespace in the class declaration.
 */
using Costs.Domain;
using Costs.Domain.Справочники;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
	/// <summary>
	/// Ui-маппер для источника финансирования - КБК
	/// </summary>
	public class КБКUIMapper : UIMapper<Costs.Domain.КБК>
	{

		#region .ctor

		/// <summary>
		/// .ctor
		/// </summary>
		public КБКUIMapper(IКБКMappingView view)
		{
			Bind(x => x.Код, view.Код);
			Bind(x => x.Название, view.Название);
			Bind(x => x.ТипКБК, view.ТипКБК);
		}
		
		#endregion

	}
}
