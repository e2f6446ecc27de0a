/*
 * Checks a supplier's data before export and collects errors and warnings in the result inherited
 * from the base validator. Validate picks one of four field sets by country and organisation type.
 * Then, for every supplier, it checks the registration codes that the export helper selects and
 * the length of the address. No check stops the others, so one supplier can collect several
 * errors, some with the same text. The injected lookup service is used only to confirm the
 * legal-form code of Russian legal entities.
 */
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Domain;
using System;
using System.Text.RegularExpressions;

namespace Costs.Eis.FZ44.Export.Validators
{
	public class ЭкспортПоставщикValidator : ЭкспортValidatorBase
	{
		private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
		/// <summary>
		/// These messages are shared by several checks. For example, the name message is raised
		/// both when an individual has no name and when a legal entity has a contact surname
		/// without a name.
		/// </summary>
		private const string наименованиеДолжноБытьЗадано = "Наименование должно быть задано";
		private const string имяДолжноБытьЗадано = "Имя должно быть задано";
		private const string фамилияДолжнаБытьЗадана = "Фамилия должна быть задана";
		private const string датаПостановкиНаУчетДолжнаБытьЗадана = "Дата постановки на учет в налоговом органе должна быть задана";
		private const string адресМестаНахожденияДолженБытьЗадан = "Адрес местонахождения должен быть задан";
		private const string emailДолженБытьЗадан = "Email должен быть задан";
		private const string почтовыйАдресДлина = "Почтовый адрес должен быть не больше 1024 символом";
		private const string кодСтраныДолженБытьЗадан = "Код страны должен быть задан";
		private const string кодНалогоплательщикаДолженБытьЗадан = "Код налогоплательщика в стране регистрации должен быть задан";
		private const string адресВстранеРегистрацииДолженБытьЗадан = "Адрес в стране регистрации должен быть задан";
		private const string emailВстранеРегистрацииДолженБытьЗадан = "Email в стране регистрации должен быть задан";
		private const string некорректныйИНН = "ИНН должен состоять из 10 или из 12 цифр без пробелов";
		private const string некорректныйКПП = "КПП должен состоять ровно из 9 цифр без пробелов";

		public static readonly DateTime ПочтовыйАдресОбязателенНачинаяС = new DateTime(2018, 7, 1);

		public ЭкспортПоставщикValidator(ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService)
		{
			_оргПравоваяФормаService = оргПравоваяФормаService;
		}

