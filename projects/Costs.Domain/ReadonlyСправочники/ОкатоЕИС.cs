/*
 * OKATO reference element: Код and Описание alias the OKATO code and name, the parent comes from
 * ParentОКАТО, and the element is always current.
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
	public class ОкатоЕИС : IЭлементСправочника
	{
		public string ОКАТО { get; set; }

		public string ParentОКАТО { get; set; }

		public УровеньОКАТО УровеньОКАТО { get; set; }

		public string ОКТМО { get; set; }

		public string Название { get; set; }

		public string Код { get { return ОКАТО; } set { ОКАТО = value; } }

		public string Описание { get { return Название; } set { Название = value; } }

		public string КодРодителя { get { return ParentОКАТО; } }

		public bool Актуален { get { return true; } }
	}
}
