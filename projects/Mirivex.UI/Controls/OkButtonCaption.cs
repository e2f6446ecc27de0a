/*
 * Choice of caption for the OK button.
 */
namespace Mirivex.Controls
{
    public enum OkButtonCaption
    {
        Сохранить,
        OK
    }
}
