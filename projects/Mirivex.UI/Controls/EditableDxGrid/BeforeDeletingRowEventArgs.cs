/*
 * Delegate for the event raised before a grid row is deleted.
 */
namespace Mirivex.Controls.EditableDxGrid {
	public delegate void BeforeDeleteRowEventHandler(object sender, BeforeDeleteRowEventArgs args);
}
