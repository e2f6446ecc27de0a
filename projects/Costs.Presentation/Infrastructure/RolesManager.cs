using Costs.Domain;
using Mirivex.Clr;

namespace Costs.Infrastructure
{
	/// <summary>
	/// Менеджер для любых прав
	/// </summary>
	public class FullAccess : IRightVerifer
	{
		/// <summary>
		/// Проверяет доступность права
		/// </summary>
		/// <param name="right">Право</param>
		/// <returns>True - доступно, </returns>
		public bool HasRight(Rights right)
		{
			return true;
		}
	}

	/// <summary>
	/// Менеджер для конкретных прав
	/// </summary>
	public class RightVerifer : IRightVerifer
	{
		private readonly Rights rights;

		public RightVerifer(Rights rights)
		{
			this.rights = rights;
		}

		/// <summary>
		/// Проверяет доступность права
		/// </summary>
		/// <param name="right">Право</param>
		/// <returns>True - доступно, </returns>
		public bool HasRight(Rights right)
		{
			return (rights & right) == right;
		}
	}
}
