/*
 * Two-valued left or right marker, where Left is 0, the default.
 */
namespace Costs.Domain.Характеристики
{
    public enum Side
    {
        Left,
        Right
    }
}
