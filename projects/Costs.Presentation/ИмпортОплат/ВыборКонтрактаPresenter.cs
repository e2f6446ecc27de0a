/*
 * Ranks a payment document's candidate contracts and lets the user pick one in a list dialog.
 * GetСовпадения sorts each of up to three fields (conclusion date, contract number, supplier INN)
 * into matched, similar or unmatched lists, and Совпадения turns those lists into a score. Rows
 * are ordered by that score, best first. Выбрать builds the rows, shows the dialog and packs the
 * choice and the follow-up answer into a Result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Costs.Infrastructure.Tools;
using Costs.Presentation.Presenters.Отчеты;
using Costs.Tools.Core.ИмпортОплат;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.ИмпортОплат
{
	internal class ВыборКонтрактаPresenter
	{
		/// <summary>
		/// The Description texts are what GetDescription returns, so they become the field names
		/// shown in the columns and in ToHtml.
		/// </summary>
		private enum ПоляДляПоискаКонтракта
		{
			[Description("ИНН поставщика")]
			ИННПоставщика,
			[Description("Номер контракта")]
			НомерКонтракта,
			[Description("Дата заключения")]
			ДатаЗаключенияКонтракта,
		}

		/// <summary>
		/// Records, per field, how a contract compared to the payment; ordering looks only at
		/// Процент, so rows with different field outcomes but equal scores compare as equal.
		/// </summary>
		private class Совпадения:
			System.IComparable<Совпадения>, System.IComparable
		{
			public IList<ПоляДляПоискаКонтракта> НеСовпали { get; private set; }
			public IList<ПоляДляПоискаКонтракта> Похожи { get; private set; }
			public IList<ПоляДляПоискаКонтракта> Совпали { get; private set; }

			public Совпадения()
			{
				this.НеСовпали = new List<ПоляДляПоискаКонтракта>();
				this.Похожи = new List<ПоляДляПоискаКонтракта>();
				this.Совпали = new List<ПоляДляПоискаКонтракта>();
			}

			public decimal Процент
			{
				get
				{
					// Example: one matched, one similar, one unmatched gives (1 + 0.1) / 3 ≈
					// 0.367, shown as 37 in the dialog; a payment carrying none of the fields
					// leaves all lists empty and scores zero.
					var всего = this.Совпали.Count + this.Похожи.Count + this.НеСовпали.Count;

					if (всего == 0)
					{
						return decimal.Zero;
					}

					return ((decimal)this.Совпали.Count + (decimal)this.Похожи.Count / 10) /* считаем, что совпали с весом 1, а похожи с весом 0.1 */
						/ (decimal)всего;
				}
			}

			public override string ToString()
			{
				return this.ToHtml();
			}

			#region IComparable

			/// <summary>
			/// Anything that is not a Совпадения becomes null here, and null always ranks below
			/// this instance.
			/// </summary>
			public int CompareTo(object obj)
			{
				return this.CompareTo(obj as Совпадения);
			}

			#endregion

			#region IComparable<Совпадения>

			public string ToHtml()
			{
				var result = new HtmlBuilder();

				// Tracks whether a section was written, so line breaks go only between sections
				// and never before the first one.
				var added = false;

				if (this.Совпали.Count > 0)
				{
					result
						.Underlined().Append("Совпадают: ").NotUnderlined()
						.Append(string.Join(", ", this.Совпали.Select(x => x.GetDescription())));

					added = true;
				}

				if (this.Похожи.Count > 0)
				{
					if (added)
					{
						result.NewLine();
					}

					result
						.Underlined().Append("Похожи: ").NotUnderlined()
						.Append(string.Join(", ", this.Похожи.Select(x => x.GetDescription())));

					added = true;
				}

				if (this.НеСовпали.Count > 0)
				{
					if (added)
					{
						result.NewLine();
					}

					result
						.Underlined().Append("Не совпадают: ").NotUnderlined()
						.Append(string.Join(", ", this.НеСовпали.Select(x => x.GetDescription())));
				}

				return result.ToString();
			}

			public int CompareTo(Совпадения other)
			{
				// Reference equality short-circuits comparing an instance with itself.
				if (this == other)
				{
					return 0;
				}

				if (other == null)
				{
					return 1;
				}

				return this.Процент.CompareTo(other.Процент);
			}

			#endregion
		}

		public class Result
		{
			public КонтрактDto КонтрактDto { get; private set; }
			public bool ПрименитьКПохожим { get; private set; }
			/// <summary>
			/// The choice counts as made exactly when a contract is present.
			/// </summary>
			public bool Выбрано { get { return this.КонтрактDto != null; } }

			/// <summary>
			/// Shared instance returned whenever the dialog ends without a selection.
			/// </summary>
			public static readonly Result НеВыбрано = new Result(null, false);

			public Result(КонтрактDto контрактDto, bool применитьКПохожим)
			{
				this.КонтрактDto = контрактDto;
				this.ПрименитьКПохожим = применитьКПохожим;
			}
		}

		/// <summary>
		/// One contract offered in the choice list, with how well it matches the payment.
		/// </summary>
		private class Строка
		{
			public КонтрактDto КонтрактDto { get; set; }
			public Совпадения Совпадения { get; set; }
			public string Спецификации { get; set; }
			/// <summary>
			/// Scales the 0–1 score to a percentage for the percent column.
			/// </summary>
			public decimal Процент => Совпадения.Процент * 100;
			public string Совпали => string.Join(", ", Совпадения.Совпали.Select(x => x.GetDescription()));
			public string Похожи => string.Join(", ", Совпадения.Похожи.Select(x => x.GetDescription()));
			public string НеСовпали => string.Join(", ", Совпадения.НеСовпали.Select(x => x.GetDescription()));
			/// <summary>
			/// A contract without a supplier INN list shows an empty cell.
			/// </summary>
			public string ИннПоставщиков => string.Join(", ", КонтрактDto.ИннПоставщиков ?? new List<string>());
		}

		/// <summary>
		/// Lets the user pick the contract of a payment from all contracts, the best matches first
		/// (matched fields count fully, similar numbers a tenth). After a choice the user is asked
		/// whether it applies to the similar rows too. A closed dialog gives НеВыбрано.
		/// </summary>
		public Result Выбрать(ДокументОбОплатеDto документОбОплатеDto, IEnumerable<КонтрактDto> контракты, System.Windows.Forms.IWin32Window owner)
		{
			// A null sequence yields an empty list. OrderByDescending relies on Совпадения being
			// comparable and is stable, so rows with equal scores keep their input order.
			var строки = (контракты ?? Enumerable.Empty<КонтрактDto>())
				.Select(x => new Строка { КонтрактDto = x, Совпадения = GetСовпадения(x, документОбОплатеDto), Спецификации = СпецификацииToCompactString(x) })
				.OrderByDescending(x => x.Совпадения)
				.ToList();

			using (var form = new Mirivex.Controls.GenericListView.GenericListView<Строка>())
			{
				form.ShowCaption = true;
				form.Caption = "Выберите контракт для оплаты: " + документОбОплатеDto;
				form.ViewTitle = "Выбор контракта";
				form.OkButtonCaption = "Выбрать";
				// The trailing selector hands each row's contract Id to the list view alongside
				// the columns.
				form.Setup(new Mirivex.Controls.GroupList.ColumnBuilder<Строка>()
					.Decimal("Совпадение, %", x => x.Процент, "{0:0}")
					.String("Номер контракта", x => x.КонтрактDto.НомерДоговора)
					.String("Реестровый номер", x => x.КонтрактDto.РеестровыйНомерКонтракта)
					.String("Дата заключения", x => x.КонтрактDto.ДатаЗаключения.ToShortDateString())
					.String("ИНН поставщиков", x => x.ИннПоставщиков)
					.String("Совпали", x => x.Совпали)
					.String("Похожи", x => x.Похожи)
					.String("Не совпали", x => x.НеСовпали)
					.String("Спецификации", x => x.Спецификации), x => x.КонтрактDto.Id);
				form.Fill(строки);

				// Cancelling and confirming with nothing selected both give НеВыбрано.
				if (form.ShowDialog(owner) != System.Windows.Forms.DialogResult.OK || form.Result.Count == 0)
				{
					return Result.НеВыбрано;
				}

				// The question is asked only after a contract was picked; any answer but Yes means
				// false.
				var применитьКПохожим = DevExpress.XtraEditors.XtraMessageBox.Show(owner,
					"Применить выбранный контракт ко всем похожим записям без выбранного контракта?",
					"Выбор контракта", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
					== System.Windows.Forms.DialogResult.Yes;
				// Only the first selected row is used.
				return new Result(form.Result[0].КонтрактDto, применитьКПохожим);
			}
		}

		private Совпадения GetСовпадения(КонтрактDto контрактDto, ДокументОбОплатеDto документОбОплатеDto)
		{
			var совпадения = new Совпадения();

			// A field is judged only when the payment carries it, so missing data neither raises
			// nor lowers the score.
			if (документОбОплатеDto.ДатаЗаключенияКонтракта != null)
			{
				if (документОбОплатеDto.ДатаЗаключенияКонтракта == контрактDto.ДатаЗаключения)
				{
					совпадения.Совпали.Add(ПоляДляПоискаКонтракта.ДатаЗаключенияКонтракта);
				}
				else
				{
					совпадения.НеСовпали.Add(ПоляДляПоискаКонтракта.ДатаЗаключенияКонтракта);
				}
			}

			if (!документОбОплатеDto.НомерКонтракта.IsNullOrEmpty())
			{
				// Exact comparison ignoring case; a null contract number is compared as empty and
				// so cannot match here.
				if (документОбОплатеDto.НомерКонтракта.ToLowerInvariant() == контрактDto.НомерДоговора.NullAsEmpty().ToLowerInvariant())
				{
					совпадения.Совпали.Add(ПоляДляПоискаКонтракта.НомерКонтракта);
				}
				else if (this.Пожожи(документОбОплатеDto.НомерКонтракта, контрактDto.НомерДоговора))
				{
					совпадения.Похожи.Add(ПоляДляПоискаКонтракта.НомерКонтракта);
				}
				else
				{
					совпадения.НеСовпали.Add(ПоляДляПоискаКонтракта.НомерКонтракта);
				}
			}

			if (!документОбОплатеDto.ИннПоставщика.IsNullOrEmpty())
			{
				// Presence is checked on the raw INN, but the comparison uses the corrected value
				// against each of the contract's supplier INNs.
				if (контрактDto.ИннПоставщиков.Contains(документОбОплатеDto.ИннПоставщикаCorrected))
				{
					совпадения.Совпали.Add(ПоляДляПоискаКонтракта.ИННПоставщика);
				}
				else
				{
					совпадения.НеСовпали.Add(ПоляДляПоискаКонтракта.ИННПоставщика);
				}
			}

			return совпадения;
		}

		/// <summary>
		/// Treats two numbers as similar when the set of one's tokens contains the other's.
		/// Example: "№ 12/2020-К" gives {12, 2020, к} and "12-2020" gives {12, 2020}, so they are
		/// similar. An empty side is never similar.
		/// </summary>
		private bool Пожожи(string x, string y)
		{
			if (x.IsNullOrEmpty() || y.IsNullOrEmpty())
			{
				return false;
			}

			// Splitting on non-word characters and underscores turns separators into empty parts,
			// which are dropped before building the set.
			var xP = Regex.Split(x.ToLowerInvariant(), @"[\W_]").Where(part => part.IsNotEmpty()).ToSet();
			var yP = Regex.Split(y.ToLowerInvariant(), @"[\W_]").Where(part => part.IsNotEmpty()).ToSet();

			return xP.IsSubsetOf(yP) || xP.IsSupersetOf(yP);
		}

		/// <summary>
		/// Lists the first take specifications, numbered from 1 and each trimmed to 75 characters.
		/// When there are more, it adds a total line, e.g. five specifications with take 2 give two
		/// numbered lines and "Всего 5 спецификаций".
		/// </summary>
		private string СпецификацииToCompactString(КонтрактDto контрактDto, int take = 2)
		{
			var result = new StringBuilder();
			var i = 0;

			foreach (var спецификация in контрактDto.Спецификации.WithEnumerable().Take(take))
			{
				if (i > 0)
				{
					result.AppendLine();
				}

				i++;

				result.AppendFormat("{0}. {1}", i, TrimHelper.TrimTailByEllipsis1Char(спецификация.Описание, 75));
			}

			// The count is taken over the whole sequence, not just the displayed part.
			var всего = контрактDto.Спецификации.WithEnumerable().Count();

			if (всего > take)
			{
				result.AppendLine();
				result.AppendFormat("Всего {0} спецификаций", всего);
			}

			return result.ToString();
		}

		private string СпецификацииToCompactHtmlString(КонтрактDto контрактDto, int take = 2)
		{
			// Same text with line feeds turned into HTML breaks.
			return this.СпецификацииToCompactString(контрактDto, take).Replace("\n", "<br />");
		}
	}
}
