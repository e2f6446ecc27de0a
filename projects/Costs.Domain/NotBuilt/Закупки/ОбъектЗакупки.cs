/*
 * Entity for one purchase item: name, quantity, unit, classifier, ОКПД2/КТРУ code, order and
 * characteristics. It converts to and from СпецификацияЗакупки. Building from a specification,
 * ToСпецификацияЗакупки and CreateCopy after CloneWithoutId all rebuild the characteristics as a
 * new list of CreateFullCopy results, so each side gets its own list. Validate gathers every field
 * error into one result rather than stopping at the first.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Характеристики;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Объект закупки.
	/// </summary>
	[Description("Объект закупки")]
	public class ОбъектЗакупки : VersionedEntityImpl, ICopyFactory<ОбъектЗакупки>, IValidable, IOrderedEntity
	{
		#region Properties

		/// <summary>
		/// Наименование.
		/// </summary>
		public virtual string Наименование { get; set; }

		/// <summary>
		/// Количество.
		/// </summary>
		public virtual decimal? Количество { get; set; }

		/// <summary>
		/// Единица измерения.
		/// </summary>
		public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

		/// <summary>
		/// Классификатор КТРУ/ОКПД.
		/// </summary>
		public virtual КлассификаторКода КлассификаторКода { get; set; }

		/// <summary>
		/// ОКПД2/КТРУ.
		/// </summary>
		public virtual string ОКПД2_КТРУ { get; set; }

		/// <summary>
		/// Порядок ввода.
		/// </summary>
		public virtual int Order { get; set; }

		/// <summary>
		/// Характеристики.
		/// </summary>
		public virtual ICollection<ХарактеристикаОбъектаЗакупки> Характеристики { get; set; } = new List<ХарактеристикаОбъектаЗакупки>();

		#endregion

		#region CtorAndMethods

		/// <summary>
		/// .ctor
		/// </summary>
		public ОбъектЗакупки()
		{
		}

		/// <summary>
		/// .ctor
		/// </summary>
		public ОбъектЗакупки(СпецификацияЗакупки спецификацияЗакупки)
		{
			// Unlike the parameterless constructor, this one copies every field from the
			// specification, so a null argument fails inside FillFrom.
			FillFrom(спецификацияЗакупки);
		}

		public virtual ОбъектЗакупки CreateCopy()
		{
			var copy = (ОбъектЗакупки)CloneWithoutId();
			// The copy gets a new list of CreateFullCopy results, so adding or removing
			// characteristics on the copy leaves this object's collection unchanged.
			copy.Характеристики = Maybe.WithEnumerable(Характеристики).Select(x => x.CreateFullCopy()).ToList();
			return copy;
		}

		/// <inheritdoc />
		public virtual ValidationResult Validate()
		{
			var res = new ValidationResult();

			if (string.IsNullOrEmpty(Наименование))
			{
				res.AddError("Объект закупки: не заполнено поле \"наименование\"");
			}

			// A null quantity is accepted, and only a set value of zero or below is an error. For
			// example, 0 and -1 fail, while null and 0.5 pass.
			if (Количество != null && Количество <= 0)
			{
				res.AddError("Объект закупки: не заполнено поле \"количество\"");
			}

			if (ЕдиницаИзмерения == null)
			{
				res.AddError("Объект закупки: не заполнено поле \"единица измерения\"");
			}

			if (string.IsNullOrEmpty(ОКПД2_КТРУ))
			{
				res.AddError("Объект закупки: не заполнено поле \"ОКПД2/КТРУ\"");
			}

			return res;
		}

		public virtual СпецификацияЗакупки ToСпецификацияЗакупки()
		{
			var спецификации = new СпецификацияЗакупки
			{
				Описание = Наименование,
				Количество = Количество,
				ЕдиницаИзмерения = ЕдиницаИзмерения,
				КлассификаторКода = КлассификаторКода,
			};

			// The code is set through SetОкпдИлиКтру together with the classifier rather than in
			// the initializer. FillFrom reads it back with GetОкпд2OrКтру.
			спецификации.SetОкпдИлиКтру(ОКПД2_КТРУ, КлассификаторКода);

			спецификации.Характеристики = Maybe.WithEnumerable(Характеристики).Select(x => x.CreateFullCopy()).ToList();

			return спецификации;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// Returns the name, which can be null or empty for an unfilled item.
			return Наименование;
		}

		#endregion

		#region Private

		private void FillFrom(СпецификацияЗакупки спецификацияЗакупки)
		{
			Наименование = спецификацияЗакупки.Описание;
			Количество = спецификацияЗакупки.Количество;
			ЕдиницаИзмерения = спецификацияЗакупки.ЕдиницаИзмерения;
			КлассификаторКода = спецификацияЗакупки.КлассификаторКода;
			ОКПД2_КТРУ = спецификацияЗакупки.GetОкпд2OrКтру();
			Order = Order;
			Характеристики = Maybe.WithEnumerable(спецификацияЗакупки.Характеристики).Select(x => x.CreateFullCopy()).ToList();
		}

		#endregion
	}
}
