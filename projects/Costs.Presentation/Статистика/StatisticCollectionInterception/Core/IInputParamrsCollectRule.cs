/*
 * Turns an object into a string, tagged by ParamTag and ParamName.
 */
namespace Costs.Presentation.Статистика.StatisticCollectionInterception.Core
{
    public interface IInputParamrsCollectRule
    {
        string ParamTag { get; }
        string ParamName { get; }

        string HandleParam(object obj);
    }
}
