/*
 * Mapping view for ПланированиеЗакупки. It has refresh calls for ОрганизаторТорговState and Этапы,
 * an update taking a nullable int часоваяЗонаMsk, and a КодПоступления switch.
 */
using Costs.Presentation.UIMappings;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IПланированиеЗакупкиView : IПланированиеЗакупкиMappingView
    {
        void RefreshОрганизаторТорговState();
        void UpdateПроцедураЗакупки(int? часоваяЗонаMsk);
        void SetКодПоступленияVisible(bool visible);
        void RefreshЭтапы();
    }
}
