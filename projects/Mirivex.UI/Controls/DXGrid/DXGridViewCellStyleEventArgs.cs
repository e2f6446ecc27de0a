/*
 * Delegate for DXGridView cell style events; its arguments type lives in the Costs namespace.
 */
namespace Mirivex.Controls.DXGrid
{
	public delegate void DXGridViewCellStyleEventHandler(DXGridView sender, Costs.Controls.DXGrid.DXGridViewCellStyleEventArgs args);
}
