/*
 * Allows export of a ТипЗагрузки when the license's explicit flag is set. Otherwise it allows only
 * the two listed types, and only when ЭкспортОтчетовРазрешен is true. A null license throws
 * LicenseNotFoundException.
 */
using Costs.Domain.ИнтеграцияООС;
using Costs.Licensing;
using JetBrains.Annotations;

namespace Costs.Presentation.Licensing {
    public static class LicenseHelper {
        public static bool ВыгрузкаРазрешена([NotNull] License license, ТипЗагрузки тип) {
            if (license == null) {
                throw new LicenseNotFoundException();
            }

            if (license.ExplicitSpecifiedEISExportingPermission) {
                return true;
            }

            return (тип == ТипЗагрузки.ЗапросЦенНаПоставкуТоваровВыполнениеРаботОказаниеУслуг || тип == ТипЗагрузки.ИсполненииКонтракта) && license.ЭкспортОтчетовРазрешен;
        }
    }
}
