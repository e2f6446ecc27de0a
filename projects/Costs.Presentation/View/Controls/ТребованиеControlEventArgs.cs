using System;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// A requirement's box was ticked or unticked by the user; Checked is its new state.
    /// </summary>
    public class ТребованиеControlEventArgs : EventArgs
    {
        public bool Checked { get; set; }
    }
}
