/*
 * Holds a prohibition under article 14 as a code into the НПАПоСтатье14 directory, plus a note and
 * an exception flag with its reason. The directory entry and the one or two restriction types are
 * derived from КодНПА on every read, the types through ТипОграниченияПоСтатье14Mapping. Validate
 * checks, in order, that the code is set, is found in the directory and maps to a restriction
 * type.
 */
using Costs.Decree.Dictionary;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Domain.Standard;
using Mirivex.Domain;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.НпаПоСтатье14
{
	/// <summary>
	/// Информация по ограничению и НПА по статье 14
	/// </summary>
	public class НпаПоСтатье14Base : VersionedEntityImpl, IValidable
	{
		public НпаПоСтатье14Base()
		{ }

		/// <summary>
		/// Copies the four stored values only; Id is not taken from src.
		/// </summary>
		public НпаПоСтатье14Base(НпаПоСтатье14Base src)
		{
			this.Примечание = src.Примечание;
			this.КодНПА = src.КодНПА;
			this.ДопускаютсяИсключения = src.ДопускаютсяИсключения;
			this.ПричинаДопускаИсключений = src.ПричинаДопускаИсключений;
		}

		/// <summary>
		/// Примечание, уточняющее информацию
		/// </summary>
		public virtual string Примечание { get; set; }

		/// <summary>
		/// код НПА по статье 14
		/// </summary>
		public virtual string КодНПА { get; set; }

		/// <summary>
		/// Объект ссылающийся на справочник
		/// </summary>
		public virtual Decree.Dictionary.НПАПоСтатье14 НПАПоСтатье14
		{
			// A blank code yields an empty directory object instead of a lookup. Assigning null
			// stores an empty string.
			get { return string.IsNullOrWhiteSpace(КодНПА) ? new Decree.Dictionary.НПАПоСтатье14() : (Decree.Dictionary.НПАПоСтатье14)КлассификаторStandard.НПАПоСтатье14.GetЭлемент(КодНПА); }
			set { КодНПА = value?.Code ?? string.Empty; }
		}

		/// <summary>
		/// Допускаются ли исключения
		/// </summary>
		public virtual bool ДопускаютсяИсключения { get; set; }

		/// <summary>
		/// Причина исключения допуска
		/// </summary>
		public virtual string ПричинаДопускаИсключений { get; set; }

		/// <summary>
		/// Тип ограничения 1
		/// </summary>
		public virtual ТипОграничения? ТипОграничения1
		{
			get
			{
				// The mapping's order AC, RA, BAN decides which type comes first. For example,
				// code "8" is listed under AC and RA, so it gives AC here and RA in
				// ТипОграничения2.
				var типОграничения = ТипОграниченияПоСтатье14Mapping.GetТипОграничения(this.КодНПА);

				if (!типОграничения.Any())
					return null;

				return типОграничения.First();
			}
		}
		
		/// <summary>
		/// Тип ограничения 2
		/// </summary>
		public virtual ТипОграничения? ТипОграничения2
		{
			get
			{
				var типОграничения = ТипОграниченияПоСтатье14Mapping.GetТипОграничения(this.КодНПА);

				if (!типОграничения.Several())
					return null;

				return типОграничения.Skip(1).First();
			}
		}

		/// <summary>
		/// Проверить полноту
		/// </summary>
		public virtual ValidationResult Validate()
		{
			return Validate(ValidationPurpose.FormValidation);
		}

		/// <summary>
		/// Проверить полноту
		/// </summary>
		public virtual ValidationResult Validate(ValidationPurpose validationPurpose)
		{
			ValidationResult validationResult = new ValidationResult();

			// ExportToEis reports every finding as Critical; other purposes, including the
			// parameterless Validate, report Error.
			ValidationResult.ErrorType errorType = validationPurpose == ValidationPurpose.ExportToEis ? ValidationResult.ErrorType.Critical : ValidationResult.ErrorType.Error;

			// The first two checks return at once, so at most one message is produced.
			if (string.IsNullOrWhiteSpace(КодНПА))
			{
				validationResult.AddItem(0, "Укажите НПА, в соответствии с которым установлен запрет по ст.14", errorType, null);
				return validationResult;
			}

			if (string.IsNullOrWhiteSpace(НПАПоСтатье14.Код))
			{
				validationResult.AddItem(0, "Не удалось найти НПА по статье 14 с кодом " + this.КодНПА + " в справочнике", errorType, null);
				return validationResult;
			}

			// Reached only for a code that is present in the directory but absent from the
			// mapping, such as "20".
			if (!ТипОграничения1.HasValue && !ТипОграничения2.HasValue)
				validationResult.AddItem(0, "Не найден тип ограничения НПА по статье 14 с кодом " + this.КодНПА, errorType, null);

			return validationResult;
		}
	}
}
