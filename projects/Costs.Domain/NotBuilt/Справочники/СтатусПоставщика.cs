/*
 * Supplier statuses in two forms: a plain enum, and a [Flags] enum whose values combine, for
 * example СМП | СОНО gives 12.
 */
using Mirivex.Clr.Standard;
using System;

namespace Costs.Domain.Справочники
{
    public enum СтатусПоставщика
    {
        [Description("Учреждение исправительной системы")]
        УчреждениеИсправительнойСистемы = 1,

        [Description("Организация инвалидов")]
        ОрганизацияИнвалидов = 2,

        [Description("Субъект малого предпринимательства")]
        СМП = 4,

        [Description("Социально ориентированная некоммерческая организация")]
        СОНО = 8,

        /// <summary>
        /// Values 16 and 32 mean subcontracting duties here but ССП and Микропредприятие in the
        /// flags enum, so casting between the two by number matches only for 1 to 8.
        /// </summary>
        [Description("Организация, обязанная привлечь СМП по субподряду")]
        СубподрядСМП = 16,

        [Description("Организация, обязанная привлечь СОНО по субподряду")]
        СубподрядСОНО = 32,
    }

    [Flags]
    public enum СтатусПоставщикаFlags
    {
        /// <summary>
        /// None is 0, the empty combination, and has an empty description; the plain enum has no 0
        /// member.
        /// </summary>
        [Description("")]
        None,

        [Description("Учреждение исправительной системы")]
        УчреждениеИсправительнойСистемы = 1,

        [Description("Организация инвалидов")]
        ОрганизацияИнвалидов = 2,

        [Description("Субъект малого предпринимательства")]
        СМП = 4,

        [Description("Социально ориентированная некоммерческая организация")]
        СОНО = 8,

        [Description("Субъект среднего предпринимательства")]
        ССП = 16,

        [Description("Микропредприятие")]
        Микропредприятие = 32,
    }
}
