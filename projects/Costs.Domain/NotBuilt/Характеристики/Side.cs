/*
 * Left or right side; Left is the default value.
 */
namespace Costs.Domain.Характеристики
{
    public enum Side
    {
        Left,
        Right,
    }
}
