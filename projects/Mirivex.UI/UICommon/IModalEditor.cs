/*
 * Modal editor that starts an add or an edit and reports its EditorMode.
 */
namespace Mirivex.UICommon
{
    public interface IModalEditor<T> 
    {
        T StartAdd();
        T StartEdit(T template);

        EditorMode Mode { get; }
    }
}
