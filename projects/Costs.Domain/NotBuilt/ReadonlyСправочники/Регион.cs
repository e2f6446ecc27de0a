/*
 * Plain region with a code and a name; CopyTo overwrites both on the target and skips a null
 * target.
 */
namespace Costs.Domain.ReadonlyСправочники
{
	public class Регион : IРегион
	{
		public string КодРегиона { get; set; }

		public string Название { get; set; }

		public virtual void CopyTo(Регион регион)
		{
			if (регион != null)
			{
				регион.КодРегиона = КодРегиона;
				регион.Название = Название;
			}
		}
	}
}
