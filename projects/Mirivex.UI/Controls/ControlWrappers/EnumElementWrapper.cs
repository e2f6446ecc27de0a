/*
 * A wrapper is made per enum value, or per empty choice, so a list can show it and sort it. Its
 * three construction options steer both methods. The converter changes the text, and because
 * caption sorting compares that text, it changes the order too. The order flags change only
 * sorting. Equality and hashing look at the element alone.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr.Standard_1_2;
using Mirivex.Helpers;

namespace Mirivex.Controls.ControlWrappers
{
  /// <summary>
  /// Элемент перечисления в списке выбора. Текст - из конвертера, иначе из описания элемента (Description),
  /// иначе имя; пустой элемент (null) показывается пустой строкой. Равенство - по элементу. Порядок -
  /// по ElementOrder, по тексту или по значению, пустой элемент - первым.
  /// </summary>
  public class EnumElementWrapper<T> : IComparable<EnumElementWrapper<T>>, IComparable where T : struct
  {
    private readonly Func<T?, string> valueToStringConverter;
    private readonly bool sortByCaption;
    private readonly bool sortByElementOrderAttribute;

    public EnumElementWrapper(T? element, Func<T?, string> valueToStringConverter = null,
      bool sortByCaption = false, bool sortByElementOrderAttribute = false)
    {
      Element = element;
      this.valueToStringConverter = valueToStringConverter;
      this.sortByCaption = sortByCaption;
      this.sortByElementOrderAttribute = sortByElementOrderAttribute;
    }

    public T? Element { get; }

    public override string ToString()
    {
      if (valueToStringConverter != null)
        return valueToStringConverter(Element) ?? "";
      if (Element == null)
        return "";
      // The element is boxed so that the object-based description helpers can read attributes from
      // the enum member.
      object value = Element.Value;
      return value.GetMirivexDescription() ?? value.GetDotnetDescription() ?? value.ToString();
    }

    public override bool Equals(object obj)
    {
      // Converter and sort flags are ignored here, so two empty wrappers are equal, as are two
      // wrapping the same member.
      return obj is EnumElementWrapper<T> other && EqualityComparer<T?>.Default.Equals(Element, other.Element);
    }

    public override int GetHashCode()
    {
      // An empty Nullable hashes to 0, so the empty element gets a hash without throwing.
      return Element.GetHashCode();
    }

    public int CompareTo(EnumElementWrapper<T> other)
    {
      if (other == null) return 1;
      // An empty element counts 0 and a present one 1. Empty against present gives -1, present
      // against empty gives 1, and both empty gives 0.
      if (Element == null || other.Element == null)
        return (Element == null ? 0 : 1) - (other.Element == null ? 0 : 1);
      // The flags of the wrapper that CompareTo is called on decide the rule. An ElementOrder tie
      // falls through to caption or value.
      if (sortByElementOrderAttribute)
      {
        var byOrder = GetOrder(Element.Value).CompareTo(GetOrder(other.Element.Value));
        if (byOrder != 0) return byOrder;
      }
      if (sortByCaption)
        return string.Compare(ToString(), other.ToString(), StringComparison.CurrentCultureIgnoreCase);
      // For an enum, the default comparer orders by the underlying numeric value.
      return Comparer<T>.Default.Compare(Element.Value, other.Element.Value);
    }

    public int CompareTo(object obj)
    {
      return CompareTo(obj as EnumElementWrapper<T>);
    }

    private static int GetOrder(T value)
    {
      // Members without ElementOrder get int.MaxValue, so they sort after every member that has
      // one.
      return ((object)value).GetEnumElementAttributeValue<ElementOrderAttribute>()?.Order ?? int.MaxValue;
    }
  }
}
