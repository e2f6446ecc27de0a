/*
 * Two run contracts: one returns nothing, the other returns T.
 */
namespace Mirivex.Presentation
{
	public interface IRunable
	{
		void Run();
	}

	public interface IRunable<out T>
	{
		T Run();
	}
}
