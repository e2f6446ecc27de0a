namespace Costs.Presentation.Presenters.Lists
{
    /// <summary>
    /// A list of T rows that shows the validation failures of its rows (through the behaviour's members).
    /// </summary>
    public interface IValidableListControl<T> : IValidableListControlBehavior
    {
    }
}
