/*
 * Handler signature for events carrying EntityEventArgs of type T.
 */
namespace Mirivex.Presentation
{
	public delegate void EntityActionHandler<T>(object sender, EntityEventArgs<T> e);
}
