/*
 * Turns a file attached in one of five performance sections (supply, payment, penalty,
 * termination, ending of obligations) into one attached-document type, recording the source
 * section in Origin. Each conversion constructor copies the file info and description, reuses the
 * source file's Id, and sets the attachment type. Payment and penalty both map to
 * ОплатаИлиНачислениеНеустойки, both termination kinds map to Расторжение, and supply keeps the
 * source's own type. OwnerType maps each Origin to the matching FileOwnerType.
 */
using JetBrains.Annotations;
using Mirivex.Domain;

namespace Costs.Domain.Контракты
{
	public class ПрикрепленныйДокументОбИсполнении : ПрикрепленныйФайлBase
	{
		public enum ДокументOrigin
		{
			Поставка,

			Оплата,

			Неустойка,

			Расторжение,

			ПрекращениеОбязательств
				
		}

		[NotNull]
		public ДокументOrigin Origin { get; private set; }

		#region Overrides of ПрикрепленныйФайлBase
	 
		[NotNull]
		public override FileOwnerType OwnerType
		{
			get
			{
				// The default branch is reached only by an Origin value outside the declared
				// members.
				switch (Origin)
				{
					case ДокументOrigin.Поставка:
						return FileOwnerType.Поставка;

					case ДокументOrigin.Оплата:
						return FileOwnerType.Оплата;

					case ДокументOrigin.Неустойка:
						return FileOwnerType.Неустойка;

						case ДокументOrigin.Расторжение:
							return FileOwnerType.Расторжение;

						case ДокументOrigin.ПрекращениеОбязательств:
							return FileOwnerType.ПрекращениеОбязательств;

					default:
						return FileOwnerType.None;
				}
			}
		}

		#endregion

		/// <summary>
		/// Leaves Origin at its default value, Поставка, and the attachment type unset.
		/// </summary>
		protected ПрикрепленныйДокументОбИсполнении()
		{ }

		public ПрикрепленныйДокументОбИсполнении([NotNull] AttachedFileInfo fileInfo, [CanBeNull] string desciption,
			[NotNull] ДокументOrigin origin, int ownerId)
			: base(fileInfo, desciption)
		{
			Origin = origin;
			// Id takes the ownerId argument. This constructor does not set
			// ТипПрикрепленногоДокументаОбИсполнении, so it keeps its default.
			Id = ownerId;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВОплате file)
			: base(file.FileInfo, file.Description)
		{
			Origin = ДокументOrigin.Оплата;
			Id = file.Id;
			ТипПрикрепленногоДокументаОбИсполнении = Domain.Контракты.ТипПрикрепленногоДокументаОбИсполнении
				.ОплатаИлиНачислениеНеустойки;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВНеустойке file)
			: base(file.FileInfo, file.Description)
		{
			Origin = ДокументOrigin.Неустойка;
			Id = file.Id;
			ТипПрикрепленногоДокументаОбИсполнении =
				Domain.Контракты.ТипПрикрепленногоДокументаОбИсполнении.ОплатаИлиНачислениеНеустойки;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВПоставке file)
			: base(file.FileInfo, file.Description)
		{
			Origin = ДокументOrigin.Поставка;
			Id = file.Id;
			// The supply constructor is the only one that takes the attachment type from the
			// source file instead of a fixed value.
			ТипПрикрепленногоДокументаОбИсполнении = file.ТипПрикрепленногоДокументаОбИсполнении;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВРасторжении file)
			: base(file.FileInfo, file.Description)
		{
			Origin = ДокументOrigin.Расторжение;
			Id = file.Id;
			ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Расторжение;
		}

		public ПрикрепленныйДокументОбИсполнении(ПрикрепленныйФайлВПрекращенииОбязательств file)
			: base(file.FileInfo, file.Description)
		{
			Origin = ДокументOrigin.ПрекращениеОбязательств;
			Id = file.Id;
			// Ending of obligations gets the same attachment type as termination, although Origin
			// keeps the two apart.
			ТипПрикрепленногоДокументаОбИсполнении = ТипПрикрепленногоДокументаОбИсполнении.Расторжение;
		}

		/// <summary>
		/// Тип прикреплённого файла
		/// </summary>
		public virtual ТипПрикрепленногоДокументаОбИсполнении ТипПрикрепленногоДокументаОбИсполнении { get; set; }
	}
}
