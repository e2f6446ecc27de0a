/*
 * Row of the contract execution table for a payment document: the base class holds the shared row
 * state, and each override reads the payment document the row was built with. Stage caption and
 * description lookup are stored so CreateCopy can rebuild an equal row around a full copy of the
 * document. Linked delivery documents, funding sources, articles and КБК are flattened into
 * display strings.
 */
using System;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Utilities;
using Mirivex.Helpers;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	internal class ОплатаRowViewModel : ДокументИсполненияRowViewModel
	{
		private const string ТипИсполнения_Оплата_Caption = "Оплата";

		private readonly string _этапCaption;
		private readonly Func<string, string> _getСтатьяОписание;

		/// <summary>
		/// Entity typed as the ДокументОбОплате the constructor received, which gives the overrides
		/// access to payment fields.
		/// </summary>
		private ДокументОбОплате Документ => (ДокументОбОплате) Entity;

		public ОплатаRowViewModel(ИнформацияОбИсполнении информацияОбИсполнении,
			ДокументОбОплате entity,
			bool многоЭтапов,
			string этапCaption,
			Func<string, string> getСтатьяОписание)
			: base(информацияОбИсполнении, entity, многоЭтапов, этапCaption)
		{
			_этапCaption = этапCaption;
			_getСтатьяОписание = getСтатьяОписание;
		}

		public override ДокументИсполненияRowViewModel CreateCopy()
		{
			// Deep-copies the document but reuses the same execution info, stage caption and
			// description lookup.
			return new ОплатаRowViewModel(ИнформацияОбИсполнении,
				Документ.CreateFullCopy(),
				МногоЭтапов,
				_этапCaption, _getСтатьяОписание);
		}

		public override DateTime? ДатаДокумента
		{
			get { return Документ.Дата; }
		}

		public override string НазваниеДокумента
		{
			get { return Документ.НазваниеДокумента; }
		}

		public override string НомерДокумента
		{
			get { return Документ.НомерДокумента; }
		}

		public override decimal? ОплаченоНаСумму
		{
			get { return Документ.ФактическиОплачено; }
		}

		public override string ТипИсполнения
		{
			get { return ТипИсполнения_Оплата_Caption; }
		}

		public override int КоличествоФайлов
		{
			get { return Документ.Файлы.Count; }
		}

		public override string ДокументыОбОплатеЗаПоставку
		{
			get
			{
				// Each linked delivery is written as its number, or "-" when the number is
				// missing, followed by "от" and its date as dd.MM.yy, with entries joined by "; ".
				// A null or empty list gives an empty string, since a null Count is not greater
				// than 0.
				return Документ.ДокументыОПоставке?.Count > 0
					? string.Join("; ",
						Документ.ДокументыОПоставке.Select(x => "{0} от {1}".F(x.НомерДокумента ?? "-",
							x.Дата.ToString("dd.MM.yy"))))
					: "";
			}
		}

		public override string Примечание
		{
			get { return Документ.Примечание; }
		}

		public override string ИсточникФинансирования
		{
			get { return Документ.GetИсточникФинансированияs().JoinToString(x => x.Наименование, ", "); }
		}

		public override string Статья
		{
			// Article codes are formatted together with descriptions that the supplied lookup
			// returns for each code.
			get { return СтатьяFormatter.FormatСтатьяs(Документ.GetСтатьяs(), _getСтатьяОписание); }
		}

		public override string КБК
		{
			get { return Документ.GetКБКs().JoinToString(", "); }
		}
	}
}
