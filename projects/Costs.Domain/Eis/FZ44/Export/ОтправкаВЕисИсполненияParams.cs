/*
 * Holds the parameters for sending contract execution data to EIS and extends the base parameters
 * built from a purchase. The constructor fills the editable form data from the given execution and
 * copies contract flags, which stay false when there is no contract.
 */
using JetBrains.Annotations;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Eis.FZ44.Export.Validators;
using Mirivex.Clr;
using System.Collections.Generic;

namespace Costs.Eis.FZ44.Export
{
	public class ОтправкаВЕисИсполненияParams : ОтправкаВЕисParams
	{
		//контрол-флаг была ли он обновлена в текущей сессии ДопСоглашения
		public bool ИсполнениеInDbUpdated { get; set; }
		public bool ShowНеОтправлятьСтрануРегистрации { get; set; }

		public ИнформацияОбИсполнении Исполнение { get; set; }

		[NotNull]
		public IEnumerable<ИнформацияОбИсполнении> ВсеИсполнения => Закупка
			.With(x => x.Контракт)
			.With(x => x.ИнформацияОбИсполнении)
			.WithEnumerable();

		public bool СуммыБудутУменьшеныНаРазмерНалогов { get; set; }
		public bool УдержаниеНеустоек { get; set; }
		public long? LoadId { get; set; }


		public ОтправкаВЕисИсполненияParams(Закупка закупка, ИнформацияОбИсполнении исполнение = null) : base(закупка)
		{
			if (исполнение != null)
			{
				Исполнение = исполнение;
				// An execution with no number within its stage is edited as number 1.
				Data.EditedOrdinalNumber = исполнение.НомерИсполненияВРамкахЭтапа ?? 1;
				Data.EditedИсполнениеЗавершено = исполнение.ИсполнениеЗавершено;
			}
			// Set only when a contract exists and is explicitly without a medicinal product; a
			// missing contract leaves the flag false.
			if (закупка.Контракт?.СЛекарственнымПрепаратом == false)
			{
				ShowНеОтправлятьСтрануРегистрации = true;
			}

			СуммыБудутУменьшеныНаРазмерНалогов = закупка?.Контракт?.СуммыБудутУменьшеныНаРазмерНалогов ?? false;
			УдержаниеНеустоек = закупка?.Контракт?.УдержаниеНеустоек ?? false;
		}
		
		/// <summary>
		/// The field initializer runs before the constructor body, so the writes to Data in the
		/// constructor never meet null.
		/// </summary>
		public FormData Data = new FormData();
		
		public class FormData
		{
			public bool OmitRegistrationCountry { get; set; }
			public int EditedOrdinalNumber { get; set; }
			public int? EditedVersionNumber { get; set; }
			public bool EditedИсполнениеЗавершено { get; set; }
			public string ОписаниеИзменений { get; set; }
		}
	}
}
