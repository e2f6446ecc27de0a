/*
 * Answers yes-or-no questions about what to send to the EIS for a customer by checking its
 * organization type code or its registry number against fixed lists. Type codes are listed both
 * with and without a leading zero, so "05" and "5" match alike. Matches are exact string
 * comparisons, so any other padding or spacing fails.
 */
using System.Collections.Generic;
using JetBrains.Annotations;

namespace Costs.Domain
{
    public static class ТипОрганизацииЕИСHelper
    {
        /// <summary>
        /// Registry numbers are compared exactly; this list is shared by
        /// ОтправлятьИтоговыеПоказатели and ОтправлятьВнебюджетныхСредств.
        /// </summary>
        private static readonly List<string> СпзРосатомРоскосмосList = new List<string> { "09950000002", "07731000003" };
        private static readonly List<string> ТипОрганизацииУточняютКБКList = new List<string>() { "01", "02", "08", "1", "2", "8" };
        private static readonly List<string> ТипОрганизацииСубсидииList = new List<string>() { "05", "5" };
        /// <summary>
        /// Holds the same codes as the unitary list below in another order, and is shared by two
        /// methods, so changing it changes both the undefined-KVR and zero-KBK answers.
        /// </summary>
        private static readonly List<string> ТипОрганизацииКвр000вПзList = new List<string>() { "03", "10", "05", "3", "5" };
        /// <summary>
        /// Adding "05" and "5" to this list gives the budget-autonomous-unitary list.
        /// </summary>
        private static readonly List<string> БюджетноеИлиАвтономноеУчреждениеList = new List<string> { "03", "10", "3" };
        private static readonly List<string> БюджетноеАвтономноеУнитарноеList = new List<string> { "03", "05", "10", "3", "5" };

        /// <summary>
        /// Each method here reads the customer's properties, so a null customer throws
        /// NullReferenceException; the only exception is IsКодОКСОНИAllowed, which never reads it.
        /// </summary>
        public static bool УточняетКБК([NotNull]Заказчик заказчик)
        {
            return ТипОрганизацииУточняютКБКList.Contains(заказчик.ТипОрганизации);
        }

        /// <summary>
        /// True if either the registry number is in the special list or the type refines the KBK;
        /// for example, type "2" alone gives true.
        /// </summary>
        public static bool ОтправлятьИтоговыеПоказатели([NotNull]this Заказчик заказчик)
        {
            return
                СпзРосатомРоскосмосList.Contains(заказчик.РеестровыйНомерВСПЗ)
                || ТипОрганизацииУточняютКБКList.Contains(заказчик.ТипОрганизации);
        }

        public static bool ОтправлятьИтогиПоСоглашениям([NotNull]Заказчик заказчик)
        {
            // Like the lists, this accepts both "05" and "5".
            return заказчик.ТипОрганизации == "05" || заказчик.ТипОрганизации == "5";
        }

        public static bool ОтправлятьВнебюджетныхСредств([NotNull]Заказчик заказчик)
        {
            return СпзРосатомРоскосмосList
                .Contains(заказчик.РеестровыйНомерВСПЗ);
        }

        public static bool ОтправлятьСубсидии([NotNull]Заказчик заказчик)
        {
            return ТипОрганизацииСубсидииList
                .Contains(заказчик.ТипОрганизации);
        }

        public static bool ОтправлятьКВРUndefinedВПланеЗакупок([NotNull]Заказчик заказчик)
        {
            return ТипОрганизацииКвр000вПзList
                .Contains(заказчик.ТипОрганизации);
        }

        public static bool ПодставлятьНулевойКбкВПЗиПГ([NotNull]Заказчик заказчик)
        {
            return ТипОрганизацииКвр000вПзList
                .Contains(заказчик.ТипОрганизации);
        }

        public static bool БюджетноеИлиАвтономноеУчреждение([NotNull]this Заказчик заказчик)
        {
            return БюджетноеИлиАвтономноеУчреждениеList.Contains(заказчик.ТипОрганизации);
        }

        public static bool БюджетноеАвтономноеУнитарное([NotNull]Заказчик заказчик)
        {
            return БюджетноеАвтономноеУнитарноеList.Contains(заказчик.ТипОрганизации);
        }

        /// <summary>
        /// The capital construction object code may be filled unless the linked schedule position is
        /// known not to be construction works (null: no linked position or it could not be read).
        /// The card asks before its customer is chosen, so the customer may be null.
        /// </summary>
        public static bool IsКодОКСОНИAllowed(this Заказчик заказчик, bool? isConstructionWorks) => isConstructionWorks != false;
    }
}
