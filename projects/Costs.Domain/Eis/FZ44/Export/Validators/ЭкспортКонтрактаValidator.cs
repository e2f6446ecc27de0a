/*
 * Decides whether a procurement's contract can be exported to the EIS and collects every problem
 * into one ValidationFailsResult as errors or warnings. ValidateКонтракт first runs the support
 * gate and returns at once if it fails. Otherwise it runs the contract's own export validation and
 * a fixed sequence of private and external checks, each building its own result that Append merges
 * into the shared one. The two change-and-correction entry points add a few extra checks and then
 * call ValidateКонтракт. The injected KTRU service drives template-code detection, a per-call KTRU
 * service drives the unit-of-measure check, and the legal-form service goes to the supplier
 * validator.
 */
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.CodesMapping;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using static Mirivex.Clr.Standard.ValidationResult;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.СправочникиНСИ;
using Costs.Domain.Extensions;

namespace Costs.Eis.FZ44.Export.Validators
{
	public class ЭкспортКонтрактаValidator
	{
		/// <summary>
		/// Used only by ValidateСпецификации, and called there without a null check whenever a
		/// specification uses KTRU, so it must be supplied for such contracts.
		/// </summary>
		private IКтруLookupService _ктруLookupService; 
		/// <summary>
		/// Passed unchanged into each ЭкспортПоставщикValidator built by ValidateПоставщик.
		/// </summary>
		private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;

		/// <summary>
		/// Starts with a fresh instance. ValidateМестоДоставки uses it only for procurements
		/// outside the Ch.12 Art.93 goods case, and the private setter means only this class can
		/// replace it.
		/// </summary>
		public НесколькоМестПоставокСКодамиКладрValidator НесколькоМестПоставокСКодамиКладрValidator { get; private set; } = new НесколькоМестПоставокСКодамиКладрValidator();

		public ЭкспортКонтрактаValidator(IКтруLookupService ктруLookupService, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService)
		{
			_ктруLookupService = ктруLookupService;
			_оргПравоваяФормаService = оргПравоваяФормаService;
		}

		/// <summary>
		/// The gate must run first because the later steps dereference закупка.Контракт and
		/// закупка.СпособЗакупки without null checks. The gate reports both as errors, so when it
		/// passes both are set. поискКтруService may be null, and then only the unit-of-measure
		/// reason check is skipped.
		/// </summary>
		public ValidationFailsResult ValidateКонтракт([NotNull] Закупка закупка, IКтруLookupService поискКтруService = null)
		{
			var resultПоддерживаетсяВыгрузка = ValidateПоддерживаетсяВыгрузкаКонтрактаНаООС(закупка);
			//если нельзя выгружать - привоим ответ сразу
			if (resultПоддерживаетсяВыгрузка.HasErrors())
				return resultПоддерживаетсяВыгрузка;
			//дальше все проверки
			var result = new ValidationFailsResult();
			// Only the ErrorsResult part of the contract's own ExportToEis validation is kept, and
			// it is attached to the procurement rather than the contract.
			result.AddValidationResult(закупка, закупка.Контракт.Validate(ValidationPurpose.ExportToEis, null).ErrorsResult);
			Append(result, ValidateМестоДоставки(закупка));
			Append(result, ValidateОснованиеЗаключенияЕП(закупка));
			// A missing customer is reported as an error and its checks are skipped.
			AppendIfNotNull(закупка, x => x.Заказчик, ValidateЗаказчик, result, "Не указан заказчик");
			Append(result, new ЭкспортИнформацииСООСValidator().Validate(закупка));
			Append(result, new ЭкспортУполномоченногоОрганаValidator().Validate(закупка));
			Append(result, new ЭкспортПрикрепленныхФайловValidator().ValidateФайлыКонтракта(закупка));
			// The per-call KTRU service is passed down here, while template detection inside still
			// uses the injected one.
			Append(result, ValidateИнформацияОКонтракте(закупка, поискКтруService));
			Append(result, ValidateРеквизитыДокументаОснованияЗаключенияКонтракта(закупка.СпособЗакупки.ТипРазмещения, закупка.Контракт));
			Append(result, ValidateДатаОпределенияПоставщика(закупка));
			Append(result, ValidateИнформацияОбИнтеграцииСООС(закупка));
			Append(result, ValidateБюджетыФинансирования(закупка));
			Append(result, ValidateЭтапыИсполнения(закупка.Контракт));
			Append(result, ValidateОбъектЗакупки(закупка, закупка.Контракт));
			// Only payment details whose purpose is Поставщик are checked, and they are
			// materialised into a list before the check.
			Append(result, ValidateПлатежныеРеквизитыПоставщика(закупка, закупка.Контракт.GetУниверсальныеПлатежныеРеквизиты(НазначениеПлатежныхРеквизитов.Поставщик).ToList()));
			// GetTargetArticleChanged is compared with true, so a null result adds no warning. The
			// warning also needs both the customer's national-project permission and the
			// contract's flag.
			if (закупка.Заказчик?.НацПроектAllowed == true && закупка.Контракт.ВНацПроект)
			{
				if (закупка.GetTargetArticleChanged() == true)
					result.AddEntityWarning(закупка, "Целевые статьи в контракте и в извещении не совпадают");
			}
			return result;
		}

