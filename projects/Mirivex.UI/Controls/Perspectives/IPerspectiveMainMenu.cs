/*
 * Main-menu perspective list keyed by Guid: it refreshes custom perspectives, returns the chosen
 * one and takes a view runner callback.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Controls.Perspectives
{
	public interface IPerspectiveMainMenu
	{
		void RefreshList(Guid guid, List<Perspective> customPerspectives);
		Perspective GetChosenPerspective(Guid guid);
		void SetViewRunner(Action<Guid, PresenterIdPostfix> viewRunner);
	}
}
