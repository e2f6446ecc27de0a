/*
 * Attached file owned by a delivery record, with OwnerType always Поставка. It also stores a
 * document type, which ПрикрепленныйДокументОбИсполнении copies when built from it.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Прикрепленный файл в поставке
	/// </summary>
	public class ПрикрепленныйФайлВПоставке : ПрикрепленныйФайлBase, ICopyFactory<ПрикрепленныйФайлВПоставке> {
		public override FileOwnerType OwnerType => FileOwnerType.Поставка;

		/// <summary>
		/// Chains to the base with null file info and an empty description.
		/// </summary>
		public ПрикрепленныйФайлВПоставке() : this(null, "") { }

		public ПрикрепленныйФайлВПоставке(AttachedFileInfo fileInfo, string description) : base(fileInfo, description) { }

		public virtual ПрикрепленныйФайлВПоставке CreateCopy() {
			return (ПрикрепленныйФайлВПоставке) CloneWithoutId();
		}

		public virtual ТипПрикрепленногоДокументаОбИсполнении ТипПрикрепленногоДокументаОбИсполнении { get; set; }
	}
}
