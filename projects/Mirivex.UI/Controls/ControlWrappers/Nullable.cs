/*
 * Two-value flag saying whether a value may be null or not.
 */
namespace Mirivex.Controls.ControlWrappers
{
    public enum Nullable
    {
        Allow,
        Not
    }
}
