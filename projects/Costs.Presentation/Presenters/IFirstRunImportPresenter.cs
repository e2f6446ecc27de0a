/*
 * Runs the first-run import for an ИНН and КПП, returning a bool outcome.
 */
namespace Costs.Presentation.Presenters
{
    public interface IFirstRunImportPresenter
    {
        bool Run(string инн, string кпп);
    }
}
