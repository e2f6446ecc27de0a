/*
 * Serves СпособЗакупки reference records from the server through EntityRemoteService and adds
 * lookups over them. The Find overloads filter the full GetAll result by law, type, subtype, case
 * and electronic flag. ПоддерживаетсяВыгрузкаВЕИС and ВыгружаетсяФормулаЦены classify a given
 * method locally, by comparing its fields with fixed combinations.
 */
using System;
using System.Linq;
using System.Net.Http;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;


namespace Costs.ClientApi.ServerInteraction.Services
{
    public class СпособЗакупкиRremoteService : EntityRemoteService<СпособЗакупки>, IСпособЗакупкиService
    {
        /// <summary>
        /// All reads go through the base class, using the relative path api/SposobZakupki.
        /// </summary>
        public СпособЗакупкиRremoteService(HttpClient client) : base(client, "api/SposobZakupki")
        {
        }

        public СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения)
        {
            // The case is set to default(СлучайРазмещения) and the electronic flag to false, so
            // this overload matches only non-electronic records with no case set.
            return InnerFind(закон, типРазмещения, подтипРазмещения, default(СлучайРазмещения), false, false);
        }

        public СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения,
            СлучайРазмещения случайРазмещения)
        {
            return InnerFind(закон, типРазмещения, подтипРазмещения, случайРазмещения, false, false);
        }

        public СпособЗакупки Find(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения, bool электронный)
        {
            // The case stays at its default, so an electronic record with a non-default case is
            // not found by this overload.
            return InnerFind(закон, типРазмещения, подтипРазмещения, default(СлучайРазмещения), электронный, false);
        }

        /// <summary>
        /// Every overload passes false for поСтатье111, so records with that flag set are never
        /// found here, and only Перманентный records match. FirstOrDefault returns the first match
        /// in GetAll order, or the default value when none match.
        /// </summary>
        private СпособЗакупки InnerFind(Закон закон, ТипРазмещения типРазмещения, ПодтипРазмещения подтипРазмещения,
            СлучайРазмещения случайРазмещения, bool электронный, bool поСтатье111)
        {
            return GetAll().FirstOrDefault(x =>
                x.Закон == закон && x.ТипРазмещения == типРазмещения && x.ПодтипРазмещения == подтипРазмещения &&
                x.СлучайРазмещения == случайРазмещения && x.ВЭлектроннойФорме == электронный && x.ПоСтатье111 == поСтатье111 &&
                x.Перманентный);
        }

        public bool ПоддерживаетсяВыгрузкаВЕИС(СпособЗакупки способЗакупки)
        {
            // Each row is law, type, subtype, case and electronic flag; Перманентный and
            // ПоСтатье111 play no part in this check.
            var supportedVariants = new[]
            {
                (Закон.ФЗ_44, ТипРазмещения.ПланЗакупки, ПодтипРазмещения.Типовое, default(СлучайРазмещения), true),
                (Закон.ФЗ_44, ТипРазмещения.ПланЗакупки, ПодтипРазмещения.ФЗ94КаждоеЮрЛицо, default(СлучайРазмещения), true),
                (Закон.ФЗ_44, ТипРазмещения.ПланЗакупки, ПодтипРазмещения.ПланГрафикИндивидуальный, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.ПланЗакупки, ПодтипРазмещения.ФЗ94, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.ПланЗакупки, ПодтипРазмещения.ПланГрафикСводный, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.ИзвещениеОпубликовано, ПодтипРазмещения.Нет, default(СлучайРазмещения), true),
                (Закон.ФЗ_44, ТипРазмещения.ИзвещениеОпубликовано, ПодтипРазмещения.ФЗ94КаждоеЮрЛицо, default(СлучайРазмещения), true),
                (Закон.ФЗ_44, ТипРазмещения.ИзвещениеОпубликовано, ПодтипРазмещения.ФЗ94, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.РеализацияПлана, ПодтипРазмещения.Нет, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.РеализацияПлана, ПодтипРазмещения.ФЗ94КаждоеЮрЛицо, default(СлучайРазмещения), true),
                (Закон.ФЗ_44, ТипРазмещения.РеализацияПлана, ПодтипРазмещения.Нет, default(СлучайРазмещения), true),
                (Закон.ФЗ_44, ТипРазмещения.ИзмененияИзвещения, ПодтипРазмещения.Нет, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.ИзмененияИзвещения, ПодтипРазмещения.Нет, СлучайРазмещения.ВыборСоставаЖюри, false),
                (Закон.ФЗ_44, ТипРазмещения.ИзменениеКонтракта, ПодтипРазмещения.Нет, default(СлучайРазмещения), false),
                (Закон.ФЗ_44, ТипРазмещения.ИзменениеКонтракта, ПодтипРазмещения.Нет, СлучайРазмещения.ИзменениеСущественныхУсловий, true)
            };
            // Value tuples compare field by field, so a method is supported only when all five
            // fields equal one row. For example, an electronic ФЗ_44 ИзвещениеОпубликовано method
            // with subtype Нет and the default case matches, but the same method in non-electronic
            // form does not.
            return supportedVariants.Contains((способЗакупки.Закон, способЗакупки.ТипРазмещения, способЗакупки.ПодтипРазмещения, способЗакупки.СлучайРазмещения, способЗакупки.ВЭлектроннойФорме));
        }

        public bool ВыгружаетсяФормулаЦены(СпособЗакупки способЗакупки)
        {
            // Only the electronic, Перманентный ФЗ_44 ИзвещениеОпубликовано method with subtype
            // Нет and the default case qualifies; ПоСтатье111 is not checked.
            return способЗакупки.Закон == Закон.ФЗ_44 && способЗакупки.ТипРазмещения == ТипРазмещения.ИзвещениеОпубликовано &&
                   способЗакупки.ПодтипРазмещения == ПодтипРазмещения.Нет && способЗакупки.СлучайРазмещения == default(СлучайРазмещения) &&
                   способЗакупки.ВЭлектроннойФорме && способЗакупки.Перманентный;
        }
    }
}
