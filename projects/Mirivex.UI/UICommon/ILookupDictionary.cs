/*
 * Disposable chooser that returns an entity; the optional default may be null.
 */
namespace Mirivex.UICommon
{
    public interface ILookupDictionary<T>:System.IDisposable where T:class 
    {
        T RunChoose(T defaultChoosedEntity = null);
    }
}
