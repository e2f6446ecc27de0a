/*
 * Holds one year's spending limit, split by month, for a combination of КБК, customer, funding
 * source and year, with an optional article and subdivision. Every amount lives in a single
 * MonthlyAmount object. The Лимиты property converts that object to and from a collection of
 * ЭлементЛимита, while Сумма and СуммаЗаПериод read totals from it. Validate gathers all problems
 * into one ValidationResult instead of stopping at the first, and CreateCopy clones through
 * CloneWithoutId.
 */
using System.Collections.Generic;
using ValidationResult = Mirivex.Clr.Standard.ValidationResult;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Лимиты
{
    /// <summary>
    /// Помесячные лимиты расходов на определенный КБК/источник финансирования/заказчик (юр. лицо)/(Вид расхода(удален))/год
    /// </summary>
    [Description("Лимит расходов на год")]
    public class ЛимитРасходов : VersionedEntityImpl, ICopyFactory<ЛимитРасходов>, IValidable, IAggregateRoot
    {
        private КБК кбк;
        private Статья статья;
        private ИсточникФинансирования источникФинансирования;
        private int год;
        private Заказчик заказчик;
        /// <summary>
        /// Sole store of the money figures. The parameterless constructor creates it and the other
        /// constructor chains to that one, so a freshly built limit always has one.
        /// </summary>
        private MonthlyAmount monthlyAmount;

        /// <summary>
        /// Has no field of its own: reading builds ЭлементЛимита items from MonthlyAmount, and
        /// assigning reinitialises MonthlyAmount from the given items, so both views describe the
        /// same data.
        /// </summary>
        public virtual ICollection<ЭлементЛимита> Лимиты
        {
            get { return MonthlyAmount.AsЭлементЛимитаCollection(); }
            set { MonthlyAmount.InitByЭлементЛимитаCollection(value); }
        }

        public virtual decimal Сумма => monthlyAmount.GetYearAmount();

        public ЛимитРасходов()
        {
            monthlyAmount = new MonthlyAmount();
        }

        /// <summary>
        /// Chains to this() first so that monthlyAmount exists; Статья and Подразделение stay null
        /// until set.
        /// </summary>
        public ЛимитРасходов(КБК кбк, Заказчик заказчик, int год, ИсточникФинансирования источникФинансирования) : this()
        {
            this.кбк = кбк;
            this.заказчик = заказчик;
            this.год = год;
            this.источникФинансирования = источникФинансирования;
        }

        public virtual ЛимитРасходов CreateCopy()
        {
            return (ЛимитРасходов)this.CloneWithoutId();
        }

        public override string ToString()
        {
            // The ?. operators let ToString run when КБК or Статья is null; the missing part then
            // goes to IfNullOrWhiteSpace with "-" as the fallback.
            return $"Лимит на {год}г. источник финансирования: {источникФинансирования}, вид расхода: {(КБК?.ВидРасхода).IfNullOrWhiteSpace("-")}, статья:{(Статья?.Описание).IfNullOrWhiteSpace("-")}";
        }

        public virtual ValidationResult Validate()
        {
            ValidationResult res = new ValidationResult();

            // Bounds are inclusive: 1900 and 3000 pass, while 1899 or 3001 add an error, and so
            // does the default year 0 left by the parameterless constructor.
            if (Год < 1900 || Год > 3000)
            {
                res.AddError("Год должен входить в диапазон 1900-3000");
            }
            if (Заказчик == null)
            {
                res.AddError("Должен быть указан заказчик");
            }
            if (КБК == null)
            {
                res.AddError("Должен быть указан КБК");
            }
            // Only a present КБК has its own rules merged in; a missing one was already reported
            // above.
            if (КБК != null)
            {
                res.AddFromAnotherValidationResult(КБК.Validate());
            }
            // The source has no required check, so a null source passes and only a given one is
            // validated.
            if (ИсточникФинансирования != null)
            {
                res.AddFromAnotherValidationResult(ИсточникФинансирования.Validate());
            }
            // A year total of exactly zero counts as limits not set, so such a limit is rejected
            // even when everything else is valid.
            if (monthlyAmount.GetYearAmount() == 0m)
            {
                res.AddError("Лимиты не заданы");
            }

            return res;
        }

        /// <summary>
        /// Returns 0 for a period in another year; otherwise it asks MonthlyAmount for the months
        /// from FromMonth to ToMonth. Example: a 2024 limit queried with a 2023 period gives 0
        /// whatever its months hold.
        /// </summary>
        public virtual decimal СуммаЗаПериод(Контракты.ФинансовыйПериод период)
        {
            if (период.Year != Год)
                return 0m;
            return MonthlyAmount.GetAmount(период.FromMonth, период.ToMonth);
        }

        public virtual КБК КБК
        {
            get { return кбк; }
            set { кбк = value; }
        }

        public virtual Статья Статья
        {
            get { return статья; }
            set { статья = value; }
        }

        public virtual ИсточникФинансирования ИсточникФинансирования
        {
            get { return источникФинансирования; }
            set { источникФинансирования = value; }
        }

        public virtual Заказчик Заказчик
        {
            get { return заказчик; }
            set { заказчик = value; }
        }

        public virtual int Год
        {
            get { return год; }
            set { год = value; }
        }

        public virtual Подразделение Подразделение { get; set; }

        /// <summary>
        /// Replacing this object changes what Лимиты, Сумма, СуммаЗаПериод and Validate see, since
        /// all of them read it.
        /// </summary>
        public virtual MonthlyAmount MonthlyAmount
        {
            get { return monthlyAmount; }
            set { monthlyAmount = value; }
        }
    }
}
