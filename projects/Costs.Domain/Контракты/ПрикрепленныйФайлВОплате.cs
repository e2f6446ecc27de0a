/*
 * Attached file owned by a payment record, with OwnerType always Оплата. CreateCopy duplicates it
 * through the base CloneWithoutId and casts back to this type.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Прикрепленный файл в оплате
	/// </summary>
	public class ПрикрепленныйФайлВОплате : ПрикрепленныйФайлBase, ICopyFactory<ПрикрепленныйФайлВОплате> {
		public override FileOwnerType OwnerType => FileOwnerType.Оплата;

		public ПрикрепленныйФайлВОплате() { }

		public ПрикрепленныйФайлВОплате(AttachedFileInfo fileInfo, string description) : base(fileInfo, description) { }

		public virtual ПрикрепленныйФайлВОплате CreateCopy() {
			return (ПрикрепленныйФайлВОплате) CloneWithoutId();
		}
	}
}
