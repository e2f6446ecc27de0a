/*
 * Carries the rows added to or removed from a selection, along with the kind of change; the row
 * identifiers are exposed as an object array.
 */
using System;

namespace Mirivex.Controls.GroupList
{
public class SelectedItemsChangedEventArgs : EventArgs
{
      public enum TypeOfChange { Inserted, Deleted }
      private object[] _items;
      private TypeOfChange _changeType;
      internal SelectedItemsChangedEventArgs(RowIdentifier[] items, TypeOfChange changeType)
      { _items = items; _changeType = changeType; }
      public object[] Items { get{return _items;} }
      public TypeOfChange ChangeType { get{return _changeType;} }
}
}
