/*
 * Describes a value by its ToString result and passes null through as a null description.
 */
namespace Mirivex.Clr
{
    public class ToStringDescriptionProvider<T> : IDescriptionProvider<T> where T : class
    {
        public string GetDescription(T value)
        {
            if (value == null)
            {
                return null;
            }
            return value.ToString();
        }
    }
}
