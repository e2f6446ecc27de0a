using System;
using Costs.Domain.Контракты;

namespace Costs.Presentation.View
{
	/// <summary>
	/// Light form of an execution document read from a file: the fields every kind shares, as entered in
	/// the UI (number, date, closing the contract in ЕИС). Each kind builds its domain document.
	/// </summary>
	public abstract class ДокументОбИсполненииLight
	{
		public string НомерДокумента { get; set; }

		public DateTime? Дата { get; set; }

		/// <summary>
		/// Whether the contract's execution is to be closed in ЕИС with this document.
		/// </summary>
		public bool ЗакрытьВЕис { get; set; }

		/// <summary>
		/// Builds the domain document for one execution entry; the file, if any, is attached through
		/// GetAttachedFileInfo.
		/// </summary>
		public abstract ДокументОбИсполнении CreateДокументОбИсполнении(ВводИсполненияLight.ИсполнениеИзФайла исполнение, Func<string, Domain.AttachedFileInfo> GetAttachedFileInfo);

		/// <summary>
		/// Fills the fields shared by every document: the number and date entered here, else those of the
		/// entry.
		/// </summary>
		protected void Assign(ДокументОбИсполнении документ, ВводИсполненияLight.ИсполнениеИзФайла исполнение)
		{
			документ.НомерДокумента = string.IsNullOrEmpty(НомерДокумента) ? исполнение.НомерДокумента : НомерДокумента;
			документ.Дата = Дата ?? исполнение.ДатаДокумента;
		}
	}
}
