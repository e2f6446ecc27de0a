/*
 * A versioned funding-source entity with a name and an optional budget kind. It can validate
 * itself and make copies without an Id.
 */
using System;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
	[Description("Источник финансирования")]
	public class ИсточникФинансирования : VersionedEntityImpl, IValidable, ICopyFactory<ИсточникФинансирования>, IAggregateRoot, Interfaces.IИсточникФинансированияДляПостановлений
	{
        /// <summary>
        /// A single shared instance with Id -1 that stands for "not specified", so every caller
        /// gets the same object.
        /// </summary>
        public static readonly ИсточникФинансирования НЕ_УКАЗАН = new ИсточникФинансирования("Не указан"){Id = -1, Version = 1};

		private string наименование;
		/// <summary>
		///     Возвращает или задает вид бюджета.
		/// </summary>
		public virtual ВидБюджета? ВидБюджета { get; set; }

		public ИсточникФинансирования() {}

		public ИсточникФинансирования(string наименование) : this()
		{
			this.наименование = наименование;
		}

		public override string ToString()
		{
			return Наименование;
		}

		public virtual ИсточникФинансирования CreateCopy()
		{
			// The copy comes from CloneWithoutId and is cast back, so it carries no Id.
			return (ИсточникФинансирования) CloneWithoutId();
		}

		public virtual ValidationResult Validate()
		{
			var result = new ValidationResult();
			// A null or empty name is the only rule checked. Note that ToString returns the name
			// as is, so it can be null.
			if (string.IsNullOrEmpty(Наименование))
			{
				result.AddError("Наименование не должно быть пустым");
			}
			return result;
		}

		#region Реализация IИсточникФинансированияДляПостановлений

		public virtual string Наименование
		{
			get { return наименование; }
			set { наименование = value; }
		}

		#endregion
	}
}
