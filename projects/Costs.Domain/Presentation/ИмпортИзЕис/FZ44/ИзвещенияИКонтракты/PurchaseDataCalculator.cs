/*
 * Turns deserialized 44-FZ protocol data into domain outcomes: a procedure result, taken either
 * from a list of applications or from an abandonment reason, and an application status, taken from
 * an admission flag and rating or from admission enums. All methods are static and keep no state,
 * so they can be called in any order. The overload that works from applications reads СтатусЗаявки
 * values of the same kind the status overloads return.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Costs.Eis.Scheme.Fz44;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    public static class PurchaseDataCalculator
    {
        /// <summary>
        /// A result is chosen by the number of admitted applications. More than one means the
        /// procedure continues. Exactly one gives the single-application result if any application
        /// has winner status, otherwise the auction failed. None gives end of submission. The
        /// winner check looks at every application, not only the admitted one.
        /// </summary>
        public static РезультатПроведения CalculateРезультатПроведения(IEnumerable<ИнформацияОЗаявках> заявки)
        {
            // The sequence is enumerated here and, when the count is one, again below, so a lazy
            // source is evaluated twice.
            var кол_во_допущенных_заявок = заявки.Count(z => z.Допущена);
            if (кол_во_допущенных_заявок > 1)
                return РезультатПроведения.Продолжение;

            if (кол_во_допущенных_заявок == 1)
            {
                var победительЭА = заявки.Any(x => x.Статус == СтатусЗаявки.ПризнанаПобедившей);

                return победительЭА ? РезультатПроведения.РезультатыЕдинственнойЗаявки : РезультатПроведения.Электронный_аукцион_не_состоялся;
            }

            //В извещении не найдены допущенные заявки.
            return РезультатПроведения.КонецПодачиЗаявок;
        }

        public static РезультатПроведения? CalculateРезультатПроведения(zfcs_abandonedReasonType abandonedReason)
        {
            // A missing reason is read as end of submission, not as unknown.
            if (abandonedReason == null)
                return РезультатПроведения.КонецПодачиЗаявок;

            var type = abandonedReason.type;
            switch (type)
            {
                case zfcs_abandonedReasonTypeEnum._10:
                case zfcs_abandonedReasonTypeEnum._11: return РезультатПроведения.РезультатыЕдинственнойЗаявки;
                case zfcs_abandonedReasonTypeEnum._1:
                case zfcs_abandonedReasonTypeEnum._3:
                case zfcs_abandonedReasonTypeEnum._8:
                case zfcs_abandonedReasonTypeEnum._12:
                case zfcs_abandonedReasonTypeEnum._13:
                case zfcs_abandonedReasonTypeEnum._14: return РезультатПроведения.КонецПодачиЗаявок;
            }

            // Any other reason type gives null, leaving the result undetermined.
            return null;
        }

        public static РезультатПроведения? CalculateРезультатПроведения(abandonedReasonRef abandonedReason)
        {
            // A null reference and a null code both give end of submission. Codes are upper-cased
            // before comparison, so letter case in the XML does not matter.
            if (abandonedReason?.code == null)
                return РезультатПроведения.КонецПодачиЗаявок;

            switch (abandonedReason.code.ToUpper())
            {
                case "ZK20IZKNR":
                    return РезультатПроведения.РезультатыЕдинственнойЗаявки;
                case "NS":
                case "NR":
                case "NV":
                case "OO":
                case "ZK504PRNR":
                    return РезультатПроведения.КонецПодачиЗаявок;
            }

            // Codes not listed above give null.
            return null;
        }

        public static СтатусЗаявки CalculateСтатусЗаявки(bool admitted, int? rating)
        {
            if (!admitted)
                return СтатусЗаявки.НеДопущена;

            // Only an admitted application rated exactly 1 is the winner. A null rating or any
            // other value stays plain admitted.
            if (rating != null && rating == 1)
                return СтатусЗаявки.ПризнанаПобедившей;

            return СтатусЗаявки.Допущена;
        }

        public static СтатусЗаявки CalculateСтатусЗаявки(zfcs_protocolZKTypeProtocolLotApplicationAdmittedInfo admittedInfo)
        {
            // Null or empty Items means not admitted.
            if(admittedInfo?.Items == null || !admittedInfo.Items.Any())
                return СтатусЗаявки.НеДопущена;

            // The first item of type zfcs_admissionResultsEnum decides: Допущена maps to winner
            // and any other value to admitted. Items of other types are skipped, and if none is
            // found the result is not admitted.
            foreach (var item in admittedInfo.Items)
            {
                if (item is zfcs_admissionResultsEnum admissionResultsEnum)
                {
                    switch (admissionResultsEnum)
                    {
                        case zfcs_admissionResultsEnum.Допущена:
                            return СтатусЗаявки.ПризнанаПобедившей;

                        default:
                            return СтатусЗаявки.Допущена;
                    }
                }
            }

            return СтатусЗаявки.НеДопущена;
        }

        public static СтатусЗаявки CalculateСтатусЗаявки(zfcs_protocolZKAfterProlongTypeProtocolLotApplicationAdmittedInfo admittedInfo)
        {
            if (admittedInfo?.Items == null || !admittedInfo.Items.Any())
                return СтатусЗаявки.НеДопущена;

            // The rule is the same as in the previous overload, here for the after-prolongation
            // admitted info.
            foreach (var item in admittedInfo.Items)
            {
                if (item is zfcs_admissionResultsEnum admissionResultsEnum)
                {
                    switch (admissionResultsEnum)
                    {
                        case zfcs_admissionResultsEnum.Допущена:
                            return СтатусЗаявки.ПризнанаПобедившей;

                        default:
                            return СтатусЗаявки.Допущена;
                    }
                }
            }

            return СтатусЗаявки.НеДопущена;
        }

        public static СтатусЗаявки CalculateСтатусЗаявки(admissionResultsEnum item)
        {
            // Only WIN_OFFER maps to winner. Every other value counts as admitted, never as not
            // admitted.
            switch (item)
            {
                case admissionResultsEnum.WIN_OFFER:
                    return СтатусЗаявки.ПризнанаПобедившей;
            }

            return СтатусЗаявки.Допущена;
        }
    }
}
