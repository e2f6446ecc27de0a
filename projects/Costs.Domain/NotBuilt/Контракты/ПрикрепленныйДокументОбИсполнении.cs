/*
 * Wraps an attached file from a delivery, payment, penalty or termination record into one
 * document-of-performance type. Origin records which kind of record the file came from, and
 * OwnerType is derived from it. Each copying constructor takes the file info, description and Id
 * from the source file. Only delivery files supply their own document type. Payment and penalty
 * files share one fixed type, and termination files get another.
 */
using Costs.Domain.Контракты;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Контракты {
	/// <summary>
	/// Прикрепленный документ об исполнении контракта, построенный из файла поставки, оплаты, неустойки или расторжения.
	/// </summary>
	public class ПрикрепленныйДокументОбИсполнении : ПрикрепленныйФайлBase {
		public enum ДокументOrigin { Поставка, Оплата, Неустойка, Расторжение }

		/// <summary>
		/// Откуда этот документ происходит
		/// </summary>
		public ДокументOrigin Origin { get; private set; }

		/// <summary>
		/// Unlike the per-owner file classes, the owner type here follows Origin instead of being
		/// fixed. An Origin value outside the four enum members yields None.
		/// </summary>
		public override FileOwnerType OwnerType
		{
			get {
				switch (Origin) {
					case ДокументOrigin.Поставка: return FileOwnerType.Поставка;
					case ДокументOrigin.Оплата: return FileOwnerType.Оплата;
					case ДокументOrigin.Неустойка: return FileOwnerType.Неустойка;
					case ДокументOrigin.Расторжение: return FileOwnerType.Расторжение;
					default: return FileOwnerType.None;
				}
			}
		}

		/// <summary>
		/// Leaves Origin at the enum default, Поставка, which is the first member.
		/// </summary>
		protected ПрикрепленныйДокументОбИсполнении() { }

		public ПрикрепленныйДокументОбИсполнении(AttachedFileInfo fileInfo, string desciption, ДокументOrigin origin, int ownerId) : base(fileInfo, desciption) {
			Origin = origin;
			// Id is set from ownerId rather than generated. The copying constructors below
			// likewise reuse the source file's Id. This constructor leaves the document type at
			// its default.
			Id = ownerId;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВОплате file) : base(file.FileInfo, file.Description) {
			Origin = ДокументOrigin.Оплата;
			Id = file.Id;
			// Payment and penalty files both get ОплатаИлиНачислениеНеустойки, so only Origin
			// tells the two apart.
			ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.ОплатаИлиНачислениеНеустойки;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВНеустойке file) : base(file.FileInfo, file.Description) {
			Origin = ДокументOrigin.Неустойка;
			Id = file.Id;
			ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.ОплатаИлиНачислениеНеустойки;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВПоставке file) : base(file.FileInfo, file.Description) {
			Origin = ДокументOrigin.Поставка;
			Id = file.Id;
			// Delivery files are the only source that carries their own document type, so it is
			// copied as is.
			ТипПрикрепленногоДокументаОбИсполнении = file.ТипПрикрепленногоДокументаОбИсполнении;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВРасторжении file) : base(file.FileInfo, file.Description) {
			Origin = ДокументOrigin.Расторжение;
			Id = file.Id;
			ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Расторжение;
		}

		public virtual ТипПрикрепленногоДокументаОбИсполнении ТипПрикрепленногоДокументаОбИсполнении { get; set; }
	}
}