		/// <summary>
		/// The extra ООС-information and file checks run only when the contract and the procurement
		/// method exist. If either is missing, the gate inside ValidateКонтракт still reports it,
		/// so nothing is lost by skipping them here.
		/// </summary>
		public ValidationFailsResult ValidateИзменениеКонтракта([NotNull] Закупка закупка, IКтруLookupService поискКтруService = null)
		{
			var result = new ValidationFailsResult();
			var контракт = закупка.Контракт;

			if (контракт != null && закупка.СпособЗакупки != null)
			{
				Append(result, new ЭкспортИнформацииСООСValidator().Validate(контракт, закупка.СпособЗакупки.Закон));
				Append(result, new ЭкспортПрикрепленныхФайловValidator().ValidateИзменениеКонтракта(закупка));
			}
			Append(result, ValidateКонтракт(закупка, поискКтруService));
			return result;
		}

		/// <summary>
		/// Same shape as ValidateИзменениеКонтракта but without the attached-files check, and the
		/// KTRU service is a required argument here.
		/// </summary>
		public ValidationFailsResult ValidateОтправкаИсправленияСведенийОКонтракте([NotNull] Закупка закупка, IКтруLookupService поискКтруService)
		{
			var result = new ValidationFailsResult();
			var контракт = закупка.Контракт;

			if (контракт != null && закупка.СпособЗакупки != null)
			{
				Append(result, new ЭкспортИнформацииСООСValidator().Validate(контракт, закупка.СпособЗакупки.Закон));
			}
			Append(result, ValidateКонтракт(закупка, поискКтруService));
			return result;
		}

		/// <summary>
		/// Stops at the first failed condition, so the result holds at most one error. The checks
		/// run in a fixed order: contract, method, law, sole-supplier basis, two-stage competition.
		/// </summary>
		public ValidationFailsResult ValidateПоддерживаетсяВыгрузкаКонтрактаНаООС(Закупка закупка)
		{
			var result = new ValidationFailsResult();

			if (закупка.Контракт == null)
			{
				result.AddEntityError(закупка, "Не указан контракт");
				return result;
			}

			var способЗакупки = закупка.СпособЗакупки;
			if (способЗакупки == null)
			{
				result.AddEntityError(закупка, "Не указан способ закупки");
				return result;
			}

			//отправка контрактов работает только для 44
			if (способЗакупки.Закон != Закон.ФЗ_44)
			{
				result.AddEntityError(закупка, "Отправка контрактов поддерживается только для 44-ФЗ");
				return result;
			}
			//проверка основания закупки у единственного поставщика если он не по ст. 1 ч. 93
			if (способЗакупки.ЕдинственныйПоставщик() && 
				!способЗакупки.ЕдинственныйПоставщикПоСт93() &&
				!ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(закупка.ОснованиеЗаключенияКонтрактаЕП))
			{
				// Raised only for sole-supplier procedures that are not
				// ЕдинственныйПоставщикПоСт93 and whose basis КонтрактВыгружаетсяНаООС rejects.
				// Art.93 procedures pass whatever their basis.
				result.AddEntityError(закупка, "Законом не предусмотрено указание информации в Реестре контрактов по данному основанию закупки у единственного поставщика (п. 1 ст.103)");
				return result;
			}
			//выгрузка двухэтапных конкурсов пока не предусмотрена
			if (ЭтоДвухЭтапныйКонкурс(закупка))
			{
				result.AddEntityError(закупка, "К сожалению, двухэтапные конкурсы в настоящий момент не поддерживаются");
				return result;
			}
			return result;
		}

