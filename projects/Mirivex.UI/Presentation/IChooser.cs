/*
 * Contract for choosing an entity, raising EntityChoosed, and refilling.
 */
namespace Mirivex.Presentation
{
	public interface IChooser<T>
	{
		event EntityActionHandler<T> EntityChoosed;
		void ChooseEntity(T entity);
		void ReFill();
	}
}
