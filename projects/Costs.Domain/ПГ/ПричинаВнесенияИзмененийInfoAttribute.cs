/*
 * Marks each change-reason enum value with what it permits, either cancellation, correction or
 * both, and with its codes and descriptions for each plan context. Attribute arguments cannot be
 * nullable, so codes are passed as int with UndefinedCode meaning "none" and are stored as int?
 * where null means absent. For this reason a real code of -1 cannot be expressed. A reason counts
 * as supported after 2017 when it has either a federal or a municipal code.
 */
using System;
using Costs.Domain.Закупки;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.ПГ
{
    public class ПричинаВнесенияИзмененийInfoAttribute : Attribute
    {
        #region Constructors

        public const int UndefinedCode = -1;

        public ПричинаВнесенияИзмененийInfoAttribute(
            bool отмена,
            bool изменение,
            bool supportedBefore2017 = true,
            int пгДо2017Code = UndefinedCode,
            int пг2017ФедералыCode = UndefinedCode,
            int пг2017МуниципалыCode = UndefinedCode,
            string пг2017ФедералыDescription = null,
            string пг2017МуниципалыDescription = null)
        {
            SupportedBefore2017 = supportedBefore2017;
            Отмена = отмена;
            Изменение = изменение;
            // Example: пгДо2017Code left at its default of -1 becomes null, while 5 becomes 5.
            ПГДо2017Code = пгДо2017Code == UndefinedCode ? null : (int?)пгДо2017Code;
            ПГ2017ФедералыCode = пг2017ФедералыCode == UndefinedCode ? null : (int?)пг2017ФедералыCode;
            ПГ2017МуниципалыCode = пг2017МуниципалыCode == UndefinedCode ? null : (int?)пг2017МуниципалыCode;
            ПГ2017ФедералыDescription = пг2017ФедералыDescription;
            ПГ2017МуниципалыDescription = пг2017МуниципалыDescription;
        }

        #endregion

        #region Properties

        public int? ПГДо2017Code { get; private set; }

        public int? ПГ2017ФедералыCode { get; private set; }

        public int? ПГ2017МуниципалыCode { get; private set; }

        public bool Отмена { get; private set; }

        public bool Изменение { get; private set; }

        public bool SupportedBefore2017 { get; private set; }

        /// <summary>
        /// Derived from the codes rather than set through the constructor, so it stays consistent
        /// with them.
        /// </summary>
        public bool SupportedAfter2017 => ПГ2017ФедералыCode.HasValue || ПГ2017МуниципалыCode.HasValue;

        public string ПГ2017ФедералыDescription { get; private set; }

        public string ПГ2017МуниципалыDescription { get; private set; }

        #endregion
    }
}
