/*
 * Delegate for handlers that receive a Perspective.
 */
namespace Mirivex.Controls.Perspectives
{
	public delegate void PerspectiveHandler(Perspective perspective);
}
