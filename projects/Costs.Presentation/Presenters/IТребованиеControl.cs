/*
 * Requirement control with chainable NeedValue and LinkText setters, plus a nullable value and its
 * visibility.
 */
namespace Costs.Presentation.Presenters
{
    public interface IТребованиеControl
    {
        IТребованиеControl NeedValue(bool need);
        IТребованиеControl LinkText(string text);
        decimal? RequirementValue { get; set; }
        bool RequirementValueVisible { get; set; }
    }
}
