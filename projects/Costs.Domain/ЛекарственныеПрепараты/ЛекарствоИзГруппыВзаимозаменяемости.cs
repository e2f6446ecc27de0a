/*
 * Stores one drug of an interchangeability group together with its group's id and name, filled
 * either from the transfer objects or by a field-by-field copy.
 */
using Mirivex.Domain;
using Mirivex.Domain.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.ЛекарственныеПрепараты
{
	public class ЛекарствоИзГруппыВзаимозаменяемости : VersionedEntityImpl, ICopyFactory<ЛекарствоИзГруппыВзаимозаменяемости>
	{
		/// <summary>
		/// Id Группы во справочнике
		/// </summary>
		public virtual decimal GroupId { get; set; }
		
		/// <summary>
		/// Название группы
		/// </summary>
		public virtual string GroupName { get; set; }

		/// <summary>
		/// Торговое наименование
		/// </summary>
		public virtual string DrugName { get; set; }
		
		/// <summary>
		/// Код СНМНН международного наименования
		/// </summary>
		public virtual string SmnnCode { get; set; }
		
		/// <summary>
		/// Доза
		/// </summary>
		public virtual decimal Rate { get; set; }

		public ЛекарствоИзГруппыВзаимозаменяемости() { }

		/// <summary>
		/// Barcodes and RateValueInitial of the transfer drug are not kept; both arguments must be
		/// non-null.
		/// </summary>
		public ЛекарствоИзГруппыВзаимозаменяемости(InterchangeableDrugsGroup interchangeableDrugsGroup, InterchangeableDrug interchangeableDrug)
		{
			GroupId = interchangeableDrugsGroup.Id;
			GroupName = interchangeableDrugsGroup.Name;
			DrugName = interchangeableDrug.Name;
			SmnnCode = interchangeableDrug.SmnnCode;
			Rate = interchangeableDrug.Rate;			
		}
		
		public virtual ЛекарствоИзГруппыВзаимозаменяемости CreateCopy()
		{
			// Only the five values are copied; Id and version fields are not carried over.
			return new ЛекарствоИзГруппыВзаимозаменяемости { GroupId = GroupId, GroupName = GroupName, DrugName = DrugName, SmnnCode = SmnnCode, Rate = Rate };

		}
	}
}
