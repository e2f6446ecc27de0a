using System.Windows.Forms;

namespace Costs.Tools
{
    public enum ExceptionDialogIcon
    {
        /// <summary>
        /// No icon is shown.
        /// </summary>
        None,

        /// <summary>
        /// The information icon is shown.
        /// </summary>
        Information,

        /// <summary>
        /// The warning icon is shown.
        /// </summary>
        Warning,

        /// <summary>
        /// The error icon is shown.
        /// </summary>
        Error
    }
}
