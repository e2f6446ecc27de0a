/*
 * Models a supplementary agreement to a contract: number, description, sum, conclusion date and an
 * optional reason for changing the contract. It provides copying, content comparison and a
 * number-based display string.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard;
using Costs.Domain.Закупки;

namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Сущность дополнительного соглашения
	/// </summary>
	[Description("Дополнительное соглашение")]
	public class ДопСоглашение: VersionedEntityImpl, IValidable, ICopyFactory<ДопСоглашение>
	{
        /// <summary>
        /// The second constructor writes these backing fields directly instead of going through the
        /// virtual Сумма and ДатаЗаключения setters.
        /// </summary>
        DateTime датаЗаключения;
        Decimal сумма;

		public virtual string Номер { get; set; }
		public virtual string Описание { get; set; }

		public virtual decimal Сумма 
        {
            get
            {
                return сумма;
            }
            set
            {
                сумма = value;
            }
        }

		public virtual DateTime ДатаЗаключения
        {
            get
            {
                return датаЗаключения;
            }
            set
            {
                датаЗаключения = value;
            }
        }

		public virtual ПричинаИзмененияУсловийКонтракта? ПричинаИзмененияКонтракта { get; set; }

        public ДопСоглашение() { }

        /// <summary>
        /// Chains to the parameterless constructor first, then sets the date and sum; Номер and
        /// Описание stay null.
        /// </summary>
        public ДопСоглашение(DateTime датаЗаключения, decimal сумма): this()
        {
            this.датаЗаключения = датаЗаключения;
            this.сумма = сумма;
        }

		public virtual ValidationResult Validate()
		{
			return new ValidationResult();
		}

		public virtual ДопСоглашение CreateCopy()
		{
			return (ДопСоглашение) CloneWithoutId();
		}

		/// <summary>
		/// The same agreement by content (number, description, sum, date and reason), whatever the
		/// identifiers; null is never equal.
		/// </summary>
		public virtual bool IsEqual(ДопСоглашение other)
		{
			// Decimals compare by value, so 1.0m and 1.00m are equal. Two null reasons also match,
			// as do two null numbers or two null descriptions.
			return other != null
				&& Номер == other.Номер
				&& Описание == other.Описание
				&& Сумма == other.Сумма
				&& ДатаЗаключения == other.ДатаЗаключения
				&& ПричинаИзмененияКонтракта == other.ПричинаИзмененияКонтракта;
		}

		public override string ToString()
		{
			// Returns an empty string rather than null when no number is set.
			return Номер ?? string.Empty;
		}
	}
}
