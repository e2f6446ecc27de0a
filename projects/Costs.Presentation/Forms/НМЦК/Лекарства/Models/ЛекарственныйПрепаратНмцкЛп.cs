/*
 * Holds one drug's data for the price calculation form and converts it between the shapes used
 * around that form. Data comes in through two constructors: one copies the shared fields from a
 * ЛекарственныйПрепаратDto via AssignFrom, and the other copies the same fields one by one from
 * the calculation DTO. Both constructors also take the three code and barcode lists. Data goes out
 * through three conversions: to the purchase domain object, to the contract domain object, and
 * back to the calculation DTO. Every path assigns ПричинаИзмененияCode through its property, so
 * the setter resolves ПричинаИзменения. Both constructors and two of the conversions rebuild the
 * dosage unit as a new ЕдиницаИзмерения, while the contract conversion keeps only its КодОКЕИ.
 */
using System;
using System.Collections.Generic;
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.Models
{
	/// <summary>
	/// Класс для представления информации одного лекарственного препарата в NMCK Lp.
	/// </summary>
	public sealed class ЛекарственныйПрепаратНмцкЛп
	{
		/// <summary>
		/// Neither DTO constructor sets Id or Version, and none of the three conversions carries
		/// them, so they keep whatever value the caller assigns.
		/// </summary>
		public int Id { get; set; }
		public int Version { get; set; }

		/// <summary>
		/// Код МНН.
		/// </summary>
		public string КодМНН { get; set; }

		/// <summary>
		/// Код МНН во внешней системе 
		/// </summary>
		public string ВнешнийКодМНН { get; set; }

		/// <summary>
		/// Код ТН.
		/// </summary>
		public string КодТН { get; set; }

		/// <summary>
		/// Код ТН во внешней системе
		/// </summary>
		public string ВнешнийКодТН { get; set; }

		/// <summary>
		/// Наименование МНН.
		/// </summary>
		public string НаименованиеМНН { get; set; }

		/// <summary>
		/// Торговое наименование.
		/// </summary>
		public string ТорговоеНаименование { get; set; }

		/// <summary>
		/// ЖНВЛП.
		/// </summary>
		public bool ЯвляетсяЖНВЛП { get; set; }

		/// <summary>
		/// Лекарственная форма.
		/// </summary>
		public string ЛекарственнаяФорма { get; set; }

		/// <summary>
		/// Значение дозировки.
		/// </summary>
		public decimal ЗначениеДозировки { get; set; }

		/// <summary>
		/// Регистрационное удостоверение.
		/// </summary>
		public string НомерРегУдостоверения { get; set; }

		/// <summary>
		/// Владелец удостоверения.
		/// </summary>
		public string ВладелецРегУдостоверения { get; set; }

		/// <summary>
		/// Производитель.
		/// </summary>
		public string Производитель { get; set; }

		/// <summary>
		/// Страна производителя.
		/// </summary>
		public Страна СтранаПроизводителя { get; set; }

		/// <summary>
		/// Название потребительской единицы/упаковки.
		/// </summary>
		public string НазваниеУпаковки { get; set; }

		/// <summary>
		/// Первичная упаковка.
		/// </summary>
		public decimal КолвоУпаковкиПервичное { get; set; }

		/// <summary>
		/// Вторичная упаковка. 
		/// </summary>
		public int КолвоУпаковкиВторичное { get; set; }

		/// <summary>
		/// Общее количество в упаковке.
		/// </summary>
		public decimal? SumaryPackagingQuantity { get; set; }

		/// <summary>
		/// Полная форма дозировки.
		/// </summary>
		public string ПолнаяФормаДозировки { get; set; }

		/// <summary>
		/// Комплектность упаковки.
		/// </summary>
		public string КомплектностьУпаковки { get; set; }

		/// <summary>
		/// Единица измерения дозировки.
		/// </summary>
		public ЕдиницаИзмерения ЕдиницаИзмеренияДозировки { get; set; }

		/// <summary>
		/// Потребительская единица измерения.
		/// </summary>
		public ЕдиницаИзмерения ПотребительскаяЕдиницаИзмерения { get; set; }

		/// <summary>
		/// Дата обновления регистрационного удостоверения.
		/// </summary>
		public DateTime? ДатаОбновленияРегУдостоверения { get; set; }

		/// <summary>
		/// Filled by the ПричинаИзмененияCode setter. Assigning this property directly does not
		/// change the stored code, and the next code assignment overwrites it.
		/// </summary>
		public ПричинаИзмененияЛП ПричинаИзменения { get; set; }
		/// <summary>
		/// Код элемента справочника причин изменения ЛП.
		/// </summary>
		private string _причинаИзмененияCode;
		/// <summary>
		/// Setting a code stores it first and then looks it up in the ПричинаИзмененияЛП
		/// classifier. A result that IsEmpty reports as empty becomes null; otherwise it is cast
		/// through object to ПричинаИзмененияЛП, which throws InvalidCastException if the element
		/// is of another type. The getter returns only the stored code and does no lookup.
		/// </summary>
		public string ПричинаИзмененияCode
		{
			get => _причинаИзмененияCode;
			set
			{
				_причинаИзмененияCode = value;
				var ps = КлассификаторStandard.ПричиныИзмененияЛП.GetЭлемент(_причинаИзмененияCode);
				ПричинаИзменения = ЭлементКлассификатораExtension.IsEmpty(ps) ? null : (ПричинаИзмененияЛП)(object)ps;
			}
		}
		/// <summary>
		/// These three lists are set by both constructors and sent back only by
		/// ToЛекарственныйПрепаратDto; the purchase and contract conversions drop them. AssignFrom
		/// does not copy them, which is why the first constructor assigns them after calling it.
		/// </summary>
		public IList<string> ВзаимозаменяемыеЛекарстваСмннКоды { get; set; }
		public IList<string> ШтрихкодAggregated { get; set; }
		public IList<string> ВзаимозаменяемыеЛекарстваШтрихкоды { get; set; }

		public List<InterchangeableDrugsGroupDto> InterchangeableDrugsGroups { get; set; }

		public InterchangeableDrugsGroupDto SelectedInterchangeableDrugsGroup { get; set; }

		/// <summary>
		/// Leaves every property at its default, so ПричинаИзменения, the dosage unit and the lists
		/// stay null until set.
		/// </summary>
		public ЛекарственныйПрепаратНмцкЛп() { }

		/// <summary>
		/// The DTO goes to AssignFrom as a ЛекарственныйПрепаратBase, so only the base fields are
		/// copied there; a null argument fails on the first member access.
		/// </summary>
		public ЛекарственныйПрепаратНмцкЛп(ЛекарственныйПрепаратDto lpdto) 
		{
			this.AssignFrom(lpdto);

			ВзаимозаменяемыеЛекарстваСмннКоды = lpdto.ВзаимозаменяемыеЛекарстваСмннКоды;
			ШтрихкодAggregated = lpdto.ШтрихкодAggregated;
			ВзаимозаменяемыеЛекарстваШтрихкоды = lpdto.ВзаимозаменяемыеЛекарстваШтрихкоды;
		}

		/// <summary>
		/// Copies the same field set as AssignFrom, written out here because this DTO is not passed
		/// to AssignFrom. A new field has to be added to both lists of assignments, and to the
		/// conversions, to survive a round trip.
		/// </summary>
		public ЛекарственныйПрепаратНмцкЛп(Costs.ClientApi.Interfaces.РасчетНмцкЛп.ЛекарственныйПрепаратНмцкЛпDto dto)
		{
			this.КодТН = dto.КодТН;
			this.КодМНН = dto.КодМНН;
			this.НаименованиеМНН = dto.НаименованиеМНН;
			this.ТорговоеНаименование = dto.ТорговоеНаименование;
			this.ЯвляетсяЖНВЛП = dto.ЯвляетсяЖНВЛП;
			this.ЛекарственнаяФорма = dto.ЛекарственнаяФорма;
			this.ЗначениеДозировки = dto.ЗначениеДозировки;
			this.НомерРегУдостоверения = dto.НомерРегУдостоверения;
			this.ВладелецРегУдостоверения = dto.ВладелецРегУдостоверения;
			this.Производитель = dto.Производитель;
			this.СтранаПроизводителя = dto.СтранаПроизводителя;
			this.НазваниеУпаковки = dto.НазваниеУпаковки;
			this.КолвоУпаковкиПервичное = dto.КолвоУпаковкиПервичное;
			this.КолвоУпаковкиВторичное = dto.КолвоУпаковкиВторичное;
			this.SumaryPackagingQuantity = dto.SumaryPackagingQuantity;
			this.КомплектностьУпаковки = dto.КомплектностьУпаковки;
			this.ПолнаяФормаДозировки = dto.ПолнаяФормаДозировки;
			this.ПотребительскаяЕдиницаИзмерения = dto.ПотребительскаяЕдиницаИзмерения;
			this.ДатаОбновленияРегУдостоверения = dto.ДатаОбновленияРегУдостоверения;
			this.ВнешнийКодМНН = dto.ВнешнийКодМНН;
			this.ВнешнийКодТН = dto.ВнешнийКодТН;
			// Goes through the property setter, so ПричинаИзменения is resolved from the
			// classifier as part of construction.
			this.ПричинаИзмененияCode = dto.ПричинаИзмененияCode;

			this.ВзаимозаменяемыеЛекарстваСмннКоды = dto.ВзаимозаменяемыеЛекарстваСмннКоды;
			this.ШтрихкодAggregated = dto.ШтрихкодAggregated;
			this.ВзаимозаменяемыеЛекарстваШтрихкоды = dto.ВзаимозаменяемыеЛекарстваШтрихкоды;

			// The cast to object makes this a plain reference check that bypasses any == operator
			// the type defines. When the DTO has no dosage unit the property stays null; otherwise
			// a new unit is built from КодОКЕИ and Наименование alone.
			if ((object)dto.ЕдиницаИзмеренияДозировки != null)
			{
				this.ЕдиницаИзмеренияДозировки = new ЕдиницаИзмерения(dto.ЕдиницаИзмеренияДозировки.КодОКЕИ, dto.ЕдиницаИзмеренияДозировки.Наименование);
			}
		}

		/// <summary>
		/// Shared copy step for any ЛекарственныйПрепаратBase; it leaves Id, Version, the three
		/// lists and the group properties untouched.
		/// </summary>
		private void AssignFrom(ЛекарственныйПрепаратBase template)
		{
			this.КодТН = template.КодТН;
			this.КодМНН = template.КодМНН;
			this.НаименованиеМНН = template.НаименованиеМНН;
			this.ТорговоеНаименование = template.ТорговоеНаименование;
			this.ЯвляетсяЖНВЛП = template.ЯвляетсяЖНВЛП;
			this.ЛекарственнаяФорма = template.ЛекарственнаяФорма;
			this.ЗначениеДозировки = template.ЗначениеДозировки;
			this.НомерРегУдостоверения = template.НомерРегУдостоверения;
			this.ВладелецРегУдостоверения = template.ВладелецРегУдостоверения;
			this.Производитель = template.Производитель;
			this.СтранаПроизводителя = template.СтранаПроизводителя;
			this.НазваниеУпаковки = template.НазваниеУпаковки;
			this.КолвоУпаковкиПервичное = template.КолвоУпаковкиПервичное;
			this.КолвоУпаковкиВторичное = template.КолвоУпаковкиВторичное;
			this.SumaryPackagingQuantity = template.SumaryPackagingQuantity;
			this.КомплектностьУпаковки = template.КомплектностьУпаковки;
			this.ПолнаяФормаДозировки = template.ПолнаяФормаДозировки;
			this.ПотребительскаяЕдиницаИзмерения = template.ПотребительскаяЕдиницаИзмерения;
			this.ДатаОбновленияРегУдостоверения = template.ДатаОбновленияРегУдостоверения;
			this.ВнешнийКодМНН = template.ВнешнийКодМНН;
			this.ВнешнийКодТН = template.ВнешнийКодТН;
			this.ПричинаИзмененияCode = template.ПричинаИзмененияCode;

			if ((object)template.ЕдиницаИзмеренияДозировки != null)
			{
				this.ЕдиницаИзмеренияДозировки = new ЕдиницаИзмерения(template.ЕдиницаИзмеренияДозировки.КодОКЕИ, template.ЕдиницаИзмеренияДозировки.Наименование);
			}
		}
		/// <summary>
		/// Builds the purchase object from the shared fields, including
		/// ПотребительскаяЕдиницаИзмерения and omitting the lists. The dosage unit is rebuilt
		/// afterwards only when present, so a missing unit leaves the result's property as the
		/// ЛекарственныйПрепарат4Закупка initializer left it.
		/// </summary>
		internal ЛекарственныйПрепарат4Закупка ToЛекарственныйПрепарат4Закупка()
		{
			var result = new ЛекарственныйПрепарат4Закупка
			{
				КодТН = this.КодТН,
				КодМНН = this.КодМНН,
				НаименованиеМНН = this.НаименованиеМНН,
				ТорговоеНаименование = this.ТорговоеНаименование,
				ЯвляетсяЖНВЛП = this.ЯвляетсяЖНВЛП,
				ЛекарственнаяФорма = this.ЛекарственнаяФорма,
				ЗначениеДозировки = this.ЗначениеДозировки,
				НомерРегУдостоверения = this.НомерРегУдостоверения,
				ВладелецРегУдостоверения = this.ВладелецРегУдостоверения,
				Производитель = this.Производитель,
				СтранаПроизводителя = this.СтранаПроизводителя,
				НазваниеУпаковки = this.НазваниеУпаковки,
				КолвоУпаковкиПервичное = this.КолвоУпаковкиПервичное,
				КолвоУпаковкиВторичное = this.КолвоУпаковкиВторичное,
				SumaryPackagingQuantity = this.SumaryPackagingQuantity,
				КомплектностьУпаковки = this.КомплектностьУпаковки,
				ПолнаяФормаДозировки = this.ПолнаяФормаДозировки,
				ПотребительскаяЕдиницаИзмерения = this.ПотребительскаяЕдиницаИзмерения,
				ДатаОбновленияРегУдостоверения = this.ДатаОбновленияРегУдостоверения,
				ВнешнийКодМНН = this.ВнешнийКодМНН,
				ВнешнийКодТН = this.ВнешнийКодТН,
				ПричинаИзмененияCode = this.ПричинаИзмененияCode,
			};
			if ((object)this.ЕдиницаИзмеренияДозировки != null)
			{
				result.ЕдиницаИзмеренияДозировки = new ЕдиницаИзмерения(this.ЕдиницаИзмеренияДозировки.КодОКЕИ, this.ЕдиницаИзмеренияДозировки.Наименование);
			}
			return result;
		}
		/// <summary>
		/// Unlike the other conversions, this one omits ПотребительскаяЕдиницаИзмерения and
		/// flattens the dosage unit to its КодОКЕИ; the null-conditional access yields null when
		/// there is no unit.
		/// </summary>
		internal ЛекарственныйПрепарат4Контракт ToЛекарственныйПрепарат4Контракт()
		{
			return new ЛекарственныйПрепарат4Контракт
			{
				КодТН = this.КодТН,
				КодМНН = this.КодМНН,
				НаименованиеМНН = this.НаименованиеМНН,
				ТорговоеНаименование = this.ТорговоеНаименование,
				ЯвляетсяЖНВЛП = this.ЯвляетсяЖНВЛП,
				ЛекарственнаяФорма = this.ЛекарственнаяФорма,
				ЗначениеДозировки = this.ЗначениеДозировки,
				НомерРегУдостоверения = this.НомерРегУдостоверения,
				ВладелецРегУдостоверения = this.ВладелецРегУдостоверения,
				Производитель = this.Производитель,
				СтранаПроизводителя = this.СтранаПроизводителя,
				НазваниеУпаковки = this.НазваниеУпаковки,
				КолвоУпаковкиПервичное = this.КолвоУпаковкиПервичное,
				КолвоУпаковкиВторичное = this.КолвоУпаковкиВторичное,
				SumaryPackagingQuantity = this.SumaryPackagingQuantity,
				КомплектностьУпаковки = this.КомплектностьУпаковки,
				ПолнаяФормаДозировки = this.ПолнаяФормаДозировки,
				ДатаОбновленияРегУдостоверения = this.ДатаОбновленияРегУдостоверения,
				ВнешнийКодМНН = this.ВнешнийКодМНН,
				ВнешнийКодТН = this.ВнешнийКодТН,
				ПричинаИзмененияCode = this.ПричинаИзмененияCode,
				ЕдиницаИзмеренияДозировкиКодОКЕИ = this.ЕдиницаИзмеренияДозировки?.КодОКЕИ
			};
		}

		/// <summary>
		/// Inverse of the constructor that takes this DTO: the same fields plus the three lists go
		/// back. A model built from a DTO and converted again therefore carries the same values,
		/// except that the dosage unit is a newly built instance holding only КодОКЕИ and
		/// Наименование.
		/// </summary>
		internal Costs.ClientApi.Interfaces.РасчетНмцкЛп.ЛекарственныйПрепаратНмцкЛпDto ToЛекарственныйПрепаратDto()
		{
			var result = new Costs.ClientApi.Interfaces.РасчетНмцкЛп.ЛекарственныйПрепаратНмцкЛпDto
			{
				КодТН = this.КодТН,
				КодМНН = this.КодМНН,
				НаименованиеМНН = this.НаименованиеМНН,
				ТорговоеНаименование = this.ТорговоеНаименование,
				ЯвляетсяЖНВЛП = this.ЯвляетсяЖНВЛП,
				ЛекарственнаяФорма = this.ЛекарственнаяФорма,
				ЗначениеДозировки = this.ЗначениеДозировки,
				НомерРегУдостоверения = this.НомерРегУдостоверения,
				ВладелецРегУдостоверения = this.ВладелецРегУдостоверения,
				Производитель = this.Производитель,
				СтранаПроизводителя = this.СтранаПроизводителя,
				НазваниеУпаковки = this.НазваниеУпаковки,
				КолвоУпаковкиПервичное = this.КолвоУпаковкиПервичное,
				КолвоУпаковкиВторичное = this.КолвоУпаковкиВторичное,
				SumaryPackagingQuantity = this.SumaryPackagingQuantity,
				КомплектностьУпаковки = this.КомплектностьУпаковки,
				ПолнаяФормаДозировки = this.ПолнаяФормаДозировки,
				ПотребительскаяЕдиницаИзмерения = this.ПотребительскаяЕдиницаИзмерения,
				ДатаОбновленияРегУдостоверения = this.ДатаОбновленияРегУдостоверения,
				ВнешнийКодМНН = this.ВнешнийКодМНН,
				ВнешнийКодТН = this.ВнешнийКодТН,
				ПричинаИзмененияCode = this.ПричинаИзмененияCode,

				ВзаимозаменяемыеЛекарстваСмннКоды = this.ВзаимозаменяемыеЛекарстваСмннКоды,
				ШтрихкодAggregated = this.ШтрихкодAggregated,
				ВзаимозаменяемыеЛекарстваШтрихкоды = this.ВзаимозаменяемыеЛекарстваШтрихкоды,
			};

			if ((object)this.ЕдиницаИзмеренияДозировки != null)
			{
				result.ЕдиницаИзмеренияДозировки = new ЕдиницаИзмерения(this.ЕдиницаИзмеренияДозировки.КодОКЕИ, this.ЕдиницаИзмеренияДозировки.Наименование);
			}
			return result;
		}
	}
}
