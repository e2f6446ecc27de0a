/*
 * A main menu that does nothing: refreshes and view runners are ignored and no perspective is
 * reported, so PerspectiveManager opens its default.
 */
using System;
using System.Collections.Generic;

namespace Mirivex.Controls.Perspectives
{
    public class PerspectiveMainMenuDummy : IPerspectiveMainMenu
    {
        public void RefreshList(Guid guid, List<Perspective> customPerspectives)
        {
        }

        public Perspective GetChosenPerspective(Guid guid)
        {
            return null;
        }

        public void SetViewRunner(Action<Guid, PresenterIdPostfix> viewRunner)
        {
        }
    }
}
