/*
 * Converts penalty records from the zfcs_contractProcedure2015TypePenalties scheme types into
 * domain Неустойка objects attached to ИнформацияОбИсполнении. MergeНеустойки is the entry point.
 * Each penalty's accrual and return sections are built by their own Merge methods, which build
 * payment lists and document details through ParseДокумент. Problems are not thrown. They are
 * recorded as warnings in one ValidationResult, which callers read afterwards. A record whose
 * required part fails is dropped instead of added.
 */
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using ДокументОНеустойке = Costs.Domain.Контракты.ДокументОНеустойке;
using ВозвратИзлишнеУплаченнойНеустойки = Costs.Domain.Контракты.ВозвратИзлишнеУплаченнойНеустойки;
using ОплатаНеустойкиВозврат = Costs.Domain.Контракты.ОплатаНеустойкиВозврат;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
	internal class ContractProcedureНеустойкаMerger
	{
		/// <summary>
		/// Collects warnings from every merge made on this instance, and nothing in this class
		/// clears it, so one instance used for several documents reports their warnings together.
		/// </summary>
		private ValidationResult validationResult = new ValidationResult();

		/// <summary>
		/// Records the message and yields default(T), for example null for a reference type or 0
		/// for an int.
		/// </summary>
		protected T WarnReturnDefault<T>(string msg)
		{
			Warn(msg);
			return default(T);
		}

		protected void Warn(string msg)
		{
			validationResult.AddWarning(msg);
		}

		public ValidationResult ValidationResult => validationResult;


		/// <summary>
		/// A null array means there is nothing to merge. Each penalty is built into a fresh object
		/// and added only if MergeНеустойка succeeds and AddIfValid accepts it. One failing penalty
		/// does not stop the rest.
		/// </summary>
		public void MergeНеустойки(ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypePenalties[] неустойки)
		{
			if (неустойки == null)
				return;
			foreach (var неустойка in неустойки)
			{
				var ньнеустойка = new Неустойка();
				if (MergeНеустойка(ньнеустойка, неустойка))
				{
					ContractProcedureParseHelper.AddIfValid(ньнеустойка, mergeInИнформацияОбИсполнении.Неустойки, "Не удалось загрузить информацию о неустойке");
				}
			}
		}


		/// <summary>
		/// Returns false when a section that is present fails to parse or to assign. If neither
		/// penaltyAccrual nor penaltyReturn is present, it returns true with an empty Неустойка,
		/// which AddIfValid then judges.
		/// </summary>
		private bool MergeНеустойка(Неустойка mergeInНеустойка, zfcs_contractProcedure2015TypePenalties неустойка)
		{
			if (неустойка.penaltyAccrual != null)
			{
				var ньначислениеНеустойки = new НачислениеНеустойки();
				if (MergeНачислениеНеустойки(ньначислениеНеустойки, неустойка.penaltyAccrual))
				{
					if (!ContractProcedureParseHelper.AssignIfValid(ньначислениеНеустойки, mergeInНеустойка, x => x.Начисление, "Не удалось загрузить информацию о начислении неустойки"))
						return false;
				}
				else
				{
					return false;
				}

				// Payments are merged only after the accrual has been assigned. A single payment
				// that fails is skipped with a warning and does not make the penalty fail.
				if (неустойка.penaltyAccrual?.payments != null)
				{
					MergeОплатыНеустойки(mergeInНеустойка.ОплатаНеустойки, неустойка.penaltyAccrual?.payments);
				}
			}

			if (неустойка.penaltyReturn != null)
			{
				var ньвозвратНеустойки = new ВозвратИзлишнеУплаченнойНеустойки();
				if (MergeВозвратНеустойки(ньвозвратНеустойки, неустойка.penaltyReturn))
				{
					if (!ContractProcedureParseHelper.AssignIfValid(ньвозвратНеустойки, mergeInНеустойка, x => x.Возврат, "Не удалось загрузить информацию о возврате неустойки"))
						return false;
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		private bool MergeНачислениеНеустойки(НачислениеНеустойки mergeInНачислениеНеустойки, zfcs_contractProcedure2015TypePenaltiesPenaltyAccrual начислениеНеустойки)
		{
			// An unsupported currency is the only case here that rejects the accrual, and so the
			// whole penalty.
			if (!ContractProcedureParseHelper.CheckCurrency(начислениеНеустойки.currency))
			{
				validationResult.AddWarningFormat("Валюта {0} не поддерживается.", начислениеНеустойки.currency.code);
				return false;
			}

			// 0.0m is passed as the fallback, and the shared validationResult receives any parse
			// warning.
			mergeInНачислениеНеустойки.Amount = ContractProcedureParseHelper.ParseDecimal(начислениеНеустойки.accrualAmount, "Не удалось определить сумму начисленной неустойки", 0.0m, validationResult);
			// A party name with no matching СторонаКонтракта member falls back to
			// СторонаКонтракта.S, with a warning.
			mergeInНачислениеНеустойки.СторонаКонтракта = ParseСторонаКонтракта(начислениеНеустойки.contractParty,
				string.Format("Не удалось определить сторону контракта ({0})", начислениеНеустойки.contractParty), СторонаКонтракта.S);
			mergeInНачислениеНеустойки.ТипНеустойки = ParseТипНеустойки(начислениеНеустойки.penaltyType,
				string.Format("Не удалось определить тип неустойки ({0})", начислениеНеустойки.penaltyType), ТипНеустойки.F);
			// The reason code is set only when it is present and an integer. For example, "12"
			// becomes (КодПоказателяНеустойки)12, while "A1" leaves the property untouched. The
			// cast does not check that the number is a defined member.
			if (начислениеНеустойки.penaltyReason?.code != null && int.TryParse(начислениеНеустойки.penaltyReason.code, out int код))
			{
				mergeInНачислениеНеустойки.PenaltyReasonCode = (КодПоказателяНеустойки)код;
			}
			// ParseДокумент returns the Контракты.ДокументОНеустойке alias type, but the accrual
			// holds the Исполнение type, so the three fields are copied into a new instance.
			var документ = ParseДокумент(начислениеНеустойки.penaltyDocument);
			mergeInНачислениеНеустойки.ДокументОНеустойке = new Costs.Domain.Контракты.Исполнение.ДокументОНеустойке { DocumentDate = документ.DocumentDate, DocumentName = документ.DocumentName, DocumentNum = документ.DocumentNum };
			return true;
		}

		private void MergeОплатыНеустойки(ICollection<ОплатаНеустойкиНачисление> mergeInОплатыНеустойки, zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPayments оплатыНеустойки)
		{
			if (оплатыНеустойки == null)
				return;
			foreach (var оплатаНеустойкиНачисление in оплатыНеустойки.payment)
			{
				var ньоплатаНеустойкиНачисление = new ОплатаНеустойкиНачисление();
				if (MergeОплатаНеустойкиНачисление(ньоплатаНеустойкиНачисление, оплатаНеустойкиНачисление))
				{
					ContractProcedureParseHelper.AddIfValid(ньоплатаНеустойкиНачисление, mergeInОплатыНеустойки, "Не удалось загрузить оплату начисленной неустойки");
				}
			}
		}

		/// <summary>
		/// A payment whose amount cannot be parsed is dropped. Unlike the accrual amount, it gets
		/// no zero fallback. The payment itself is passed to ParseДокумент as the document details.
		/// </summary>
		private bool MergeОплатаНеустойкиНачисление(ОплатаНеустойкиНачисление mergeInОплатаНеустойкиНачисление, zfcs_contractProcedure2015TypePenaltiesPenaltyAccrualPaymentsPayment оплатаНеустойкиНачисление)
		{
			if (!ContractProcedureParseHelper.TryParseDecimal(оплатаНеустойкиНачисление.amount, out var сумма))
			{
				Warn("Не удалось определить сумму оплаты начисленной неустойки");
				return false;
			}

			mergeInОплатаНеустойкиНачисление.Amount = сумма;
			mergeInОплатаНеустойкиНачисление.ДокументОНеустойке = ParseДокумент(оплатаНеустойкиНачисление);
			return true;
		}

		/// <summary>
		/// A null input yields an empty document instead of null, so callers can copy its
		/// properties without checking.
		/// </summary>
		private ДокументОНеустойке ParseДокумент(zfcs_contract2015documentInfo документОНеустойке)
		{
			var док = new ДокументОНеустойке();
			if (документОНеустойке != null)
			{
				док.DocumentDate = документОНеустойке.documentDate;
				док.DocumentName = документОНеустойке.documentName;
				док.DocumentNum = документОНеустойке.documentNum;
			}
			return док;
		}

		private СторонаКонтракта ParseСторонаКонтракта(contractPartyTypeEnum contractParty, string warning, СторонаКонтракта defaultvalue)
		{
			// Maps by member name: the scheme value's name is parsed as a СторонаКонтракта name. A
			// failed parse gives the warning and the default.
			if (Enum.TryParse(contractParty.ToString(), out СторонаКонтракта результат))
			{
				return результат;
			}
			else
			{
				Warn(warning);
				return defaultvalue;
			}
		}

		private ТипНеустойки ParseТипНеустойки(zfcs_contract2015PenaltyType penaltyType, string warning, ТипНеустойки defaultvalue)
		{
			// Same name-based mapping as ParseСторонаКонтракта, from the scheme penalty type to
			// ТипНеустойки.
			if ((Enum.TryParse(penaltyType.ToString(), out ТипНеустойки результат)))
			{
				return результат;
			}
			else
			{
				Warn(warning);
				return defaultvalue;
			}
		}

		/// <summary>
		/// Always returns true, because an amount that cannot be parsed falls back to 0.0m and a
		/// missing document becomes an empty one. Return payments are collected into this return's
		/// own ОплатаНеустойки.
		/// </summary>
		private bool MergeВозвратНеустойки(ВозвратИзлишнеУплаченнойНеустойки mergeInВозвратНеустойки, zfcs_contractProcedure2015TypePenaltiesPenaltyReturn возвратНеустойки)
		{
			mergeInВозвратНеустойки.Amount = ContractProcedureParseHelper.ParseDecimal(возвратНеустойки.accrualAmount, "Не удалось определить сумму начисленной неустойки", 0.0m, validationResult);
			mergeInВозвратНеустойки.ДокументОНеустойке = ParseДокумент(возвратНеустойки.returnDocument);
			MergeОплатыНеустойкиВозврат(mergeInВозвратНеустойки.ОплатаНеустойки, возвратНеустойки.payments);
			return true;
		}

		private void MergeОплатыНеустойкиВозврат(ICollection<ОплатаНеустойкиВозврат> mergeInОплатыНеустойки, zfcs_contractProcedure2015TypePenaltiesPenaltyReturnPayments оплатыНеустойки)
		{
			if (оплатыНеустойки == null)
				return;
			foreach (var оплатаНеустойкиВозврат in оплатыНеустойки.payment)
			{
				var newОплатаНеустойкиВозврат = new ОплатаНеустойкиВозврат();
				if (MergeОплатаНеустойкиВозврат(newОплатаНеустойкиВозврат, оплатаНеустойкиВозврат))
				{
					ContractProcedureParseHelper.AddIfValid(newОплатаНеустойкиВозврат, mergeInОплатыНеустойки, "Не удалось загрузить оплату неустойки");
				}
			}
		}

		/// <summary>
		/// Mirrors MergeОплатаНеустойкиНачисление for return payments: a payment with an unparsable
		/// amount is rejected, and the payment object supplies its own document details.
		/// </summary>
		private bool MergeОплатаНеустойкиВозврат(ОплатаНеустойкиВозврат mergeInОплатаНеустойкиВозврат, zfcs_contractProcedure2015TypePenaltiesPenaltyReturnPaymentsPayment оплатаНеустойкиВозврат)
		{
			if (!ContractProcedureParseHelper.TryParseDecimal(оплатаНеустойкиВозврат.amount, out var сумма))
			{
				Warn("Неудалось определить сумму оплаты по возврату излишне уплаченной неустойки");
				return false;
			}

			mergeInОплатаНеустойкиВозврат.Amount = сумма;
			mergeInОплатаНеустойкиВозврат.ДокументОНеустойке = ParseДокумент(оплатаНеустойкиВозврат);
			return true;
		}
	}
}
