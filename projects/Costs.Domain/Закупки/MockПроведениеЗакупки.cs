/*
 * Provides two fixed answers about how a purchase was conducted. MockПроведениеЗакупки reports the
 * purchase as conducted, with the contract going to the winner and dated by the purchase's
 * contract. NullПроведениеЗакупки reports nothing conducted and no result. Both validate as OK and
 * expose an empty bid collection, and their only settable state is the two electronic-platform
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Interfaces;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Закупки
{
    public class MockПроведениеЗакупки:IПроведениеЗакупки, IValidable, IПроведениеЗакупкиДляПостановлений
    {
        private readonly Закупка закупка;

        /// <summary>
        /// Throws ApplicationException when the purchase has no contract, because ДатаПроведения
        /// reads the contract's conclusion date without a null test.
        /// </summary>
        public MockПроведениеЗакупки(Закупка закупка){
            this.закупка = закупка;
            if (this.закупка.Контракт == null) throw new ApplicationException("Непредусмотренный случай");
        }

        public bool Проведена => true;

        public DateTime? ДатаПроведения => this.закупка.Контракт.ДатаЗаключения;

        /// <summary>
        /// Only the derived values are set here; the explicit counterparts stay null, so nothing
        /// counts as entered by hand.
        /// </summary>
        public DateTime? ДатаПроведенияЯвная => null;

        public РезультатПроведения? РезультатПроведения => Закупки.РезультатПроведения.КонтрактБудетЗаключенСПобедителем;

        public bool? ПроведенаЯвно => null;

        public РезультатПроведения? РезультатПроведенияЯвный => null;


        public bool КонтрактТочноБудетЗаключен => true;

        public bool КонтрактТочноНеБудетЗаключен => false;

        public bool Несостоялась => false;

        public string НомерПротокола => null;

        public decimal? ЦенаКонтрактаЭТП { get; set; }

        public List<Tuple<string, decimal>> ЛотыЭТП { get; set; }

        public ValidationResult Validate(){
            return ValidationResult.Ok;
        }

        public ЗаявкиCollection GetЗаявки(){
            return new ЗаявкиCollection(new List<ИнформацияОЗаявках>());
        }

        /// <summary>
        /// Reuses GetЗаявки, whose list is empty here, so the cast sequence yields nothing.
        /// </summary>
        IEnumerable<IЗаявкаДляПостановлений> IПроведениеЗакупкиДляПостановлений.GetЗаявки() {
            return GetЗаявки().Cast<IЗаявкаДляПостановлений>();
        }
    }

    /// <inheritdoc />
    /// <summary>
    /// NullObject проведения закупки
    /// </summary>
    public class NullПроведениеЗакупки : IПроведениеЗакупки, IValidable, IПроведениеЗакупкиДляПостановлений
    {
        public bool Проведена => false;

        /// <summary>
        /// Unlike the mock, this reports the explicit flag as false rather than null.
        /// </summary>
        public bool? ПроведенаЯвно => false;

        public DateTime? ДатаПроведения => null;

        public DateTime? ДатаПроведенияЯвная => null;

        public РезультатПроведения? РезультатПроведения => null;

        public РезультатПроведения? РезультатПроведенияЯвный => null;


        public bool КонтрактТочноБудетЗаключен => false;

        public bool КонтрактТочноНеБудетЗаключен => false;

        public bool Несостоялась => false;

        public string НомерПротокола => null;

        public decimal? ЦенаКонтрактаЭТП { get; set; }

        public List<Tuple<string, decimal>> ЛотыЭТП { get; set; }

        public ValidationResult Validate()
        {
            return ValidationResult.Ok;
        }

        public ЗаявкиCollection GetЗаявки()
        {
            return new ЗаявкиCollection(new List<ИнформацияОЗаявках>());
        }

        IEnumerable<IЗаявкаДляПостановлений> IПроведениеЗакупкиДляПостановлений.GetЗаявки()
        {
            return GetЗаявки().Cast<IЗаявкаДляПостановлений>();
        }
    }
}
