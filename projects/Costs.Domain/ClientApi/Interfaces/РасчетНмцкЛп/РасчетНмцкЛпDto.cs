/*
 * Transfer form of a medicine starting-price calculation: id and version, kind of calculation,
 * recalculation order, name, description, date, price precision and lines. Each line carries up to
 * three named prices plus extra ones, along with quantity, code, essential-drug flag, item name
 * and the medicine data. Validation always reports success, so it checks nothing here.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Costs.Domain;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.Interfaces.РасчетНмцкЛп
{
	/// <summary>
	/// Id and Version fill the versioned-entity contract, and Validate fills the validable one.
	/// </summary>
	public class РасчетНмцкЛпDto : IVersionedEntity, IValidable
	{
		public int Id { get; set; }

		public int Version { get; set; }

		public ВидРасчетаНмцкДляЛП ВидРасчетаДляЛП { get; set; }

		public int ПорядокПовторногоРасчета { get; set; }

		public string Название { get; set; }

		public string Описание { get; set; }

		public DateTime? ДатаРасчета { get; set; }

		public ICollection<СтрокаРасчетаНМЦКДляЛекарствDto> Строки { get; set; }

		/// <summary>
		/// Number of decimal places used for prices in this calculation.
		/// </summary>
		public int ЗнаковПослеЗапятойВЦене { get; set; }

		/// <summary>
		/// E.g. Название "A" gives "РасчетНмцкЛпDto A"; a null name gives "РасчетНмцкЛпDto ".
		/// </summary>
		public override string ToString()
		{
			return "РасчетНмцкЛпDto " + Название;
		}

		#region Члены IValidable

		/// <summary>
		/// Returns ValidationResult.Ok for every input, including empty lines or a null name.
		/// </summary>
		public ValidationResult Validate()
		{
			return ValidationResult.Ok;
		}

		#endregion
	}

	/// <summary>
	/// One medicine line: VAT, wholesale markup, ceiling and weighted prices, next-price
	/// recalculation kind, order, unit, prices, quantity and code.
	/// </summary>
	public class СтрокаРасчетаНМЦКДляЛекарствDto
	{
		public decimal? НДС { get; set; }

		public decimal? ОптоваяНадбавка { get; set; }

		public ПредельнаяЦенаДляНМЦК ПредельнаяЦена { get; set; }

		public СредневзвешеннаяЦена СредневзвешеннаяЦена { get; set; }

		public ВидПовторногоРасчетаНмцкПоСледующейЦене? ВидСледующейЦеныПовторногоРасчета { get; set; }

		/// <summary>
		/// Nullable, so a line can have no position set.
		/// </summary>
		public int? Order { get; set; }
        public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

		#region НМЦК



		public ЦенаЛекарства Цена1 { get; set; }


		public ЦенаЛекарства Цена2 { get; set; }


		public ЦенаЛекарства Цена3 { get; set; }


		/// <summary>
		/// Extra prices beyond the three named ones; null until assigned.
		/// </summary>
		public List<ЦенаЛекарства> ДопЦены { get; set; }

		public decimal? Количество { get; set; }

		public КлассификаторКода КлассификаторКода { get; set; }

		public string Код { get; set; }

		/// <summary>
		/// Nullable here, unlike the non-null flag on the medicine DTO, so a line can leave it
		/// unknown.
		/// </summary>
		public bool? ЯвляетсяЖНВЛП { get; set; }

		public string НаименованиеТРУ { get; set; }

		public ЛекарственныйПрепаратНмцкЛпDto ЛекарственныйПрепарат { get; set; }



		#endregion
	}
}
