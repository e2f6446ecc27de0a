using Costs.Domain.Interfaces;

namespace Costs.Domain.Security
{
	/// <summary>
	/// Сервис пользователей программы (системы ограничения доступа).
	/// </summary>
	public interface ISecurityUserService : IEntityService<SecurityUser>, IEntityDictionaryService<SecurityUser>
	{
	}
}
