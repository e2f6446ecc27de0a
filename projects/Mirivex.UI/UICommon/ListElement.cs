/*
 * Pairs an element with its index in a list; both are fixed at construction.
 */
namespace Mirivex.UICommon
{
  public class ListElement<T>
  {
    public int Index { get; private set; }

    public T Element { get; private set; }

    public ListElement(int index, T element)
    {
      Element = element;
      Index = index;
    }
  }
}
