namespace Mirivex.UICommon
{
  /// <summary>
  /// The list window of entities of type T shown as a tree (each entity under its parent).
  /// </summary>
  public interface IDictionaryTreeView<T> : IDictionaryView
  {
  }
}
