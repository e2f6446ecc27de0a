/*
 * Writes the contract modification part of an export through the shared XML constructor. It writes
 * an optional version number, then a modification element holding either a condition change or an
 * error correction. The attached files that justify the change follow inside that element. For a
 * condition change, the reason is mapped to a code and looked up in embedded reference data, and
 * its code, name and first document are written.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Контракты;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;

namespace Costs.Eis.FZ44.Export.XmlGenerators.Контракты
{
	/// <summary>
	/// Генерация данных об изменении контракта
	/// </summary>
	internal class ИнформацияОбИзмененииКонтрактаXmlGenerator : КонтрактXmlGeneratorBase
	{
		private AttachmentGenerator attachmentGenerator;

		public ИнформацияОбИзмененииКонтрактаXmlGenerator(XmlConstructor outputConstructor, AttachmentGenerator attachmentGenerator) : base(outputConstructor)
		{
			this.attachmentGenerator = attachmentGenerator;
		}

		/// <summary>
		/// Номер версии информации об изменении контракта
		/// </summary>
		public void CreateVersionNumberNode(int? version)
		{
			// A missing version writes no versionNumber element at all.
			if (!version.HasValue)
			{
				return;
			}

			NodeValue("versionNumber", version);
		}

		/// <summary>
		/// Данные об изменении контракта
		/// </summary>
		public void GenerateModificationNode(ИнформацияОбИзмененииКонтракта информацияОбИзменении,
			ICollection<ПрикрепленныйФайлВЗакупке> файлы)
		{
			// With no modification data nothing is written, including the attachments.
			if (информацияОбИзменении == null)
			{
				return;
			}

			OpenTag("modification");
			// A condition change takes precedence, and the error correction is written only when
			// no condition change is set; if neither is set, the element holds only attachments.
			if (информацияОбИзменении.ИзменениеУсловий != null)
			{
				GenerateИзменениеУсловийКонтракта(информацияОбИзменении.ИзменениеУсловий);
			}
			else if (информацияОбИзменении.ИсправлениеСведений != null)
			{
				GenerateИсправлениеСведений(информацияОбИзменении.ИсправлениеСведений);
			}
			outputConstructor.OpenTag("attachments", null);
			// Only files of the change-basis type are passed, together with the types namespace
			// for the attachment elements.
			attachmentGenerator.Attachments(файлы.Where(x => x.Тип == ТипПрикрепленногоФайла.ОснованиеИзмененийКонтракта), outputConstructor, "http://zakupki.gov.ru/oos/types/1");
			outputConstructor.CloseTagDelEmpty();

			CloseTag();
		}

		private void GenerateИзменениеУсловийКонтракта(ИзменениеУсловийКонтракта изменениеУсловийКонтракта)
		{
			OpenTag("contractChange");

			var основаниеИзмененияКонтракта = ОснованиеИзСправочника(изменениеУсловийКонтракта.ПричинаИзмененияУсловий);
			GenerateОснованиеИзменений(основаниеИзмененияКонтракта);
			GenerateДокументОснованиеИзменений(основаниеИзмененияКонтракта, изменениеУсловийКонтракта);

			CloseTag();
		}

		private void GenerateОснованиеИзменений(IОснованиеИзмененияКонтракта основаниеИзмененияКонтракта)
		{
			OpenTag("reason")
				.NodeValue("code", основаниеИзмененияКонтракта.Код)
				.NodeValue("name", основаниеИзмененияКонтракта.Описание)
				.CloseTag();
		}

		private void GenerateДокументОснованиеИзменений(IОснованиеИзмененияКонтракта основаниеИзмененияКонтракта, ИзменениеУсловийКонтракта изменениеУсловийКонтракта)
		{
			// Only the reason's first document is written, and a reason without documents produces
			// no document element.
			var документ = основаниеИзмененияКонтракта.Документы.FirstOrDefault();
			if (документ == null)
			{
				return;
			}
			OpenTag("document")
				.NodeValue("code", документ.Код)
				.NodeValue("name", документ.Описание)
				.NodeValue("base", изменениеУсловийКонтракта.РеквизитыДокументаОбИзмененииКонтракта)
				.Date("documentDate", изменениеУсловийКонтракта.ДатаДокумента)
				.CloseTag();
		}

		private void GenerateИсправлениеСведений(ИсправлениеСведенийКонтракта исправлениеСведенийКонтракта)
		{
			OpenTag("errorCorrection")
				.NodeValue("description", исправлениеСведенийКонтракта.ОснованиеДляИсправленияСведений)
				.CloseTag();
		}

		public static IОснованиеИзмененияКонтракта ОснованиеИзСправочника(ПричинаИзмененияУсловийКонтракта причинаИзмененияУсловийКонтракта)
		{
			// An unmapped reason throws ArgumentException instead of producing a code.
			if (!КодПричиныИзмененияКонтрактаMapper.Contains(причинаИзмененияУсловийКонтракта))
			{
				throw new System.ArgumentException("Невозможно определить код для причины изменения условий контракта");
			}

			var кодОснования = КодПричиныИзмененияКонтрактаMapper.Get(причинаИзмененияУсловийКонтракта);
			return FindОснованиеИзмененияКонтракта(кодОснования) as IОснованиеИзмененияКонтракта;
		}

		private static IОснованиеИзмененияКонтракта FindОснованиеИзмененияКонтракта(string кодОснования)
		{
			// When several entries share the code, sorting actual entries as 0 and others as 1
			// picks an actual one first. For example, an inactive and an active entry with the
			// same code yield the active one. With no match the result is null.
			return new EmbeddedDataReader().ReadОснованиеИзмененияКонтракта()
				.Where(x => x.Код == кодОснования)
				.OrderBy(x => x.Актуален ? 0 : 1)
				.FirstOrDefault();
		}
	}
}