		/// <summary>
		/// A null or empty list yields an empty result. Otherwise each entry's counterparty name is
		/// length-checked on its own, and a 161-character name adds one error quoting the name.
		/// </summary>
		private ValidationFailsResult ValidateПлатежныеРеквизитыПоставщика(Закупка закупка, [CanBeNull] List<УниверсальныеПлатежныеРеквизитыВКонтракте> реквизитыПоставщика)
		{
			if (реквизитыПоставщика == null || !реквизитыПоставщика.Any())
				return new ValidationFailsResult();

			var result = new ValidationFailsResult();
			foreach (var реквизиты in реквизитыПоставщика)
			{
				// валидация не от BL
				if (реквизиты.НаименованиеКонтрагента?.Length > 160)
					result.AddEntityError(закупка, $"Наименование контрагента не должно быть длинее 160 симолов: {реквизиты.НаименованиеКонтрагента}");
			}

			// With more than one supplier, names are matched by exact string equality and blank
			// names are dropped. A single matching pair is enough. For example, suppliers "A" and
			// "B" with detail names "A" and "C" give one pair and no error, while detail names "C"
			// and "D" give an error.
			if (закупка.Контракт.Поставщики.Count > 1 && реквизитыПоставщика.Any())
			{
				var join = реквизитыПоставщика.Join(
					закупка.Контракт.Поставщики,
					p => p.НаименованиеКонтрагента,
					n => n.Наименование,
					(р, п) => new { р, п })
					.Where(a => !string.IsNullOrWhiteSpace(a.р.НаименованиеКонтрагента));

				if (!join.Any())
					result.AddEntityError(закупка, "Наименование контрагента в платежных реквизитах поставщика не совпадает с названием поставщика");
			}

			return result;
		}

		/// <summary>
		/// Produces warnings only, never errors. For customers that БюджетноеАвтономноеУнитарное
		/// accepts, budget-funded plans are flagged. For all other customers, off-budget plans are
		/// flagged. Both plan lists are built in advance, so each helper call decides only which
		/// list is tested.
		/// </summary>
		private static ValidationFailsResult ValidateБюджетыФинансирования(Закупка закупка)
		{
			var result = new ValidationFailsResult();
			var платыБюджет = закупка.Контракт.ПланыОплатИзБюджетныхСредств().ToList();
			var платыВнебюджет = закупка.Контракт.ПланыОплатИзВнеБюджетныхСредств().ToList();

			if (ТипОрганизацииЕИСHelper.БюджетноеАвтономноеУнитарное(закупка.Заказчик) && платыБюджет.Any())
			{
				result.AddEntityWarning(закупка.Контракт, "Выбирать в плане оплат источник финансирования с типом \"За счет бюджетных средств\" для данного типа заказчика запрещено");
			}
			if (!ТипОрганизацииЕИСHelper.БюджетноеАвтономноеУнитарное(закупка.Заказчик) && платыВнебюджет.Any())
			{
				result.AddEntityWarning(закупка.Контракт, "Выбирать в плане оплат источник финансирования с типом \"За счет внебюджетных средств\"  для данного типа заказчика запрещено");
			}

			return result;
		}

