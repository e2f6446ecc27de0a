using System;
using Costs.Domain;

namespace Costs.Presentation.Presenters
{
    /// <summary>
    /// A change in the preferences/requirements/bans selection: which requirement was ticked or unticked. Empty
    /// args (no requirement, Checked false) mean some other value of the selection changed.
    /// </summary>
    public class ПреимуществаТребованияЗапретыEventArgs : EventArgs
    {
        public bool Checked { get; set; }

        public Требования Требование { get; set; }
    }
}
