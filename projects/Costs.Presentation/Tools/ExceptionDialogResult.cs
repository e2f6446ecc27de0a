/*
 * The three outcomes an exception dialog returns: Close, Continue, Terminate.
 */
using System.Windows.Forms;

namespace Costs.Tools
{
    public enum ExceptionDialogResult
    {
        Close,
        Continue,
        Terminate
    }
}
