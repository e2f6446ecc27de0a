/*
 * A value provider whose value can be set, dropped, and observed through ValueChanged.
 */
namespace Mirivex.UICommon
{
    public interface IFormFilter<T> : IValueProvider<T>
    {
        bool IsValueChosen { get; }
        void DropValue();
        
        T Value { get; set; }

        event ValueActionHandler<T> ValueChanged;
    }
}
