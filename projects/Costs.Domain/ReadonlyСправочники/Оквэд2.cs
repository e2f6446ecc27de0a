/*
 * OKVED2 reference element with a code, description, parent code and actuality, all freely
 * settable.
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
	public class Оквэд2 : IЭлементСправочника
	{
		public string Код { get; set; }
		public string Описание { get; set; }
		public string КодРодителя { get; set; }
		public bool Актуален { get; set; }
	}
}
