/*
 * Gathers import statistics in one place: a fixed category "Import", equal to
 * КатегорияСтатистики.Импорт, plus enums of actions and labels. Each member carries an English
 * Description text, such as "Payment import" for ИмпортОплат. Both GetCode overloads hand the
 * member to GetDescription from the same library that defines that attribute.
 */
namespace Costs.Statistic.Статистика
{
    using Mirivex.Clr.Standard;

    public static class СтатистикаПоИмпортуDefinition
    {
        public static string GetCode(StatAction a) => a.GetDescription();

        public static string GetCode(StatLabel label) => label.GetDescription();

        public static string GetCategory() => "Import";

        /// <summary>
        /// Numbering starts at 1, so default(StatAction), which is 0, matches no member.
        /// </summary>
        public enum StatAction
        {
            /// <summary>
            /// Импорт Оплат
            /// </summary>
            [Mirivex.Clr.Standard.Description("Payment import")]
            ИмпортОплат = 1,

            /// <summary>
            /// Импорт Поставщиков
            /// </summary>
            [Mirivex.Clr.Standard.Description("Contractor import")]
            ИмпортПоставщиков = 2,

            /// <summary>
            /// Инструкция
            /// </summary>
            [Mirivex.Clr.Standard.Description("Instruction open")]
            Инструкция = 3,
        }

        public enum StatLabel
        {
            /// <summary>
            /// Проверить
            /// </summary>
            [Mirivex.Clr.Standard.Description("Check")]
            ФактПроверки = 1,

            /// <summary>
            /// Загрузить
            /// </summary>
            [Mirivex.Clr.Standard.Description("Load")]
            ФактЗагрузки = 2,
        }
    }
}