		/// <summary>
		/// The shared result is cleared first, so reusing one instance for several suppliers does
		/// not mix their errors.
		/// </summary>
		public ValidationFailsResult Validate(ПоставщикBase поставщик)
		{
			ClearResult();
			// Any type other than ЮридическоеЛицо takes the individual branch, for Russian and
			// foreign suppliers alike.
			if (поставщик.Страна == ГосударствоПоставщика.РоссийскаяФедерация)
			{
				if (поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
				{
					Validate_юрЛицоРФ(поставщик);
				}
				else
				{
					// ФизЛицоРФ
					Validate_физЛицоРФ(поставщик);
				}
			}
			else
			{
				if (поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо)
				{
					Validate_иностранноеЮрЛицо(поставщик);
				}
				else
				{
					// ФизЛицоНеРФ
					Validate_иностранноеФизЛицо(поставщик);
				}
			}

			// Runs for all four kinds, after the checks for the specific kind.
			ValidateРегистрационныеДанные(поставщик);

			ValidateПочтовыйАдрес(поставщик);

			return result;
		}

		private void ValidateПочтовыйАдрес(ПоставщикBase поставщик)
		{
			// A null address counts as length 0. A 1025-character address fails and a
			// 1024-character one passes.
			if ((поставщик.Юр_адрес?.Length ?? 0) > 1024)
				result.AddEntityError(поставщик, почтовыйАдресДлина);
		}

		private void ValidateРегистрационныеДанные(ПоставщикBase поставщик)
		{
			// ИНН and КПП are checked only when the helper says they will be exported, so a
			// supplier whose codes are not exported is not rejected for a missing code.
			if (ЭкспортПоставщикаHelper.НужноВыгружатьИНН(поставщик))
				ValidateИНН(поставщик);

			if (ЭкспортПоставщикаHelper.НужноВыгружатьКПП(поставщик))
				ValidateКПП(поставщик);

			if (ЭкспортПоставщикаHelper.ПоставщикСостоитНаУчетеВНалоговомОргане(поставщик))
				SetErrorIfNull(поставщик.ДатаПостановкиНаУчет, поставщик, датаПостановкиНаУчетДолжнаБытьЗадана);
		}

		private void Validate_юрЛицоРФ(ПоставщикBase поставщик)
		{
			SetErrorIfNullOrEmpty(поставщик.ОргПравоваяФормаКод, поставщик, "Укажите ОКОПФ");
			// Looked up only when a code is present, so a missing code gives one error instead of
			// two.
			if (!string.IsNullOrEmpty(поставщик.ОргПравоваяФормаКод))
				НайтиВсправочникеОргФорм(поставщик.ОргПравоваяФормаКод, поставщик);

			SetErrorIfNullOrEmpty(поставщик.Наименование, поставщик, наименованиеДолжноБытьЗадано);

			SetErrorIfNullOrEmpty(поставщик.АдресМестаНахождения, поставщик, адресМестаНахожденияДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.ЭлектроннаяПочта, поставщик, emailДолженБытьЗадан);

			// The contact name and surname are optional for legal entities, but they must be given
			// together.
			ИмяИфамилияОдновременноЗаданы(поставщик);
			ValidateОКТМО(поставщик);
			ValidateОКПО(поставщик);
			// Russian suppliers must have a contact phone. Foreign ones may leave it empty but
			// must give a phone in the country of registration.
			ValidateТелефон(поставщик, true);

		}

		private void Validate_физЛицоРФ(ПоставщикBase поставщик)
		{
			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.Имя, поставщик, имяДолжноБытьЗадано);

			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.Фамилия, поставщик, фамилияДолжнаБытьЗадана);

			SetErrorIfNullOrEmpty(поставщик.АдресМестаНахождения, поставщик, адресМестаНахожденияДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.ЭлектроннаяПочта, поставщик, emailДолженБытьЗадан);
			ValidateТелефон(поставщик, true);
		}

		private void Validate_иностранноеЮрЛицо(ПоставщикBase поставщик)
		{
			SetErrorIfNullOrEmpty(поставщик.Наименование, поставщик, наименованиеДолжноБытьЗадано);

			SetErrorIfNullOrEmpty(поставщик.КодСтраны, поставщик, кодСтраныДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.КодНалогоплательщикаВСтранеРегистрации, поставщик, кодНалогоплательщикаДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.АдресВСтранеРегистрации, поставщик, адресВстранеРегистрацииДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.EmailВСтранеРегистрации, поставщик, emailВстранеРегистрацииДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.АдресМестаНахождения, поставщик, адресМестаНахожденияДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.ЭлектроннаяПочта, поставщик, emailДолженБытьЗадан);
			ValidateТелефон(поставщик, false);
			ValidateТелефонВСтранеРегистрации(поставщик);
		}

		private void Validate_иностранноеФизЛицо(ПоставщикBase поставщик)
		{
			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.Имя, поставщик, имяДолжноБытьЗадано);

			SetErrorIfNullOrEmpty(поставщик.КонтактнаяИнформация.Фамилия, поставщик, фамилияДолжнаБытьЗадана);

			SetErrorIfNullOrEmpty(поставщик.КодСтраны, поставщик, кодСтраныДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.АдресВСтранеРегистрации, поставщик, адресВстранеРегистрацииДолженБытьЗадан);

			SetErrorIfNullOrEmpty(поставщик.EmailВСтранеРегистрации, поставщик, emailВстранеРегистрацииДолженБытьЗадан);

