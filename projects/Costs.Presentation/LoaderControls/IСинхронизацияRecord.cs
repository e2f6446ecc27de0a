/*
 * Declares the choices that can be set on a synchronization record.
 */
namespace Costs.Presentation.LoaderControls
{
    internal interface IСинхронизацияRecord
    {
        void SetSkip();
        void SetInitAction();
        void SetCreateNewOrSkip();
        void SetUpdateOrSkip();
    }
}
