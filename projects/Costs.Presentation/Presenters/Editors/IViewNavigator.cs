/*
 * Single parameterless navigation command; any target comes from the implementation.
 */
namespace Costs.Presentation.Presenters.Editors
{
    public interface IViewNavigator
    {
        void Navigate();
    }
}
