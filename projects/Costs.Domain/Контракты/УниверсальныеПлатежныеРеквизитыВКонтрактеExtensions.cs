using System;

namespace Costs.Domain.Контракты
{
    public static class УниверсальныеПлатежныеРеквизитыВКонтрактеExtensions
    {
        /// <summary>
        /// Maps the account type to a two-digit code. A value outside the six listed types throws
        /// rather than falling back to a default.
        /// </summary>
        public static string GetТипЛицевогоСчетаValue(this УниверсальныеПлатежныеРеквизитыВКонтракте универсальныеПлатежныеРеквизитыВКонтракте)
        {
            switch (универсальныеПлатежныеРеквизитыВКонтракте.ТипЛицевогоСчета)
            {
                case ТипЛицевогоСчета.ЛицевойСчетВФК:
                    return "01";
                case ТипЛицевогоСчета.ЛицевойСчетВФО:
                    return "02";
                case ТипЛицевогоСчета.РасчетныйСчетВБанке:
                    return "03";
                case ТипЛицевогоСчета.СчетЭскроу:
                    return "04";
                case ТипЛицевогоСчета.СчетДляДенежныхСредств:
                    return "05";
                case ТипЛицевогоСчета.СчетДляНалогов:
                    return "06";
                default:
                    throw new ArgumentException("Неизвестный тип лицевого счета");
            }
        }

        /// <summary>
        /// GetValueOrDefault turns null into the enum's zero value, so null counts as ignored
        /// exactly when one of these three types is zero.
        /// </summary>
        public static bool ОдинИзИгнорируемыхТиповЛицевогоСчетаЗаказчика(this ТипЛицевогоСчета? типЛицевогоСчета)
        {
            return типЛицевогоСчета.GetValueOrDefault() == ТипЛицевогоСчета.ЛицевойСчетВФК
                   || типЛицевогоСчета.GetValueOrDefault() == ТипЛицевогоСчета.ЛицевойСчетВФО
                   || типЛицевогоСчета.GetValueOrDefault() == ТипЛицевогоСчета.РасчетныйСчетВБанке;
        }

        /// <summary>
        /// Account types offered for the customer's details (refund of overpaid sums): a personal
        /// account in the treasury or a financial body, or a bank settlement account.
        /// </summary>
        public static bool ТипЛицевогоСчетаДляЗаказчика(this ТипЛицевогоСчета типЛицевогоСчета)
        {
            return типЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФК
                   || типЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФО
                   || типЛицевогоСчета == ТипЛицевогоСчета.РасчетныйСчетВБанке;
        }

        /// <summary>
        /// Account types offered for the supplier's details (payment of the contract price): every
        /// type except the tax account.
        /// </summary>
        public static bool ТипЛицевогоСчетаДляПоставщика(this ТипЛицевогоСчета типЛицевогоСчета)
        {
            return типЛицевогоСчета != ТипЛицевогоСчета.СчетДляНалогов;
        }

        /// <summary>
        /// Account types offered for transferring withheld penalties: the customer's types and the
        /// account for transferring funds.
        /// </summary>
        public static bool ТипЛицевогоСчетаДляШтрафыПени(this ТипЛицевогоСчета типЛицевогоСчета)
        {
            return типЛицевогоСчета.ТипЛицевогоСчетаДляЗаказчика()
                   || типЛицевогоСчета == ТипЛицевогоСчета.СчетДляДенежныхСредств;
        }

        /// <summary>
        /// Account types offered for transferring taxes: the tax account and the account for
        /// transferring funds.
        /// </summary>
        public static bool ТипЛицевогоСчетаДляНалогов(this ТипЛицевогоСчета типЛицевогоСчета)
        {
            return типЛицевогоСчета == ТипЛицевогоСчета.СчетДляНалогов
                   || типЛицевогоСчета == ТипЛицевогоСчета.СчетДляДенежныхСредств;
        }

        /// <summary>
        /// A receipt code goes only with the supplier's own details held on a personal account in
        /// the treasury (ФК) or a financial body (ФО); callers check it after the type and purpose
        /// are set.
        /// </summary>
        public static bool КодПоступленияПоставщикаДопустим(this УниверсальныеПлатежныеРеквизитыВКонтракте реквизиты)
        {
            return реквизиты.НазначениеПлатежныхРеквизитов == НазначениеПлатежныхРеквизитов.Поставщик
                   && (реквизиты.ТипЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФК || реквизиты.ТипЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФО);
        }
    }
}
