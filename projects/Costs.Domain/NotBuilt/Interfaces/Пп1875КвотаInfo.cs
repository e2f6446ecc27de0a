/*
 * Extends Пп1875КодInfo with an integer quota and the ОКПД2 code it applies to.
 */
namespace Costs.Domain.Interfaces
{
	public class Пп1875КвотаInfo : Пп1875КодInfo
	{
		public int Квота { get; set; }

		public string КодОКПД2ДляКвоты { get; set; }
	}
}
