/*
 * A message object carrying a single settable flag that reports whether loading has finished.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.Controls.Messages
{
    public class JsLoadingStatusMessage
    {
        public bool Loaded { get; set; }
    }
}
