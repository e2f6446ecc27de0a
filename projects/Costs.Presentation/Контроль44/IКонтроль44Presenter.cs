/*
 * Presenter contract with a single Run entry point.
 */
namespace Costs.Presentation.Контроль44
{
    public interface IКонтроль44Presenter
    {
        void Run();
    }
}
