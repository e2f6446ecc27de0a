using System;
using System.Globalization;
using System.Text;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ПланыОплат {
    [ Mirivex.Clr.Standard.Description( "План оплаты контракта" ) ]
    public class ПланОплатыКонтракта : ПланОплатыBase, ICopyFactory<ПланОплатыКонтракта> {

        /// <summary>
        /// Identifies a contract stage by its date range. Two stages with the same dates share the
        /// same key.
        /// </summary>
        public struct ПланОплатыКонтрактаЭтапKey {
            public DateTime? EndDate;
            public DateTime? StartDate;
        }

        public virtual ИсточникФинансирования ИсточникФинансирования { get; set; }

        public virtual Справочники.Подразделение Подразделение { get; set; }

        /// <summary>
        /// Примечание.
        /// </summary>
        public virtual string Примечание { get; set; }
        public virtual КодПоступленияСредств? КодПоступления { get; set; }

        /// <summary>
        ///     Сумма в рублях.
        /// </summary>
        public virtual decimal СуммаВРублях { get; set; }

        /// <summary>
        ///     Месяц. Если null - то, план оплаты на год.
        /// </summary>
        public virtual int? Месяц { get; set; }

        /// <summary>
        /// Год бюджета, из которого производится оплата, если он отличается от года плана.
        /// </summary>
        public virtual int? ГодИзБюджета { get; set; }

        /// <summary>
        /// Сумма в рублях по национальному проекту.
        /// </summary>
        public virtual decimal? СуммаВРубляхНацПроект { get; set; }

        /// <summary>
        /// Ключ этапа контракта
        /// </summary>
        public virtual ПланОплатыКонтрактаЭтапKey ЭтапKey { get; set; }

        /// <summary>
        /// НДС плана оплаты.
        /// </summary>
        public virtual НДС НДС
        {
            get
            {
                // Created lazily and never returns null, so callers can read НДС without a null
                // check.
                return _НДС ?? ( _НДС = new НДС() );
            }
            set
            {
                // Assigning null stores a new default НДС instead of null.
                _НДС = value ?? new НДС();
            }
        }

        /// <summary>
        ///     Возвращает сумму НДС в рублях (<c>null</c> в случае ошибки).
        /// </summary>
        public virtual decimal? ЗначениеНДСВРублях
        {
            get { return НДС.ЗначениеНДСВРублях(СуммаВРублях, 2); }
        }

        /// <summary>
        ///     Возвращает ставку НДС в процентах (<c>null</c> в случае ошибки).
        /// </summary>
        public virtual decimal? ЗначениеНДСВПроцентах
        {
            get { return НДС.ЗначениеНДСВПроцентах(СуммаВРублях); }
        }

        /// <summary>
        /// Сумма будет оплачена из бюджета. Год.
        /// </summary>
        public virtual Int32 БудетОплаченоИзБюджета
        {
            // When ГодИзБюджета is not set, the plan year is used.
            get { return this.ГодИзБюджета ?? this.Год; }
        }

        public virtual ПланОплатыКонтракта CreateCopy()
        {
            // Shallow copy: НДС and the reference fields are shared with the original.
            return (ПланОплатыКонтракта) CloneWithoutId();
        }

        public override String ToString()
        {
            var culture = CultureInfo.GetCultureInfo( "ru-RU" );
            StringBuilder result = new StringBuilder();
            if ( Месяц.HasValue )
            {
                // Month must be between 1 and 12 and Год must be a valid year, otherwise the
                // DateTime constructor throws.
                result.AppendFormat( culture, "План оплаты: {0:MMMM yyyy}", new DateTime( Год, Месяц.Value, 1 ) );
            }
            else
            {
                result.AppendFormat( culture, "План оплаты: {0}", Год );
            }
            if ( ЭтапKey.StartDate.HasValue )
            {
                result.AppendFormat( culture, " (этап с) {0:d}", ЭтапKey.StartDate.Value );
            }
            if ( ЭтапKey.EndDate.HasValue )
            {
                result.AppendFormat( culture, " (этап до) {0:d}", ЭтапKey.EndDate.Value );
            }
            // This line and the next format with the current culture, not ru-RU.
            result.AppendFormat( " {0:f2} руб. (из бюджета {1} года);", СуммаВРублях, БудетОплаченоИзБюджета );
            result.AppendFormat( " КБК = {0}, источник финансирования = \"{1}\"", КБК, ИсточникФинансирования );
            if ( Подразделение != null )
            {
                result.AppendFormat( " подразделение = \"{0}\"", Подразделение );
            }
            return result.ToString();
        }

        /// <summary>
        ///     Вычисляет размер НДС в рублях для данного плана оплаты.
        /// </summary>
        public virtual decimal? CalcНДСВРублях() {
            // Both methods take the same call through НДС.ЗначениеНДСВРублях with 2 decimals. Any
            // other method of calculation gives null.
            if( НДС.СпособРасчетаНДС == СпособРасчетаНДС.Рубли ) {
                return ЗначениеНДСВРублях;
            }
            if( НДС.СпособРасчетаНДС == СпособРасчетаНДС.Проценты ) {
                return НДС.ЗначениеНДСВРублях( СуммаВРублях, 2 );
            }
            return null;
        }

        private Costs.Domain.Контракты.НДС _НДС;
        public const int ЗначениеНДСPrecision = 9;
    }
}
