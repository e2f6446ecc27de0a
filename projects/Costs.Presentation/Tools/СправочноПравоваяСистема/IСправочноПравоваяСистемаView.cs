/*
 * View with a set-only Uri and a NewTabOpenClicked event carrying a string.
 */
using Mirivex.UICommon;
using System;

namespace Costs.Tools.СправочноПравоваяСистема
{
    public interface IСправочноПравоваяСистемаView
    {
        event ObjectHandler<string> NewTabOpenClicked;
        Uri Uri { set; }
    }
}
