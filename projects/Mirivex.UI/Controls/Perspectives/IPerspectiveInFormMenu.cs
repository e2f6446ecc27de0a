/*
 * Per-form perspective menu: it receives all perspectives and the chosen one, then raises
 * selection, deletion and change events.
 */
using System.Collections.Generic;

namespace Mirivex.Controls.Perspectives
{
	public interface IPerspectiveInFormMenu
	{
		void SetPerspectives(List<Perspective> allPerspectives, Perspective chosenPerspective);
		event PerspectiveHandler PerspectiveSelectionChanged;
		event PerspectiveHandler PerspectiveDeleted;
		event PerspectiveHandler PerspectiveChanged;
	}
}
