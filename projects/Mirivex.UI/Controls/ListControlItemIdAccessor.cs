/*
 * Delegate returning an id object for a given list item.
 */
namespace Mirivex.Controls
{
    public delegate object ListControlItemIdAccessor(object obj);
}
