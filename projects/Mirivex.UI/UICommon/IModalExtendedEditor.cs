
/*
 * Extends the modal editor with StartView, StartAddOnBase, which takes an entity and returns one,
 * and an AddMode.
 */
namespace Mirivex.UICommon
{
    public interface IModalExtendedEditor<T> : IModalEditor<T> where T : class
    {
        #region Methods

        void StartView(T obj);

        T StartAddOnBase(T entity);

        #endregion Methods

        #region Properties

        EditorAddMode AddMode { get; }

        #endregion Properties
    }
}