		/// <summary>
		/// Требование для отправки контрактов с датой заключения начиная с 2020 года
		/// </summary>
		private static ValidationFailsResult ValidateОбъектЗакупки([NotNull] Закупка закупка, [NotNull] Контракт контракт)
		{
			var result = new ValidationFailsResult();
			// The law test also passes when СпособЗакупки is null, because a null law is not equal
			// to ФЗ_223. Contracts concluded before 2020-01-01 and direct contracts are skipped
			// entirely.
			if (закупка != null && контракт != null)
			{
				//Проверяем только для 44-ФЗ
				if (закупка.СпособЗакупки?.Закон != Закон.ФЗ_223 && контракт.ДатаЗаключения >= new DateTime(2020, 1, 1)
					&& !закупка.ПрямойДоговор)
				{
					// Each specification can collect several errors. An unset object type gives
					// one error. A goods item without countries gives an error unless it holds a
					// medicine. The MNN check applies to any type.
					foreach (var спецификация in контракт.Спецификации)
					{
						//Укажите тип объекта закупки
						if (спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.НеВыбрано)
						{
							result.AddEntityError(спецификация, "Укажите тип объекта закупки");
						}
						//Укажите страну происхождения товара (только для типа товара)
						else if (спецификация.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар)
						{
							if (спецификация.СтраныПроизводителяТовара == null || !спецификация.СтраныПроизводителяТовара.Any())
							{
								if (!спецификация.СпецификацияСЛекарственнымПрепаратом())
									result.AddEntityError(спецификация, "Укажите страну происхождения товара");
							}
						}
						//Proverka na mnn compatibility в спецификации (только для 44-фз)
						if (спецификация.СпецификацияСЛекарственнымПрепаратом() && спецификация.ЛекарственныеПрепараты.Count > 1)
						{
							// MNN compatibility is checked only when there are at least two drugs,
							// since a single drug has nothing to be compared with. Problems are
							// reported with ErrorType.Error.
							result.AddFromAnotherValidationResult(спецификация, ЛекарственныйПрепарат4Контракт.ValidateМннCompatibility(спецификация.ЛекарственныеПрепараты, ErrorType.Error));
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Every stage missing either its start or end date adds the same error to the contract, so
		/// three incomplete stages produce three identical messages.
		/// </summary>
		private static ValidationFailsResult ValidateЭтапыИсполнения([NotNull] Контракт контракт)
		{
			var result = new ValidationFailsResult();
			if (контракт != null)
			{
				foreach (var этап in Maybe.WithEnumerable(контракт.ЭтапыИсполнения))
				{
					if (этап.EndDate == null || этап.StartDate == null)
						result.AddEntityError(контракт, "Укажите срок исполнения на вкладке Этапы исполнения в контракте");
				}
			}
			return result;
		}
		
		/// <summary>
		/// The first argument receives the messages: source is the target, and result is what gets
		/// merged in.
		/// </summary>
		static void Append(ValidationFailsResult source, ValidationFailsResult result) => source.AddFromAnotherValidationResult(result);

		/// <summary>
		/// Reads a member from owner. If it is null, one error with ifNullError is attached to the
		/// owner. Otherwise the member is passed to ifNotNull, which writes into the same result
		/// object instead of returning a new one.
		/// </summary>
		static void AppendIfNotNull<T, TOwner>(
			TOwner owner,
			Func<TOwner, T> member,
			Action<T, ValidationFailsResult> ifNotNull,
			ValidationFailsResult validationFailsResult,
			string ifNullError)
			where T : class 
			where TOwner : IEntity
		{
			var obj = member(owner);
			if (obj == null)
			{
				validationFailsResult.AddEntityError(owner, ifNullError);
			}
			else
			{
				ifNotNull(obj, validationFailsResult);
			}
		}

		/// <summary>
		/// Two subtypes count as two-stage, Двухэтапный and ДвухэтапныйКонкурсВЭлектроннойФорме,
		/// and either one blocks export in the gate.
		/// </summary>
		static private bool ЭтоДвухЭтапныйКонкурс(Costs.Domain.Закупки.Закупка закупка)
		{
			return закупка.СпособЗакупки.ПодтипРазмещения == ПодтипРазмещения.Двухэтапный
				|| закупка.СпособЗакупки.ПодтипРазмещения == ПодтипРазмещения.ДвухэтапныйКонкурсВЭлектроннойФорме;
		}
		
		static void ValidateЗаказчик([NotNull] Заказчик заказчик, ValidationFailsResult result)
		{
			Append(result, new ЭкспортЗаказчикаValidator().Validate(заказчик));
		}

		/// <summary>
		/// Public, so it checks for the contract itself. When the contract is missing, it returns a
		/// single error before any sub-check can dereference it.
		/// </summary>
		public ValidationFailsResult ValidateИнформацияОКонтракте([NotNull] Закупка закупка, IКтруLookupService поискКтруService)
		{
			var result = new ValidationFailsResult();
			var контракт = закупка.Контракт;
			if (контракт == null)
			{
				result.AddEntityError(закупка, "Не заполнена информация о контракте");
				return result;
			}

			ValidateСпецификации(контракт, result, поискКтруService);
			ValidateНДС(контракт, result, закупка.НевозможноОпределитьКоличество);
			ValidateПланыОплаты(закупка, контракт, result);
			// Only the first supplier is validated. An empty supplier list produces the "Не указан
			// поставщик" error on the contract.
			AppendIfNotNull(контракт, x => x.Поставщики.FirstOrDefault(), ValidateПоставщик, result, "Не указан поставщик");
			Append(result, new ЭкспортПериодаИсполненияValidator().Validate(контракт));
			Append(result, new ЭкспортПланаОплатКонтрактаValidator().Validate(контракт));
			Append(result, new ЭкспортФинансированияКонтрактаValidator().Validate(контракт));
			return result;
		}

		/// <summary>
		/// Writes directly into the caller's result. The quantity-unknown flag comes from the
		/// contract here, while ValidateНДС receives the procurement's flag.
		/// </summary>
		void ValidateСпецификации(Контракт контракт, ValidationFailsResult result, IКтруLookupService поискКтруService)
		{
			ЭкспортСпецификацииКонтрактаValidator.СпецификацииЗаданы(контракт, result);
			foreach (var спецификация in контракт.Спецификации)
			{
				ЭкспортСпецификацииКонтрактаValidator.ValidateBase(спецификация, result);
				ЭкспортСпецификацииКонтрактаValidator.ЗаданоНаименование(спецификация, result);
				ЭкспортСпецификацииКонтрактаValidator.ЗаданыЕдиницыИзмерения(спецификация, result);
				ЭкспортСпецификацииКонтрактаValidator.ЗаданоКоличество(контракт.НевозможноОпределитьКоличество, спецификация, result);
				ЭкспортСпецификацииКонтрактаValidator.ValidateЛекарства(спецификация, контракт, result);

				if (спецификация.ИспользуетсяКТРУ)
				{
					// The template error needs the lookup to return a template KTRU and the
					// contract to have no registry number. A null lookup result adds nothing,
					// because only == true passes.
					if (_ктруLookupService.LookupКтруWoChars(спецификация.КТРУ)?.ЯвляетсяШаблоном == true)
					{
						if (string.IsNullOrEmpty(контракт.РеестровыйНомерКонтракта))
							result.AddEntityError(спецификация, $"В спецификации '{спецификация}' необходимо детализировать код КТРУ ({спецификация.КТРУ}): выберите из каталога позиции, для которых в столбце Укрупненная стоит значение \"нет\"");
					}
				}

				if (спецификация.СпецификацияСЛекарственнымПрепаратом())
					foreach (var препарат in спецификация.ЛекарственныеПрепараты)
					{
						// Each drug is validated separately, and its messages are attached to the
						// owning specification.
						result.AddFromAnotherValidationResult(спецификация, препарат.ValidateForЭкспортКонтракта(), "");
					}
				
				// When an OKPD2 code still has descendants, only the detail error is added and the
				// general classifier validation is skipped. Every other specification, including
				// non-OKPD2 ones, goes through ValidateForExport.
				if (спецификация.КлассификаторКода == КлассификаторКода.ОКПД2
				    && !string.IsNullOrWhiteSpace(спецификация.ОКПД)
				    && Decree.Dictionary.Окпд2илиКтруFormat.ЕстьПотомкиОКПД2(спецификация.ОКПД))
					result.AddEntityError(спецификация, $"ОКПД2 ({спецификация.ОКПД}) должен указываться с максимально возможным уровнем детализации");
				else
				{
					result.AddFromAnotherValidationResult(спецификация, КлассификаторКодаValidationHelper.ValidateForExport(спецификация), "");
				}

				if (спецификация.ЦенаЗаЕдиницу == null)
				{
					result.AddEntityError(спецификация, "Укажите цену за единицу");
				}
				ПроверитьПричинуИзмененияЕдизм(спецификация, поискКтруService, result);
			}
		}

		/// <summary>
		/// Applies only to KTRU-coded specifications that have a unit and a lookup service. If the
		/// chosen unit is not among the KTRU's units, a reason is required, and the reason Другое
		/// also needs text. Any exception ends the check quietly, keeping whatever was already
		/// added.
		/// </summary>
		static void ПроверитьПричинуИзмененияЕдизм(Costs.Domain.Контракты.СпецификацияКонтракта спецификация, IКтруLookupService поискКтруService, ValidationFailsResult result)
		{
			try
			{
				var кТРУ = спецификация.КлассификаторКода == КлассификаторКода.КТРУ;
				if (кТРУ && спецификация.ЕдиницаИзмерения != null && поискКтруService != null)
				{
					var ктру = поискКтруService.LookupКтруWoChars(спецификация.КТРУ);
					if (ктру != null && !ктру.ЕдиницаИзмеренияList.Contains(спецификация.ЕдиницаИзмерения))
					{
						if (спецификация.ПричинаИзмененияЕдизм == null)
						{
							result.AddEntityError(спецификация, "Необходимо заполнить причину изменения единицы измерения");
						}
						else
						{
							if (спецификация.ПричинаИзмененияЕдизм == ПричинаИзмененияЕдиницыИзмерения.Другое
							    && string.IsNullOrEmpty(спецификация.ИнаяПричинаИзмененияЕдизм))
							{
								result.AddEntityError(спецификация, "Необходимо указать причину изменения единицы измерения текстом");
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The missing-VAT warning fires once even if several plans lack a value. The ruble
		/// comparison runs only when quantity can be determined and both totals are non-null, and
		/// any difference, however small, gives the warning.
		/// </summary>
		static void ValidateНДС(Контракт контракт, ValidationFailsResult result, bool неколичество)
		{
			if (Maybe.WithEnumerable(контракт.ExplicitSpecifiedПланОплаты).Any(x => x.НДС.ЗначениеНДС == null))
				result.AddEntityWarning(контракт, "Не указано значение НДС");

			if (!неколичество)
			{
				var ндсПланыОплат = контракт.CalcЗначениеНДСВРубляхПоПланамОплат();
				var ндсСпецификации = контракт.CalcЗначениеНДСВРубляхПоСпецификациям();
				if (ндсПланыОплат != null && ндсСпецификации != null && ндсПланыОплат.Value != ндсСпецификации.Value)
				{
					result.AddEntityWarning(контракт, "Значение НДС в плане оплат не равно значению НДС по спецификациям контракта. В ЕИС будет отправлен НДС по спецификациям");
				}
			}
		}
		/// <summary>
		/// Each explicit plan missing a KBK or a funding source adds its own error, so one plan can
		/// add two. The amount is formatted with N2, which gives two decimals with grouping from
		/// the current culture. Missing receipt codes are checked only when the procurement allows
		/// them, and those errors are attached to the plan rather than the contract.
		/// </summary>
		static void ValidateПланыОплаты(Закупка закупка, Контракт контракт, ValidationFailsResult result)
		{
			var без_КБК = Maybe.WithEnumerable(контракт.ExplicitSpecifiedПланОплаты).Where(x => x.КБК == null);
			foreach (var план in без_КБК)
				result.AddEntityError(контракт, $"В плане оплат на {план.СуммаВРублях:N2} руб. не указан КБК");

			var без_источника_финансирования = Maybe.WithEnumerable(контракт.ExplicitSpecifiedПланОплаты).Where(x => x.ИсточникФинансирования == null);
			foreach (var план in без_источника_финансирования)
				result.AddEntityError(контракт, $"В плане оплат на {план.СуммаВРублях:N2} руб. не указан источник финансирования");

			if (закупка.IsКодПоступленияПланОплатыКонтрактаAllowed())
			{
				var без_кода_поступления = Maybe.WithEnumerable(контракт.ExplicitSpecifiedПланОплаты).Where(x => x.КодПоступления == null);
				foreach (var без_кода_поступления_ in без_кода_поступления)
					result.AddEntityError(без_кода_поступления_, $"В плане оплат на {без_кода_поступления_.СуммаВРублях:N2} руб. не указан код поступления");
			}
		}

		/// <summary>
		/// An instance method because it needs _оргПравоваяФормаService. AppendIfNotNull guarantees
		/// a non-null supplier here.
		/// </summary>
		void ValidateПоставщик([NotNull] Costs.Domain.Контракты.ПоставщикВКонтракте поставщик, ValidationFailsResult result)
		{
			Append(result, new ЭкспортПоставщикValidator(_оргПравоваяФормаService).Validate(поставщик));
		}

		/// <summary>
		/// In the Ch.12 Art.93 goods case only the first delivery place is checked. Both fields
		/// blank is accepted, while exactly one blank field gives one error, so a place with an
		/// address but no code adds the МестоПоставкиОктмо error. In every other case an empty list
		/// is accepted and the rest goes to the shared validator, with a flag set for contracts
		/// concluded on or after 2025-01-01.
		/// </summary>
		ValidationFailsResult ValidateМестоДоставки(Закупка закупка)
		{
			var result = new ValidationFailsResult();
			
			if (закупка.СпособЗакупки.IsЕПЗакупкаТоваровПоЧ12Ст93())
			{
				var местоПоставкиИКодКладр = закупка.Контракт.GetПервоеМестоПоставкиИКодКладр();
				if (string.IsNullOrWhiteSpace(местоПоставкиИКодКладр?.МестоПоставки) && string.IsNullOrWhiteSpace(местоПоставкиИКодКладр?.КодКладр))
					return result;

				if (string.IsNullOrWhiteSpace(местоПоставкиИКодКладр?.МестоПоставки))
					result.AddEntityError(закупка, "Не заполнено поле \"Место поставки\" в контракте");

				if (string.IsNullOrWhiteSpace(местоПоставкиИКодКладр?.КодКладр))
					result.AddEntityError(закупка, "Не заполнено поле \"МестоПоставкиОктмо\" в контракте");
			}
			else
			{
				if (закупка.Контракт.МестаПоставкиИКодыКладр.Count == 0)
					return result;
				НесколькоМестПоставокСКодамиКладрValidator.ValidateМестаПоставок(закупка, закупка.Контракт, result, закупка.Контракт.ДатаЗаключения >= new DateTime(2025, 1, 1));
			}

			return result;
		}


		/// <summary>
		/// Runs only when ТипРазмещения is ЕдинственныйПоставщик. The two basis errors are mutually
		/// exclusive, and both are waived for ЕдинственныйПоставщикПоСт93 procedures. The
		/// individual-supplier rule is a warning and is added independently of them.
		/// </summary>
		static ValidationFailsResult ValidateОснованиеЗаключенияЕП([NotNull] Закупка закупка)
		{
			var result = new ValidationFailsResult();


			if (закупка.СпособЗакупки.ТипРазмещения == ТипРазмещения.ЕдинственныйПоставщик)
			{
				var основаниеЗаключенияКонтрактаЕП = закупка.ОснованиеЗаключенияКонтрактаЕП;

				if (!ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(основаниеЗаключенияКонтрактаЕП) &&
				    !закупка.СпособЗакупки.ЕдинственныйПоставщикПоСт93())
				{
					result.AddEntityError(закупка, "Согласно п.1 статьи 103 44-ФЗ: \"В реестр контрактов не включается информация о контрактах, заключенных в соответствии с пунктами 4, 5, 23, 42, 44 и 45 части 1 статьи 93.\"");
				}
				else if (!КодОснованияЗаключенияКонтрактаЕПMapper.Contains(основаниеЗаключенияКонтрактаЕП) &&
				         !закупка.СпособЗакупки.ЕдинственныйПоставщикПоСт93())
				{
					result.AddEntityError(закупка, "Невозможно выгрузить контракт с таким основанием заключения контракта у единственного поставщика");
				}

				if (основаниеЗаключенияКонтрактаЕП == ОснованиеЗаключенияКонтрактаЕП.ЗакупкаНаРозыскнуюДеятельность && закупка.Контракт != null)
				{
					if (закупка.Контракт.Поставщики.Any(x => x.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо))
					{
						result.AddEntityWarning(закупка, "Законом не предусмотрено указание информации в Реестре контрактов для контрактов с единственным поставщиком по п. 46, заключаемых с физическими лицами (п. 1 ст.103)");
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Procurements whose notice is not placed on the EIS need integration data. Its ИКЗ is
		/// format-checked only when the plan type is not Отсутствует and the ИКЗ is non-empty.
		/// </summary>
		static ValidationFailsResult ValidateИнформацияОбИнтеграцииСООС([NotNull] Закупка закупка)
		{
			var result = new ValidationFailsResult();

			var информацияОбИнтеграции = закупка.ИнформацияОбИнтеграцииСООС;

			// Если не размещается на ЕИС, то нужна информация об интеграции ООС
			if (!закупка.ИзвещениеРазмещаетсяНаЕИС())
			{
				if (информацияОбИнтеграции == null)
				{
					result.AddEntityError(закупка, "Нет данных о размещении закупки в ЕИС");
				}
				else
				{
					if (информацияОбИнтеграции.ТипПланаГрафика != ТипПланаГрафика.Отсутствует &&
					    !string.IsNullOrEmpty(информацияОбИнтеграции.ИКЗ) &&
					    !Domain.ИКЗInfo.ИКЗ.IsParsableИКЗ(информацияОбИнтеграции.ИКЗ))
					{
						result.AddEntityError(закупка, "ИКЗ должен состоять из 36 цифр");
					}
				}
			}

			if (информацияОбИнтеграции != null && закупка.СпособЗакупки != null
			                                   && закупка.СпособЗакупки.ЕдинственныйПоставщик()
			                                   && закупка.СпособЗакупки.Закон != Закон.ФЗ_223
			                                   && !ЕдинственныйПоставщикHelper.IsПрямойДоговор(закупка))
			{
				// Для закупок у единственного поставщика нужны реестровые номера
				int длиналн;
				int длиналппг;
				// Expected lengths depend on the conclusion date. A contract concluded on
				// 2020-03-01 expects 18 and 24 characters, and one concluded on 2019-12-31 expects
				// 22 and 28. A blank value reports a missing field, and any other length reports a
				// size error. The contract is read without a null check and relies on the gate
				// having passed.
				if (закупка.Контракт.ДатаЗаключения>= new DateTime(2020,1,1))
				{
					длиналн = 18;
					длиналппг = 24;
				}
				else
				{
					длиналн = 22;
					длиналппг = 28;
				}


				//Но уже в ПП, выпущенных с 1 января 2020 г., застройщиками (техническими заказчиками), созданными государственными корпорациями, хозяйственными обществами в уставном капитале которых доля участия Российской Федерации, субъекта Российской Федерации или муниципального образования в совокупности превышает пятьдесят процентов, которые ведут бухучет по российским стандартам, заказчиками могут использоваться цифры, соответственно, из 18 и 24 знаков.

				
				var реестровый_номер_плана_графика = информацияОбИнтеграции.РеестровыйНомерПланаГрафикаЯвный;
				if (string.IsNullOrWhiteSpace(реестровый_номер_плана_графика))
				{
					result.AddEntityError(закупка, "Не заполнено поле уникальный номер плана-графика");
				}
				else if (реестровый_номер_плана_графика?.Length != длиналн)
				{
					result.AddEntityError(закупка, $"Уникальный номер плана-графика должен состоять из {длиналн} символов");
				}

				var реестровый_номер_позиции_плана_графика = информацияОбИнтеграции.РеестровыйНомерППГ;
				if (string.IsNullOrWhiteSpace(реестровый_номер_позиции_плана_графика))
				{
					result.AddEntityError(закупка, "Не заполнено поле уникальный номер позиции плана-графика");
				}
				else if (реестровый_номер_позиции_плана_графика?.Length != длиналппг)
				{
					result.AddEntityError(закупка, $"Уникальный номер позиции плана-графика должен состоять из {длиналппг} символов");
				}
			}
			return result;
		}

		/// <summary>
		/// Applies only to methods with a Проведение stage that has been filled in. Otherwise
		/// nothing is checked. A missing date is an error, and so is a conclusion date that is not
		/// strictly later, so identical values also fail.
		/// </summary>
		static ValidationFailsResult ValidateДатаОпределенияПоставщика([NotNull] Закупка закупка)
		{
			var result = new ValidationFailsResult();
			if (!закупка.СпособЗакупки.ПредполагаетЭтапПроведение())
				return result;

			var проведение = закупка.ExplicitSpecifiedПроведениеЗакупки;
			if (проведение == null)
				return result;

			var датаПроведения = проведение.ДатаПроведения;
			if (датаПроведения == null)
				result.AddEntityError(закупка, "Не указана дата проведения закупки на этапе \"Проведение\"");
			else if (закупка.Контракт.ДатаЗаключения <= датаПроведения.Value)
				result.AddEntityError(закупка, "Дата заключения контракта должна быть больше даты проведения (даты подведения результатов определения поставщика)");

			return result;
		}

		/// <summary>
		/// Exactly five placement types require the basis document details. Every other type,
		/// including sole supplier, falls to default and returns false.
		/// </summary>
		static bool РеквизитыДокументаОбязательны(ТипРазмещения типРазмещения)
		{
			switch (типРазмещения)
			{
				case ТипРазмещения.Аукцион:
				case ТипРазмещения.Конкурс:
				case ТипРазмещения.ЗапросКотировок:
				case ТипРазмещения.ЗапросПредложений:
				case ТипРазмещения.Неконкурентные_способы:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Missing details add only a warning to the contract, so export is not blocked by this
		/// check.
		/// </summary>
		static ValidationFailsResult ValidateРеквизитыДокументаОснованияЗаключенияКонтракта(ТипРазмещения типРазмещения, [NotNull] Контракт контракт)
		{
			var result = new ValidationFailsResult();
			if (РеквизитыДокументаОбязательны(типРазмещения) && string.IsNullOrWhiteSpace(контракт.ОснованиеЗаключения))
				result.AddEntityWarning(контракт, "Не указаны реквизиты документа, подтверждающего основание заключения контракта");

			return result;
		}
	
	}
}
