using Costs.Domain.Закупки;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Generic {
	/// <summary>
	/// Раздел "Требования к гарантии качества товара, работы, услуги", с элементом верхнего уровня warrantyInfo, из xsd-схемы ООС
	/// </summary>
	internal static class EpWarrantyInfo {
		public static void WarrantyInfo(XmlConstructor constructor, ОтправкаЗакупкиInfo отправкаЗакупкиInfo) {
			// Any null along the chain means no quality warranty terms, and the whole warrantyInfo
			// section is omitted.
			ГарантияКачества гарантияКачества = отправкаЗакупкиInfo.Закупка?.ExplicitSpecifiedПланированиеЗакупки?.ТребованияКГарантииКачества;
			if (гарантияКачества == null) {
				return;
			}
			using (constructor.AutoTag("warrantyInfo")) {
				constructor.NodeValue("warrantyServiceRequirement", гарантияКачества.Обслуживание);
				constructor.NodeValue("manufacturersWarrantyRequirement", гарантияКачества.ГарантияПроизводителя);
				constructor.NodeValue("warrantyTerm", гарантияКачества.Условия);
			}
		}
	}
}
