/*
 * Checks a specification's ОКПД code before export and collects errors and warnings in a
 * ValidationFailsResult. The public Validate decides whether the ОКПД2 rules apply from the year
 * of the purchase plan's ДатаПубликации, then passes the code to the private generic overload. An
 * empty code gives an empty result. A malformed code gives one error and stops there. Otherwise,
 * warnings may be added for missing classification levels and for ОКПД2 codes absent from the
 * actual ОКПД2 list.
 */
using System;
using System.Linq;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Infrastructure.ИнтеграцияООС.FZ44.Validators
{
	public class ЭкспортОКПДВСпецификацииValidator
	{
		private readonly IОкпд2Service _окпд2Service;

		public ЭкспортОКПДВСпецификацииValidator(IОкпд2Service окпд2Service)
		{
			_окпд2Service = окпд2Service;
		}

		public ValidationFailsResult Validate(СпецификацияЗакупки спецификация, Закупка закупка)
		{
			// When ДатаПубликации is null the current year decides, so the same specification can
			// validate differently as the calendar year changes.
			return Validate(спецификация.ОКПД, спецификация, закупка, ОКПДОКВЭДHelper.ИспользоватьОКПД2(закупка.ExplicitSpecifiedПланированиеЗакупки.ДатаПубликации?.Year ?? DateTime.Now.Year));
		}

		private ValidationFailsResult Validate<T>(string код, T спецификация, IEntity owner, bool isОКПД2)
		{
			var result = new ValidationFailsResult();
			if (код.IsNullOrEmpty())
			{
				return result;
			}
			if (!ОКПДFormat.Valid(код))
			{
				result.AddEntityError(owner, string.Format("Код {1} '{0}' не валиден", код, isОКПД2 ? "ОКПД2" : "ОКПД"));
				// Returning here means the level and dictionary checks never run on a code that
				// failed the format check.
				return result;
			}
			if (!ОКПДFormat.HasПодкласс(код) ||
				!ОКПДFormat.HasГруппа(код) ||
				!ОКПДFormat.HasПодгруппа(код) ||
				!ОКПДFormat.HasВид(код)
				)
			{
				//Спецификации, созданные из кода лекарственного препарата, являются исключением: у них проверка на этапе эксопрта кода в ООС
				if ((спецификация as СпецификацияЗакупки)?.ЛекарственныйПрепаратContainer?.ЛекарственныйПрепарат == null)
				{
					result.AddEntityWarning(owner, string.Format(
						"Код {2} '{0}' спецификации '{1}' не удовлетворяет Приказу Минэкономразвития РФ № 544, Казначейства РФ № 18н от 20.09.2013: задание кодов ОКПД должно осуществляться с обязательным заполнением классов, подклассов, групп, подгрупп и видов объектов закупки",
						код, спецификация.ToString().TrimLength(20), isОКПД2 ? "ОКПД2" : "ОКПД"));
				}
			}
			// This can add a second warning for a code already warned about above; the dictionary
			// lookup runs only when isОКПД2 is true.
			if (isОКПД2 && !_окпд2Service.Actual.Contains(код))
			{
				result.AddEntityWarning(owner,
					string.Format(
						"Код ОКПД2 '{0}' спецификации '{1}' не найден в справочнике ОКПД2. Согласно Приказу Росстандарта от 31.01.2014 N 14, начиная с 2016 года, должен использоваться новый справочник ОКПД2",
						код, спецификация.ToString().TrimLength(20)));
			}
			return result;
		}
	}
}
