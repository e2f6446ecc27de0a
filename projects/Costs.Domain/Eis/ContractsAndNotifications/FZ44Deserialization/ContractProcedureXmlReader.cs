/*
 * Turns contract-procedure documents into execution-information records on a purchase's contract,
 * with a static helper for validate-then-assign steps and invariant-culture decimal parsing.
 * ReadContractProcedures first reads the registry number and makes sure a contract exists. It then
 * passes the typed documents, each with its cancelled flag, to a ContractProcedure44Merger and
 * appends what the merger returns. After that it applies closure flags, drops entries that are no
 * longer current, and copies the merger's messages into the reader's own validation result. The
 * termination merge only warns when the purchase has no contract yet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;


namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	internal static class ContractProcedureParseHelper
	{
		/// <summary>
		/// Validates the entity and runs onAssignAction only when there are no errors. Otherwise it
		/// adds a warning to the ValidationResult that Validate returned: the given text, a CRLF,
		/// then the error list. The return value tells the caller whether the assignment happened.
		/// </summary>
		public static bool AssignIfValid<T>(T entity, Action<T> onAssignAction, string warning) where T : IValidable
		{
			ValidationResult validationResult = entity.Validate();
			bool isValid = !validationResult.HasErrors();
			if (isValid)
				onAssignAction(entity);
			else
				validationResult.AddWarningFormat(warning + "\r\n{0}", new object[1]
				{
                    (object) validationResult.ErrorsToString()
                });
			return isValid;
		}

		/// <summary>
		/// The member expression is only used for its name. The owner's property or field with that
		/// name is set by reflection, and only when the entity is valid.
		/// </summary>
		public static bool AssignIfValid<T, TOwner>(T entity, TOwner owner, System.Linq.Expressions.Expression<Func<TOwner, T>> member, string warning) where T : IValidable
		{
			return ContractProcedureParseHelper.AssignIfValid<T>(entity, (Action<T>)(e => ReflectionHelper.SetPropertyOrFieldValue((object)owner, ReflectionHelper.GetMemberInfo((System.Linq.Expressions.LambdaExpression)member).Name, (object)e)), warning);
		}

		/// <summary>
		/// Adds to the collection only when validation passes, so invalid items leave the
		/// collection unchanged.
		/// </summary>
		public static bool AddIfValid<T>(T entity, ICollection<T> collection, string warning) where T : IValidable
		{
			return ContractProcedureParseHelper.AssignIfValid<T>(entity, new Action<T>(collection.Add), warning);
		}

		/// <summary>
		/// Null, blank or unparsable text records the warning and yields defaultValue.
		/// </summary>
		public static decimal ParseDecimal(string value, string warning, decimal defaultValue, ValidationResult validationResult)
		{
			decimal result;
			if (ContractProcedureParseHelper.TryParseDecimal(value, out result))
				return result;
			validationResult.AddWarning(warning);
			return defaultValue;
		}

		/// <summary>
		/// Quiet variant: failure gives null and records no warning.
		/// </summary>
		public static decimal? ParseDecimal(string value)
		{
			decimal result;
			if (ContractProcedureParseHelper.TryParseDecimal(value, out result))
				return new decimal?(result);
			return new decimal?();
		}

		/// <summary>
		/// Blank input is treated as absent and returns null with no warning, even when a
		/// defaultValue is given. Only non-blank text that fails to parse warns and returns
		/// defaultValue.
		/// </summary>
		public static decimal? ParseNullableDecimal(string value, string warning, decimal? defaultValue, ValidationResult validationResult)
		{
			if (string.IsNullOrWhiteSpace(value))
				return new decimal?();
			decimal result;
			if (ContractProcedureParseHelper.TryParseDecimal(value, out result))
				return new decimal?(result);
			validationResult.AddWarning(warning);
			return defaultValue;
		}

		public static bool TryParseDecimal(string value, out decimal result)
		{
			// NumberStyles.Number with the invariant culture needs '.' as the decimal point and
			// allows a sign and surrounding whitespace. For example "12.50" gives 12.50, while
			// "1e3" fails because exponents are not allowed.
			return decimal.TryParse(value, NumberStyles.Number, (IFormatProvider)CultureInfo.InvariantCulture, out result);
		}

		public static bool CheckCurrency(zfcs_currencyRef currencyRef)
		{
			// A missing currency reference counts as roubles.
			if (currencyRef == null)
				return true;
			// The code comparison is exact and case-sensitive.
			return currencyRef.code == "RUB";
		}
	}

	public class ContractProcedureXmlReader : ПоставщикВКонтрактеXmlReader
	{
		/// <summary>
		/// Can be null; it is only read for the drug-packaging flag.
		/// </summary>
		private readonly IModuleSettings moduleSettings;

		public ContractProcedureXmlReader(IModuleSettings moduleSettings, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, OkeiService okeiService)
		  : base(оргПравоваяФормаService, okeiService)
		{
			this.moduleSettings = moduleSettings;
		}

		/// <summary>
		/// InitNewMerge runs before the empty check, so even an empty document list returns a
		/// freshly started result. In that case the purchase is not touched.
		/// </summary>
		internal ValidationResult ReadContractProcedures(Закупка закупка, IList<ImportDocumentWrapper> docs, bool этапССидомУбиваетБезСида)
		{
			this.InitNewMerge(new int?());
			if (!docs.Any())
				return this.validationResult;
			ПоставщикBaseXmlReader.ReadРеестровыйНомерЗакупки(закупка, docs);
			// Execution records need a contract to attach to, so a missing one is replaced by an
			// empty contract on the purchase itself, after a warning.
			if (закупка.Контракт == null)
			{
				this.Warn("Не найден контракт");
				закупка.Контракт = new Costs.Domain.Контракты.Контракт();
			}
			Costs.Domain.Контракты.Контракт contract = закупка.Контракт;
			// When settings are null or the flag is unset, drug supplies are treated as packaged
			// (true).
			ContractProcedure44Merger contractProcedure44Merger = new ContractProcedure44Merger(new ContractProcedure44Merger.ContractProcedure44MergerSettings()
			{
				ПоставкаЛекарствВУпаковках = moduleSettings?.ПоставкаЛекарствВУпаковках ?? true
			});
			// Keeps only contract-procedure documents and pairs each with its Canceled flag so the
			// merger can treat cancelled versions differently.
			List<(zfcs_contractProcedure2015Type, bool)> list = docs.Where<ImportDocumentWrapper>((Func<ImportDocumentWrapper, bool>)(x => x.Source is zfcs_contractProcedure2015Type)).Select<ImportDocumentWrapper, (zfcs_contractProcedure2015Type, bool)>((Func<ImportDocumentWrapper, (zfcs_contractProcedure2015Type, bool)>)(x => (x.Source as zfcs_contractProcedure2015Type, x.Canceled))).Where<(zfcs_contractProcedure2015Type, bool)>((Func<(zfcs_contractProcedure2015Type, bool), bool>)(x => (object)x.Item1 != null)).ToList<(zfcs_contractProcedure2015Type, bool)>();
			// New records are appended; existing ones stay until RemoveNotActual below.
			foreach (ИнформацияОбИсполнении обИсполнении in contractProcedure44Merger.ReadContractProcedures(list, true))
				contract.ИнформацияОбИсполнении.Add(обИсполнении);
			// This closure pass goes over every contract-procedure document and ignores the
			// Canceled flag.
			foreach (zfcs_contractProcedure2015Type source in docs.Select<ImportDocumentWrapper, object>((Func<ImportDocumentWrapper, object>)(x => x.Source)).OfType<zfcs_contractProcedure2015Type>())
				contractProcedure44Merger.MergeЗакрытНаСайтеГосЗакупок(contract, source);
			// Pruning runs last so it sees both the existing records and the ones just added.
			contractProcedure44Merger.RemoveNotActual(contract.ИнформацияОбИсполнении, этапССидомУбиваетБезСида);
			this.validationResult.AddFromAnotherValidationResult(contractProcedure44Merger.ValidationResult);
			return this.validationResult;
		}

		public void MergeContractProcedure2015TypeTermination(
			Закупка mergeIn,
			zfcs_contractProcedure2015TypeTermination информацияОбАннулированииКонтракта)
		{
			if (информацияОбАннулированииКонтракта == null)
				return;
			// With no contract, termination data cannot be attached, so the method only warns.
			if (mergeIn.Контракт == null)
			{
				this.Warn("Информация о расторжении контракта не будет загружена, так как на момент даты расторжения контракт еще не подписан");
			}
		}

		/// <summary>
		/// With two or more bases, builds one warning that suggests replacing the first basis with
		/// any of the others. For [A, B, C] the text ends with замените в контракте "A" на "B" или
		/// на "C". Entries equal to the first one are skipped.
		/// </summary>
		private void ПроверитьОднозначностьОснованияЗаключенияКонтракта(
			List<ОснованиеЗаключенияКонтрактаЕП> всеОснования)
		{
			if (всеОснования.Count <= 1)
				return;
			ОснованиеЗаключенияКонтрактаЕП детектед = всеОснования.First<ОснованиеЗаключенияКонтрактаЕП>();
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(string.Format("При необходимости скорректируйте основание заключения контракта, замените в контракте \"{0}\"", (object)детектед.GetDescription()));
			bool flag = true;
			foreach (ОснованиеЗаключенияКонтрактаЕП заключенияКонтрактаЕп in всеОснования.Where<ОснованиеЗаключенияКонтрактаЕП>((Func<ОснованиеЗаключенияКонтрактаЕП, bool>)(x => x != детектед)))
			{
				if (flag)
				{
					stringBuilder.Append(" на ");
					flag = false;
				}
				else
					stringBuilder.Append(" или на ");
				stringBuilder.Append(string.Format("\"{0}\"", (object)заключенияКонтрактаЕп.GetDescription()));
			}
			this.Warn(stringBuilder.ToString());
		}
	}
}
