/*
 * Region read from a KLADR-style code whose first two characters are the region code. The element
 * is flat and always current.
 */
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники
{
	public class РегионКЛАДР : IЭлементСправочника, IРегион
	{
		public string Название { get; set; }
		public string НазваниеКЛАДР { get; set; }
		public string ТипКЛАДР { get; set; }
		public string КодКЛАДР { get; set; }
		public string ПочтовыйИндекс { get; set; }

		public string КодРегиона
		{
			get
			{
				return КодКЛАДР.Substring(0, 2);
			}
		}

		public override string ToString()
		{
			return Название;
		}

		/// <summary>
		/// Setting "77" stores "770000000000000", padded with thirteen zeros, and reading returns
		/// "77" again.
		/// </summary>
		public string Код { get { return КодРегиона; } set { КодКЛАДР = value + "0000000000000"; } }

		public string Описание { get { return Название; } set { Название = value; } }

		public string КодРодителя { get { return null; } }

		public bool Актуален { get { return true; } }
	}
}
