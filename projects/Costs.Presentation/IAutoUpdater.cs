/*
 * Declares a contract for checking whether an update is needed and performing it.
 */
namespace Costs.Presentation
{
    public interface IAutoUpdater
    {
        bool NeedUpdate();

        void Update();
    }
}
