/*
 * Attached file owned by a penalty record, with OwnerType always Неустойка. CreateCopy duplicates
 * it through the base CloneWithoutId and casts the result back to this type.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Прикрепленный файл в неустойке
	/// </summary>
	public class ПрикрепленныйФайлВНеустойке : ПрикрепленныйФайлBase, ICopyFactory<ПрикрепленныйФайлВНеустойке> {
		public override FileOwnerType OwnerType => FileOwnerType.Неустойка;

		public ПрикрепленныйФайлВНеустойке() { }

		public ПрикрепленныйФайлВНеустойке(AttachedFileInfo fileInfo, string description) : base(fileInfo, description) { }

		public virtual ПрикрепленныйФайлВНеустойке CreateCopy() {
			return (ПрикрепленныйФайлВНеустойке) CloneWithoutId();
		}
	}
}
