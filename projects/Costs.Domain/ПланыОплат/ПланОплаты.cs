/*
 * Holds a purchase's payment plan for one year and one budget classification code. The yearly and
 * per-period amounts are stored in a MonthlyAmount object. ОбщаяСумма, СуммыПоПериодам,
 * СуммаЗаКвартал and СуммаЗаПериодГода all read from that object, and СуммыПоПериодам and
 * SetСуммаЗаГод rebuild it. Validate runs in layers: the base class checks the year and the КБК,
 * then the derived class adds its checks for the budget year and the funding source. The extension
 * methods let a plan be built in one chained expression, and each step reassigns СуммыПоПериодам.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain.Standard.Периоды;

namespace Costs.Domain.ПланыОплат {
    /// <summary>
    ///     План оплаты закупки.
    /// </summary>
    [Mirivex.Clr.Standard.Description("План оплаты")]
    public abstract class ПланОплатыBase : VersionedEntityImpl, IValidable {

        /// <summary>
        ///     Статья кода бюджетной классификации (КОСГУ).
        /// </summary>
        public virtual Статья Статья { get; set; }

        /// <summary>
        ///     Код бюджетной классификации (КБК).
        /// </summary>
        public virtual КБК КБК { get; set; }

        /// <summary>
        ///     Год плана оплаты.
        /// </summary>
        public virtual int Год { get; set; }

        protected ПланОплатыBase() {}

        protected ПланОплатыBase( int год, КБК кбк ) : this() {
            КБК = кбк;
            Год = год;
        }

        /// <summary>
        /// Problems are reported as warnings, not errors. The range is inclusive, so 1900 and 3000
        /// both pass. The КБК's own validation results are merged into this result when a КБК is
        /// set.
        /// </summary>
        public virtual ValidationResult Validate() {
            var result = new ValidationResult();
            if( Год < 1900 || Год > 3000 ) {
                result.AddWarningFormat( "Год должен входить в диапазон 1900-3000 (в плане оплаты указан год {0})", Год );
            }
            if ( КБК != null ) {
                result.AddFromAnotherValidationResult( КБК.Validate() );
            }
            return result;
        }

        public override string ToString() {
            return string.Format( "План оплаты на {0} год", Год );
        }
    }

    public abstract class ПланОплаты : ПланОплатыBase {

        /// <summary>
        /// The field initializer and the parameterless constructor both assign a MonthlyAmount. The
        /// constructor with parameters chains to base instead, so only the initializer gives it
        /// one.
        /// </summary>
        protected Costs.Domain.Контракты.MonthlyAmount monthlyAmount = new Costs.Domain.Контракты.MonthlyAmount();

        protected ПланОплаты()
        {
            monthlyAmount = new Costs.Domain.Контракты.MonthlyAmount();
        }

        /// <summary>
        /// Sets the budget year equal to the plan year, so Бюджет starts out equal to Год until
        /// ОплатаИзБюджетаНаГод is changed.
        /// </summary>
        protected ПланОплаты( int год, КБК кбк, ИсточникФинансирования источникФинансирования ) : base( год, кбк ) {
            оплатаИзБюджетаНаГод = год;
            this.источникФинансирования = источникФинансирования;
        }

        /// <summary>
        /// Все суммы плана оплат в сумме.
        /// </summary>
        public virtual decimal ОбщаяСумма
        {
            get
            {
                return MonthlyAmount.GetYearAmount();                           
            }
        }

        /// <summary>
        /// Коллекция сумм по периодам года. Для обратной совместимости.
        /// Сеттер заменяет все предыдущие данные по месячным суммам.
        /// </summary>
        public virtual ICollection<ЭлементЛимита> СуммыПоПериодам
        {
            get
            {
                return MonthlyAmount.AsЭлементЛимитаCollection();
            }      
            // Reinitializes MonthlyAmount from the given elements, so any earlier monthly data is
            // discarded rather than merged.
            set
            {
                MonthlyAmount.InitByЭлементЛимитаCollection( value );
            }         
        }

        private Int32? оплатаИзБюджетаНаГод;

        /// <summary>
        /// Год бюджета, из которого будет произведена оплата.
        /// </summary>
        public virtual Int32? ОплатаИзБюджетаНаГод
        {
            get
            {
                return this.оплатаИзБюджетаНаГод;
            }
            set
            {
                оплатаИзБюджетаНаГод = value;
            }
        }

        /// <summary>
        /// Подразделение, которое будет оплачивать сумму из этого раздела бюджета (учреждение, предприятие)
        /// </summary>
        public virtual Справочники.Подразделение Подразделение
        {
            get;
            set;
        }

        /// <summary>
        /// Код этапа.
        /// </summary>
        public virtual string ЭтапCode { get; set; }

        /// <summary>
        /// Год бюджета, из которого производится оплата.
        /// </summary>
        public virtual Int32 Бюджет
        {
            // Falls back to the plan year when no separate budget year is set. For example, a plan
            // with Год set and ОплатаИзБюджетаНаГод left null returns Год.
            get { return this.ОплатаИзБюджетаНаГод ?? this.Год; }
        }


        /// <summary>
        /// Источник финансирования.
        /// </summary>
        public virtual ИсточникФинансирования ИсточникФинансирования
        {
            get
            {
                return this.источникФинансирования;
            }
            set
            {
                this.источникФинансирования = value;
            }
        }

        public virtual Costs.Domain.Контракты.MonthlyAmount MonthlyAmount {
            get
            {
                return this.monthlyAmount;
            }
            set
            {
                this.monthlyAmount = value;
            }
        }

        /// <summary>
        /// Replaces all existing monthly data with a single element that covers the whole year. It
        /// writes to the field directly, so an overridden MonthlyAmount property is not used here.
        /// </summary>
        public virtual void SetСуммаЗаГод( decimal v )
        {
            monthlyAmount.InitByЭлементЛимитаCollection( new List<ЭлементЛимита>() { new ЭлементЛимита( v, ЧастьГода.ВесьГод ) } );
        }
    
        /// <summary>
        /// The budget-year check applies only when a value is set, and it uses the same inclusive
        /// 1900–3000 bounds as the base check. Its warning shows the total with N2 formatting to
        /// identify the plan.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = base.Validate();
            if (ОплатаИзБюджетаНаГод.HasValue && (ОплатаИзБюджетаНаГод < 1900 || ОплатаИзБюджетаНаГод > 3000))
            {
                result.AddWarningFormat("Год, из бюджета которого производится оплата, должен входить в диапазон 1900-3000. (План оплаты на {0:N2} р. год: {1})", ОбщаяСумма, ОплатаИзБюджетаНаГод);
            }
            if (ИсточникФинансирования != null ) {
                result.AddFromAnotherValidationResult(ИсточникФинансирования.Validate());
            }
                       
            return result;
        }

        /// <summary>
        ///     Возвращает запланированную сумму за квартал = <c>0</c> (если такой суммы в плане нет).
        /// </summary>
        public virtual decimal СуммаЗаКвартал( int quarter ) {
            return this.MonthlyAmount.GetQuarterAmount( quarter );
        }

        public virtual decimal СуммаЗаПериодГода( ЧастьГода частьГода ) {
            return this.MonthlyAmount.GetAmount( частьГода );
        }

        public override string ToString() {
            return String.Format( "{0} г. {1:F2} р.", Год, ОбщаяСумма );
        }

        private ИсточникФинансирования источникФинансирования;
    }

    /// <summary>
    ///     План оплаты закупки.
    /// </summary>
    [System.ComponentModel.Description("План оплаты закупки")]
    public class ПланОплатыЗакупки : ПланОплаты, ICopyFactory<ПланОплатыЗакупки> {
        public ПланОплатыЗакупки( int год, КБК кбк, ИсточникФинансирования источникФинансирования )
            : base( год, кбк, источникФинансирования ) {}

        public ПланОплатыЗакупки()
        {
        }

        /// <summary>
        /// After CloneWithoutId, the copy is given a Clone() of this plan's monthly amounts in
        /// place of the field value it received.
        /// </summary>
        public virtual ПланОплатыЗакупки CreateCopy()
        {
            var result = (ПланОплатыЗакупки)CloneWithoutId();
            result.monthlyAmount = this.monthlyAmount.Clone();
            return result;
        }
    }

    /// <summary>
    /// Расширение планов оплаты
    /// </summary>
    public static class ПланОплатыExtensions {

        /// <summary>
        /// Метод для создания и инициализации плана оплаты (использование в одну строку)
        /// </summary>
        /// <param name="планОплаты"></param>
        /// <param name="суммы"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static T СуммыПоПериодам<T>( this T планОплаты, params ЭлементЛимита[] суммы ) where T : ПланОплаты
        {
            // Assigning through the property reinitializes MonthlyAmount, so this call replaces
            // every period amount already in the plan.
            планОплаты.СуммыПоПериодам = суммы;
            return планОплаты;
        }

        /// <summary>
        /// The setter replaces all monthly data. For that reason the current elements are copied
        /// into a new list and the new one is appended before the list is assigned back. Without
        /// this, only the added element would remain.
        /// </summary>
        public static T AddЭлементЛимита<T>( this T планОплаты, ЭлементЛимита элементЛимита ) where T : ПланОплаты
        {
            var суммыПоПериодам = new List<ЭлементЛимита>( планОплаты.СуммыПоПериодам );
            суммыПоПериодам.Add( элементЛимита );
            планОплаты.СуммыПоПериодам = суммыПоПериодам;
            return планОплаты;
        }

        public static T AddЭлементЛимита<T>( this T планОплаты, decimal сумма, ЧастьГода частьГода ) where T : ПланОплаты {
            return AddЭлементЛимита( планОплаты, new ЭлементЛимита( сумма, частьГода ) );
        }

        /// <summary>
        /// A sum given without a period covers the whole year.
        /// </summary>
        public static T AddЭлементЛимита<T>( this T планОплаты, decimal сумма ) where T : ПланОплаты {
            return AddЭлементЛимита( планОплаты, сумма, ЧастьГода.ВесьГод );
        }

    }
}
