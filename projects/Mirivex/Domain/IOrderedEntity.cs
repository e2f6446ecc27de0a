/*
 * Lets an entity expose a settable integer position used for ordering.
 */
namespace Mirivex.Domain
{
	public interface IOrderedEntity
	{
		int Order { get; set; }
	}
}
