/*
 * Event handler signature taking a sender and SuperlistDragEventArgs.
 */
namespace Mirivex.Controls.GroupList.OtherForms
{
    public delegate void SuperlistDragEventHandler(object sender, SuperlistDragEventArgs ea);
}
