/*
 * Carries a code with two separate flags, IsFromOkpd and IsFromKtru, returned inside
 * WebFrameModelResponse.
 */
using Costs.Presentation.Controls.Models;

namespace Costs.ClientApi.Interfaces.WebViews
{
    public class ОткрытьПоискДокументацииDto
    {
        public bool IsFromOkpd { get; set; }

        public bool IsFromKtru { get; set; }

        public string Code { get; set; }
    }
}
