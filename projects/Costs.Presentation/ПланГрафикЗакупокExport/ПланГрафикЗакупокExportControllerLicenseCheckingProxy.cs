using Costs.Domain.ИнтеграцияООС;
using Costs.Domain.ПГ20;
using Costs.Presentation.Licensing;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    /// <summary>
    /// Sends the schedule through the wrapped controller only when the licence allows the export;
    /// otherwise the licence manager shows its dialog and nothing is sent.
    /// </summary>
    public class ПланГрафикЗакупокExportControllerLicenseCheckingProxy : IПланГрафикЗакупокExportController
    {
        private readonly IПланГрафикЗакупокExportController _controller;
        private readonly DemoLicenseManager _demoLicenseManager;

        public ПланГрафикЗакупокExportControllerLicenseCheckingProxy(IПланГрафикЗакупокExportController controller, DemoLicenseManager demoLicenseManager)
        {
            _controller = controller;
            _demoLicenseManager = demoLicenseManager;
        }

        public void ОтправитьВЕис(ПланГрафикЗакупок tenderPlan, ПланГрафикЗакупокExportMetadata metadata)
        {
            if (!_demoLicenseManager.HandleExportForbiddenScenario(ТипЗагрузки.ПланГрафик.ToString("G")))
            {
                return;
            }
            _controller.ОтправитьВЕис(tenderPlan, metadata);
        }
    }
}
