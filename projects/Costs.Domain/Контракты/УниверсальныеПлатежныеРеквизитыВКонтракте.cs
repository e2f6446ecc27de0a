/*
 * Holds the payment details attached to a contract and checks their format. The static helper
 * states which account types fit each purpose: customer, supplier, fines and penalties, or taxes.
 * Validate checks the bank account, BIC, personal account length and correspondent account on
 * every call. It checks INN and KPP only for tax or fine/penalty details, and checks SPZ only when
 * fine/penalty details are marked as having one. All findings are reported as warnings. CreateCopy
 * returns a clone without Id.
 */
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace Costs.Domain.Контракты
{
	/// <summary>
	/// Допустимые типы лицевых счетов в зависимости от назначения платежных реквизитов
	/// </summary>
	public static class УниверсальныеПлатежныеРеквизитыHelper
	{
		/// <summary>
		/// Customer details also allow an escrow account, on top of the three types accepted for
		/// suppliers.
		/// </summary>
		public static bool ТипЛицевогоСчетаДляЗаказчика(ТипЛицевогоСчета типЛицевогоСчета)
		{
			return типЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФК ||
			       типЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФО ||
			       типЛицевогоСчета == ТипЛицевогоСчета.РасчетныйСчетВБанке ||
			       типЛицевогоСчета == ТипЛицевогоСчета.СчетЭскроу;
		}

		public static bool ТипЛицевогоСчетаДляПоставщика(ТипЛицевогоСчета типЛицевогоСчета)
		{
			return типЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФК ||
			       типЛицевогоСчета == ТипЛицевогоСчета.ЛицевойСчетВФО ||
			       типЛицевогоСчета == ТипЛицевогоСчета.РасчетныйСчетВБанке;
		}

		/// <summary>
		/// Fine/penalty and tax details each accept a single dedicated account type.
		/// </summary>
		public static bool ТипЛицевогоСчетаДляШтрафыПени(ТипЛицевогоСчета типЛицевогоСчета)
		{
			return типЛицевогоСчета == ТипЛицевогоСчета.СчетДляДенежныхСредств;
		}

		public static bool ТипЛицевогоСчетаДляНалогов(ТипЛицевогоСчета типЛицевогоСчета)
		{
			return типЛицевогоСчета == ТипЛицевогоСчета.СчетДляНалогов;
		}
	}

	/// <summary>
	/// Платежные реквизиты
	/// </summary>
	[System.ComponentModel.Description("Платежные реквизиты")]
	public class УниверсальныеПлатежныеРеквизитыВКонтракте : VersionedEntityImpl, IValidable,
		ICopyFactory<УниверсальныеПлатежныеРеквизитыВКонтракте>
	{
		public virtual НазначениеПлатежныхРеквизитов? НазначениеПлатежныхРеквизитов { get; set; }

		public virtual ТипЛицевогоСчета? ТипЛицевогоСчета { get; set; }

		public virtual string НомерЛицевогоСчета { get; set; }

		public virtual string НомерБанковскогоСчета { get; set; }

		public virtual string БИКБанка { get; set; }

		public virtual string КоррСчетБанка { get; set; }

		public virtual string ИНН { get; set; }

		public virtual string КПП { get; set; }

		public virtual bool? СПЗОтсутствует { get; set; }

		public virtual string СПЗ { get; set; }

		public virtual string СВР { get; set; }

		public virtual string НаименованиеКонтрагента { get; set; }

		/// <summary>
		/// Код ОКТМО - Общероссийский классификатор территорий муниципальных образований
		/// </summary>
		public virtual string ОКТМО { get; set; }

		/// <summary>
		/// Код бюджетной классификации
		/// </summary>
		public virtual string КБК { get; set; }
		public virtual ПланыОплат.КодПоступленияСредств? КодПоступления { get; set; }

		public virtual long Sid { get; set; }

		public УниверсальныеПлатежныеРеквизитыВКонтракте() { }
		
		/// <summary>
		/// Adds the purpose description in brackets when a purpose is set. A null account number
		/// leaves an empty part between the spaces.
		/// </summary>
		public override string ToString()
		{
			if (НазначениеПлатежныхРеквизитов != null)
				return "(" + НазначениеПлатежныхРеквизитов.GetMirivexDescription() + ") " +
				       НомерБанковскогоСчета + " " + НомерЛицевогоСчета;
			else
				return НомерБанковскогоСчета + " " + НомерЛицевогоСчета;
		}

		/// <summary>
		/// Код поступления указывается только в реквизитах поставщика с лицевым счетом в органе
		/// Федерального казначейства или в финансовом органе.
		/// </summary>
		public virtual bool КодПоступленияПоставщикаДопустим()
		{
			// True only for supplier details whose account is in the Federal Treasury or a
			// financial body. Any other purpose or account type, including null, gives false.
			return НазначениеПлатежныхРеквизитов == Контракты.НазначениеПлатежныхРеквизитов.Поставщик &&
			       (ТипЛицевогоСчета == Контракты.ТипЛицевогоСчета.ЛицевойСчетВФК ||
			        ТипЛицевогоСчета == Контракты.ТипЛицевогоСчета.ЛицевойСчетВФО);
		}

		private bool IsШтрафыПениИлиНалоги()
		{
			return НазначениеПлатежныхРеквизитов == Контракты.НазначениеПлатежныхРеквизитов.Налоги ||
			       НазначениеПлатежныхРеквизитов == Контракты.НазначениеПлатежныхРеквизитов.ШтрафыПени;
		}

		private bool IsСПЗДолженБытьУказан()
		{
			// SPZ is required only when СПЗОтсутствует is explicitly false on fine/penalty
			// details. A null flag means it is not required.
			if (СПЗОтсутствует == null)
				return false;
			if (НазначениеПлатежныхРеквизитов == Контракты.НазначениеПлатежныхРеквизитов.ШтрафыПени)
				return !СПЗОтсутствует.Value;
			return false;
		}

		public virtual ValidationResult Validate()
		{
			var result = new ValidationResult();
			// Null strings are checked as empty, so a missing account number or BIC fails the
			// exact-digit pattern and produces a warning.
			if (!Regex.IsMatch(НомерБанковскогоСчета ?? "", @"^\d{20}$"))
				result.AddWarning("Номер банковского (казначейского) счета должен быть указан и содержать ровно 20 цифр");
			if (!Regex.IsMatch(БИКБанка ?? "", @"^\d{9}$"))
				result.AddWarning("БИК должен быть указан и содержать ровно 9 цифр");
			// Length is checked only when the personal account is filled in, so an empty value
			// passes.
			if (!String.IsNullOrWhiteSpace(НомерЛицевогоСчета) && НомерЛицевогоСчета.Length > 30)
				result.AddWarning("Номер лицевого счета должен быть не длиннее 30 символов");
			// The pattern accepts an empty string, so only values longer than 20 characters fail.
			// There is no digit check here.
			if (!Regex.IsMatch(КоррСчетБанка ?? "", @"^.{0,20}$"))
				result.AddWarning(
					"Корр.счет банка (единый казнач.счет) должен быть либо не указан, либо содержать от 1 до 20 символов");
			// INN and KPP are checked only for tax and fine/penalty details. INN must be exactly
			// 10 or 12 digits, and KPP exactly 9 digits.
			if (IsШтрафыПениИлиНалоги())
				if (string.IsNullOrWhiteSpace(ИНН) || !Regex.IsMatch(ИНН, @"^\d{10}$|^\d{12}$"))
					result.AddWarning("ИНН должен состоять из 10 или из 12 цифр.");
			if (IsШтрафыПениИлиНалоги())
				if (string.IsNullOrWhiteSpace(КПП) || !Regex.IsMatch(КПП, @"^\d{9}$"))
					result.AddWarning("КПП должен состоять ровно из 9 цифр.");
			// A null СПЗ is checked as empty, so it fails the 11-digit pattern whenever SPZ is
			// required.
			if (IsСПЗДолженБытьУказан())
				if (!Regex.IsMatch(СПЗ ?? "", @"^\d{11}$"))
					result.AddWarning("СПЗ должен быть указан и содержать ровно 11 цифр");
			return result;
		}

		public virtual УниверсальныеПлатежныеРеквизитыВКонтракте CreateCopy()
		{
			// Returns the clone without Id and resets no other fields.
			return (УниверсальныеПлатежныеРеквизитыВКонтракте) this.CloneWithoutId();
		}
	}
}
