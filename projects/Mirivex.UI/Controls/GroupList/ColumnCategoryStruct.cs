/*
 * Describes a column category by caption and order. Equality needs both to match, while comparison
 * uses Order alone. Two categories with different captions and the same Order therefore compare as
 * 0 yet are not ==.
 */
using System;

namespace Mirivex.Controls.GroupList
{
  public struct ColumnCategoryStruct : IComparable<ColumnCategoryStruct>, IComparable {
    public string Caption { get; set; }
    public int Order { get; set; }

    public ColumnCategoryStruct(string Caption, int Order) {
      this.Caption = Caption;
      this.Order = Order;
    }

    public static bool operator ==(ColumnCategoryStruct x, ColumnCategoryStruct y) {
      return x.Caption == y.Caption && x.Order == y.Order;
    }
    public static bool operator !=(ColumnCategoryStruct x, ColumnCategoryStruct y) {
      return !(x == y);
    }

    public override string ToString() {
      return Caption;
    }

    public int CompareTo(object obj) {
      if (Object.Equals(null, obj)) return 1;
      // A null argument, or one that is not a category, makes this value sort after it by
      // returning 1.
      if (this.GetType() != obj.GetType()) return 1;
      return CompareTo((ColumnCategoryStruct)obj);
    }

    public int CompareTo(ColumnCategoryStruct obj) {
      return this.Order.CompareTo(obj.Order);
    }
  }
}
