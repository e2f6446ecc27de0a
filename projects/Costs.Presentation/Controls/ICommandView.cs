/*
 * Declares the view state of a command: a settable name, an enabled flag and an image. Each of the
 * name and the enabled flag has its own change event, EnableChanged and NameChanged, so listeners
 * can follow them separately.
 */
using System;
using System.Drawing;

namespace Costs.Presentation.Controls
{
    public interface ICommandView
    {
        event EventHandler EnableChanged;
        event EventHandler NameChanged;
        string Name
        {
            get;
            set;
        }
        bool Enable
        {
            get;
            set;
        }
        Image Image
        {
            get;
            set;
        }
    }
}
