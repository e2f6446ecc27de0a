/*
 * Presenter identifiers. The string form compares by its Id text, so two instances holding the
 * same string are equal and hash alike, and a plain string converts implicitly.
 */
namespace Mirivex.UICommon
{
  public abstract class PresenterId
  {
  }

  public sealed class StringPresenterId : PresenterId
  {
    public StringPresenterId(string id)
    {
      Id = id;
    }

    public string Id { get; set; }

    public static implicit operator StringPresenterId(string id)
    {
      return new StringPresenterId(id);
    }

    public override int GetHashCode()
    {
      return Id?.GetHashCode() ?? 0;
    }

    public override bool Equals(object obj)
    {
      return (obj as StringPresenterId)?.Id == Id;
    }
  }
}
