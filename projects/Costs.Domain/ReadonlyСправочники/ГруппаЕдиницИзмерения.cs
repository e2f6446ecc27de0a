/*
 * Group node of the unit tree: its type is Группа and its parent is null.
 */
namespace Costs.Domain.ReadonlyСправочники
{
	public class ГруппаЕдиницИзмерения : ЕдиницаИзмеренияTreeElementBase
	{
		public ГруппаЕдиницИзмерения(string код, string наименование)
			: base(код, наименование, ЕдиницаИзмеренияTreeElementType.Группа, null)
		{
		}
	}
}
