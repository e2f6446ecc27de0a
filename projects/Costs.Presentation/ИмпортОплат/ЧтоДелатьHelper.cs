/*
 * Maps payment-import error kinds to HTML help snippets that suggest what the user can do next.
 * Each snippet is built once in the static constructor with HtmlBuilder and embeds link targets
 * named by the public constants. GetHtmlHelp then serves lookups from that prebuilt table.
 */
using System.Collections.Generic;
using Costs.Presentation.Presenters.Отчеты;
using Costs.Tools.Core.ИмпортОплат;

namespace Costs.Presentation.ИмпортОплат {
	public static class ЧтоДелатьHelper {

		/// <summary>
		/// Link target names passed to HtmlBuilder.Link; one target can appear in several snippets,
		/// for example ChangeUniqueKeySettingsLink appears in three.
		/// </summary>
		public const string ChooseContractLink = "chooseContract";
		public const string FindContractLink = "findContract";
		public const string ChangeUniqueKeySettingsLink = "changeUniqueKeySettings";
		public const string UnselectDublicatesLink = "deselectDeblicates";

		/// <summary>
		/// Written only by the static constructor and read afterwards; it has entries for five
		/// Errors values.
		/// </summary>
		private static readonly Dictionary<Errors, string> html;

		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so each error may be registered only once
		/// here, or type initialization fails.
		/// </summary>
		static ЧтоДелатьHelper() {
			html = new Dictionary<Errors, string>();
			var link = new HtmlBuilder().Link(FindContractLink, "Найти и удалить оплату")
					.AppendLine("")
					.AppendLine("или")
					.Link(ChangeUniqueKeySettingsLink, "Изменить настройки сопоставления оплат...")
					.ToString();
			html.Add(Errors.ОплатаУжеСуществует, link);

			link = new HtmlBuilder()
					.AppendLine("Проверить правильность привязки столбцов")
					.AppendLine("или")
					.Link(ChangeUniqueKeySettingsLink, "Изменить настройки сопоставления оплат...")
					.AppendLine("")
					.AppendLine("или")
					.Link(UnselectDublicatesLink, "Снять отметку с остальных дубликатов")
					.ToString();
			html.Add(Errors.ОплатаУжеСуществуетВФайле, link);

			link = new HtmlBuilder()
				.AppendLine("Убедитесь, что в базе Эконом-Эксперт есть контракт с таким номером, датой заключения и ИНН поставщика")
				.AppendLine("или")
				.Link(ChooseContractLink, "Выберите контракт...")
				.ToString();
			html.Add(Errors.КонтрактНеНайден, link);

			link = new HtmlBuilder()
				.AppendLine("Уточните больше параметров для поиска контракта: ИНН поставщика, номер и дату контракта")
				.Append("или")
				.Link(ChooseContractLink, "Выберите контракт...")
				.ToString();
			html.Add(Errors.НайденоБольше1Контракта, link);

			link = new HtmlBuilder()
				.AppendLine("Проверьте, что все обязательные поля заданы")
				.AppendLine("или")
				.Link(ChangeUniqueKeySettingsLink, "Измените настройки сопоставления оплат...")
				.ToString();
			html.Add(Errors.ОбязательноеПолеКлючаПусто, link);

		}

		/// <summary>
		/// Returns null instead of throwing for an error with no snippet, so callers must handle
		/// null.
		/// </summary>
		public static string GetHtmlHelp(Errors error) {
			if (!html.ContainsKey(error)) {
				return null;
			}
			return html[error];
		}
	}
}