			ValidateТелефон(поставщик, false);
			ValidateТелефонВСтранеРегистрации(поставщик);
		}

		private void SetErrorIfNullOrEmpty(string value, ПоставщикBase entity, string errorMessage)
		{
			// Whitespace-only values pass here, unlike ИНН and КПП, which are checked with
			// IsNullOrWhiteSpace.
			if (string.IsNullOrEmpty(value))
				result.AddEntityError(entity, errorMessage);
		}

		private void SetErrorIfNull(object value, ПоставщикBase entity, string errorMessage)
		{
			// A nullable date with no value boxes to null, so it is reported as missing.
			if (value == null)
				result.AddEntityError(entity, errorMessage);
		}

		private void НайтиВсправочникеОргФорм(string оргПравоваяФормаКод, ПоставщикBase entity)
		{
			if (!_оргПравоваяФормаService.Contains(оргПравоваяФормаКод))
			{
				result.AddEntityError(entity, $"ОКОПФ '{оргПравоваяФормаКод}' не найден в справочнике");
			}
		}

		private void ИмяИфамилияОдновременноЗаданы(ПоставщикBase поставщик)
		{
			// Passes when both are empty or both are given. When only one is set, the message for
			// the missing one is raised.
			if (string.IsNullOrEmpty(поставщик.КонтактнаяИнформация.Имя) && !string.IsNullOrEmpty(поставщик.КонтактнаяИнформация.Фамилия))
				result.AddEntityError(поставщик, имяДолжноБытьЗадано);

			if (!string.IsNullOrEmpty(поставщик.КонтактнаяИнформация.Имя) && string.IsNullOrEmpty(поставщик.КонтактнаяИнформация.Фамилия))
				result.AddEntityError(поставщик, фамилияДолжнаБытьЗадана);
		}

		private void ValidateИНН(ПоставщикBase поставщик)
		{
			// Example: the ten digits "7701234567" pass, while eleven digits, or any space or
			// letter, fail.
			string регВыражение = "^\\d{10}$|^\\d{12}$";

			if (string.IsNullOrWhiteSpace(поставщик.ИНН) || !Regex.IsMatch(поставщик.ИНН, регВыражение))
				result.AddEntityError(поставщик, некорректныйИНН);
		}
		private void ValidateКПП(ПоставщикBase поставщик)
		{
			string регВыражение = "^\\d{9}$";

			if (string.IsNullOrWhiteSpace(поставщик.КПП) || !Regex.IsMatch(поставщик.КПП, регВыражение))
				result.AddEntityError(поставщик, некорректныйКПП);
		}

		private void ValidateОКТМО(ПоставщикBase поставщик)
		{
			// Optional: an empty value passes, and a given one must be exactly 8 or 11 digits.
			if (!string.IsNullOrEmpty(поставщик.ОКТМО) && !Regex.IsMatch(поставщик.ОКТМО, "^\\d{8}$|^\\d{11}$"))
				result.AddEntityError(поставщик, "ОКТМО поставщика должен содержать 8 или 11 цифр");
		}

		private void ValidateОКПО(ПоставщикBase поставщик)
		{
			// Checks length only and accepts any characters, so "1234-567" has 8 characters and
			// passes.
			if (!string.IsNullOrEmpty(поставщик.ОКПО) && !Regex.IsMatch(поставщик.ОКПО, "^.{8}$|^.{10}$"))
				result.AddEntityError(поставщик, "Длина поля ОКПО должна составлять 8 или 10 символов");
		}

		private void ValidateТелефон(ПоставщикBase поставщик, bool errorIfNull)
		{
			string x = поставщик.КонтактнаяИнформация?.Телефон;
			// A missing phone is an error only when errorIfNull is set. One longer than 30
			// characters gives only a warning, whose text says the number will be shortened.
			if (x.IsNullOrEmpty())
			{
				if (errorIfNull)
					result.AddEntityError(поставщик, "Номер телефона должен быть задан");
			}
			else if (x.Length > 30)
			{
				result.AddEntityWarning(поставщик, "Номера телефонов будут сокращены (до 30 символов)");
			}
		}

		private void ValidateТелефонВСтранеРегистрации(ПоставщикBase поставщик)
		{
			string x = поставщик.ТелефонВСтранеРегистрации;
			// Unlike ValidateТелефон, a missing phone here is always an error.
			if (x.IsNullOrEmpty())
			{
				result.AddEntityError(поставщик, "Номер телефона в стране регистрации должен быть задан");
			}
			else if (x.Length > 30)
			{
				result.AddEntityWarning(поставщик, "Номера телефонов в стране регистрации будут сокращены (до 30 символов)");
			}
		}
	}
}
