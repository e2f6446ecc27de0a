/*
 * Lists the period breakdowns available: by half-years or by quarters.
 */
namespace Costs.Presentation.View.Editors
{
    public enum ДетализацияПериода
    {
        Полугодия,
        Поквартально
    }
}
