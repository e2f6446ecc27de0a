/*
 * Maps an interchangeable-drug group, received as plain transfer objects with items and drugs,
 * into persisted entities. ГруппаВзаимозаменяемости keeps only the group's name, code and
 * measurement unit. ГруппаВзаимозаменяемостиСЛекарствами adds the group id and a flat list of the
 * drugs from every item. Both copy themselves field by field into new instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ЛекарственныеПрепараты
{
	/// <summary>
	/// Transfer shape of one drug in a group; only Name, SmnnCode and Rate are carried into the
	/// entities.
	/// </summary>
	public class InterchangeableDrug
	{
		public String Name { get; set; }
		public String SmnnCode { get; set; }
		public List<string> Barcodes { get; set; }
		public decimal Rate { get; set; }
		public decimal RateValueInitial { get; set; }
	}

	public class InterchangeableDrugsGroup
	{
		public decimal Id { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public string MeasurementsUnit { get; set; }
		/// <summary>
		/// Must be non-null when passed to the entity constructors, which read its КодОКЕИ.
		/// </summary>
		public ReadonlyСправочники.ЕдиницаИзмерения GroupsMeasurementsUnit { get; set; }
		public List<InterchangeableDrugsGroupsItem> Items { get; set; }
	}

	public class InterchangeableDrugsGroupsItem
	{
		public decimal Id { get; set; }
		public List<InterchangeableDrug> Drugs { get; set; }
	}

	/// <summary>
	/// Группа взаимозаменяемости
	/// </summary>
	public class ГруппаВзаимозаменяемости : VersionedEntityImpl, ICopyFactory<ГруппаВзаимозаменяемости>
	{
		/// <summary>
		/// Название группы
		/// </summary>
		public virtual string GroupName { get; set; }

		/// <summary>
		/// Код группы
		/// </summary>
		public virtual string GroupCode { get; set; }

		/// <summary>
		/// Наименование единицы измерения
		/// </summary>
		public virtual string MeasurementsUnit { get; set; }

		/// <summary>
		/// Единица измерения дозировки код ОКЕИ
		/// </summary>
		public virtual string ЕдиницаИзмеренияДозировкиКодОКЕИ { get; set; }

		public ГруппаВзаимозаменяемости() { }

		/// <summary>
		/// Id and Items are not read here; the derived class takes them.
		/// </summary>
		public ГруппаВзаимозаменяемости(InterchangeableDrugsGroup interchangeableDrugsGroup)
		{
			GroupCode = interchangeableDrugsGroup.Code;
			MeasurementsUnit = interchangeableDrugsGroup.MeasurementsUnit;
			GroupName = interchangeableDrugsGroup.Name;
			ЕдиницаИзмеренияДозировкиКодОКЕИ = interchangeableDrugsGroup.GroupsMeasurementsUnit.КодОКЕИ;
		}

		/// <summary>
		/// Builds a new instance from the four stored strings, so Id and version fields are not
		/// carried over.
		/// </summary>
		public virtual ГруппаВзаимозаменяемости CreateCopy()
		{
			return new ГруппаВзаимозаменяемости { GroupName = GroupName, GroupCode = GroupCode, MeasurementsUnit = MeasurementsUnit, ЕдиницаИзмеренияДозировкиКодОКЕИ = ЕдиницаИзмеренияДозировкиКодОКЕИ };
		}

		public virtual bool HasValues()
		{
			// True only when all four strings pass the IsNullOrEmpty check as non-empty.
			return !GroupName.IsNullOrEmpty() && !GroupCode.IsNullOrEmpty() && !MeasurementsUnit.IsNullOrEmpty() && !ЕдиницаИзмеренияДозировкиКодОКЕИ.IsNullOrEmpty();
		}
	}

	/// <summary>
	/// Группа взаимозаменяемости с лекарственными препаратами
	/// </summary>
	public class ГруппаВзаимозаменяемостиСЛекарствами : ГруппаВзаимозаменяемости
	{
		/// <summary>
		/// Id Группы во справочнике
		/// </summary>
		public virtual decimal GroupId { get; set; }

		/// <summary>
		/// Лекарства
		/// </summary>
		public virtual ICollection<ЛекарствоИзГруппыВзаимозаменяемости> ЛекарстваИзГруппыВзаимозаменяемости { get; set; }

		/// <summary>
		/// The МНН codes of the group's drugs the user ticked; null while nothing was ticked (then the
		/// whole group counts). Not stored.
		/// </summary>
		public virtual IList<string> ВыбранныеЛекарстваКодыМНН { get; set; }

		public ГруппаВзаимозаменяемостиСЛекарствами() { }

		public ГруппаВзаимозаменяемостиСЛекарствами(InterchangeableDrugsGroup interchangeableDrugsGroup)
			: base(interchangeableDrugsGroup)
		{
			GroupId = interchangeableDrugsGroup.Id;
			// Drugs from every item are flattened into one list in item order. Items and each
			// item's Drugs must be non-null. Each drug also receives the group's id and name.
			ЛекарстваИзГруппыВзаимозаменяемости = interchangeableDrugsGroup.Items
				.SelectMany(item => item.Drugs).Select(c => new ЛекарствоИзГруппыВзаимозаменяемости(interchangeableDrugsGroup, c)).ToList();
		}
		/// <summary>
		/// Declared without override, so it hides the base CreateCopy: a call through a
		/// ГруппаВзаимозаменяемости reference returns a base copy without GroupId or drugs.
		/// ВыбранныеЛекарстваКодыМНН is not copied. ЛекарстваИзГруппыВзаимозаменяемости must be
		/// non-null, because each drug is copied through its own CreateCopy.
		/// </summary>
		public virtual ГруппаВзаимозаменяемостиСЛекарствами CreateCopy()
		{
			return new ГруппаВзаимозаменяемостиСЛекарствами{ GroupId = GroupId, GroupName = GroupName, GroupCode = GroupCode, MeasurementsUnit = MeasurementsUnit, ЕдиницаИзмеренияДозировкиКодОКЕИ = ЕдиницаИзмеренияДозировкиКодОКЕИ, ЛекарстваИзГруппыВзаимозаменяемости = ЛекарстваИзГруппыВзаимозаменяемости.Select(x=>x.CreateCopy()).ToList()};
		}
	}
}
