/*
 * Models a yearly expense limit for one customer, КБК and financing source, with its amounts held
 * month by month in a MonthlyAmount. Лимиты and Сумма read that store. СуммаЗаПериод sums a month
 * range of it, but only when the period's year matches Год.
 * GetФинансовыеПоказателиЛимитовСУчетомПереноса regroups the elements through a transformer and
 * turns each group into a financial indicator, taking the amount again from the monthly store.
 * Validate gathers every failed rule instead of stopping at the first.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard.Периоды;
using Mirivex.Domain.Standard_1_2;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.Лимиты
{
	[Description("Лимит расходов на год")]
	public class ЛимитРасходов : VersionedEntityImpl, ICopyFactory<ЛимитРасходов>, IValidable, IAggregateRoot
	{
		private int год;

		private КБК кбк;

		private Статья статья;

		private Заказчик заказчик;
		
		private ИсточникФинансирования источникФинансирования;

		private MonthlyAmount monthlyAmount;

		/// <summary>
		/// Each read is built from MonthlyAmount and each write goes through
		/// InitByЭлементЛимитаCollection, so this collection and Сумма reflect the same monthly
		/// store.
		/// </summary>
		public virtual ICollection<ЭлементЛимита> Лимиты
		{
			get { return MonthlyAmount.AsЭлементЛимитаCollection(); }
			set { MonthlyAmount.InitByЭлементЛимитаCollection(value); }
		}

		/// <summary>
		/// Общая сумма лимитов
		/// </summary>
		public virtual decimal Сумма
		{
			get { return monthlyAmount.GetYearAmount(); }
		}

		/// <summary>
		/// Получить лимиты с учетом перетяжения
		/// </summary>
		public virtual IEnumerable<ФинансовыйПоказатель> GetФинансовыеПоказателиЛимитовСУчетомПереноса(IЭлементЛимитаTransformer transformer)
		{
			// The transformer chooses the grouping: quarters, months or one element for the year.
			// Afterwards only each resulting element's part of the year is used, because
			// GetФинансовыйПоказатель recomputes the amount. ToList runs the query at once, so the
			// indicators reflect the amounts at call time.
			return transformer.Aggregate(this.Лимиты).Select(GetФинансовыйПоказатель).ToList();
		}

		private ФинансовыйПоказатель GetФинансовыйПоказатель(ЭлементЛимита элементЛимита)
		{
			// The period starts in month 1 and ends at the helper's ToMonth for the element's part
			// of the year. Each indicator is therefore cumulative from the start of Год, so an
			// element for a later quarter also covers every earlier month. The amount comes from
			// СуммаЗаПериод over that same period, not from элементЛимита.Сумма.
			var частьГодаInfo = ЧастьГодаHelper.GetЧастьГодаInfo(элементЛимита.ЧастьГода);

			return new ФинансовыйПоказатель(
				new ФинансовоеИзмерение(Заказчик, КБК, ИсточникФинансирования, Подразделение, new ФинансовыйПериод(Год, 1, частьГодаInfo.ToMonth), Год),
				ФинансовыйИсточник.Лимит, СуммаЗаПериод(new ФинансовыйПериод(Год, 1, частьГодаInfo.ToMonth)));
		}

		public ЛимитРасходов()
		{
			// Created here so that Лимиты, Сумма and Validate have a store to read before any
			// limits are set.
			this.monthlyAmount = new MonthlyAmount();
		}

		/// <summary>
		/// Chaining to this() creates the monthly store first; Статья and Подразделение stay unset.
		/// </summary>
		public ЛимитРасходов(КБК кбк, Заказчик заказчик, int год, ИсточникФинансирования источникФинансирования)
			: this()  
		{
			this.кбк = кбк;
			this.заказчик = заказчик;
			this.год = год;
			this.источникФинансирования = источникФинансирования;
		}

		public virtual ЛимитРасходов CreateCopy()
		{
			return (ЛимитРасходов)CloneWithoutId();
		}

		public override string ToString()
		{
			return string.Format("Лимит на {0}г. источник финансирования: {1}, вид расхода: {2}, статья:{3}", 
				Год, 
				источникФинансирования, 
				КБК.With(x=>x.ВидРасхода).IfNullOrWhiteSpace("-"),
				Статья.With(x=>x.Описание).IfNullOrWhiteSpace("-"));
		}

		public virtual ValidationResult Validate()
		{
			var validationResult = new ValidationResult();

			// Both ends of the range are inclusive.
			if (Год < 1900 || Год > 3000)
				validationResult.AddError("Год должен входить в диапазон 1900-3000");

			if (Заказчик == null)
				validationResult.AddError("Должен быть указан заказчик");

			if (КБК == null)
				validationResult.AddError("Должен быть указан КБК");

			if(КБК != null)
				validationResult.AddFromAnotherValidationResult(КБК.Validate());

			if (ИсточникФинансирования != null)
				validationResult.AddFromAnotherValidationResult(ИсточникФинансирования.Validate());

			// A limit whose months add up to zero counts as having no limits at all.
			if (monthlyAmount.GetYearAmount() == 0)
				validationResult.AddError("Лимиты не заданы");

			return validationResult;
		}
		
		public virtual decimal СуммаЗаПериод(ФинансовыйПериод период)
		{
			// A period whose Year differs from Год gives 0, whatever its months are; otherwise the
			// sum runs from FromMonth to ToMonth of the monthly store.
			return год != период.Year ? 0 : MonthlyAmount.GetAmount(период.FromMonth, период.ToMonth);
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

		public virtual MonthlyAmount MonthlyAmount
		{
			get { return monthlyAmount; }
			set { monthlyAmount = value; }
		}
	}
}
