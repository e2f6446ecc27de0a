/*
 * Walks a set of Закупка objects once, in the constructor, and gathers the objects they reference
 * into lists: КБК, each single bid's Участник, funding sources, trade organizers, Статья from
 * payment plans, drug products from specifications, and СпособЗакупки. Validate merges the results
 * of validating most of those lists. The fix-up method then reloads, from the external drug
 * service, directory drug products that report warnings, and sets ОКПД on specifications. The
 * lists are filled eagerly, so later changes to the purchases' object graphs are not reflected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ПланыОплат;
using Costs.Domain.Справочники;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Infrastructure.Tools
{
	//Анализатор transient объектов, используемых в закупках печатной формы и извещения
	public class ЗакупкиTransientObjectsAnalyser : IValidable
	{
		/// <summary>
		/// This is a copy of the constructor argument, but the other lists are derived from the
		/// argument as well, so the argument is enumerated once per list.
		/// </summary>
		readonly List<Закупка> закупки;
		readonly List<КБК> кбк;
		readonly List<Поставщик> поставщики;
		readonly List<ОрганизаторТоргов> организаторыТоргов;
		readonly List<ИсточникФинансирования> источникиФинансирования;
		List<Статья> статьи;
		readonly List<ЛекарственныйПрепаратBase> лекарственныеПрепараты;
		readonly List<СпособЗакупки> способыЗакупки;

		public IEnumerable<Закупка> Закупки => закупки;
		public IEnumerable<КБК> Кбк => кбк;
		public IEnumerable<Поставщик> Поставщики => поставщики;
		public IEnumerable<ОрганизаторТоргов> ОрганизаторыТоргов => организаторыТоргов;
		public IEnumerable<ИсточникФинансирования> ИсточникиФинансирования => источникиФинансирования;
		public IEnumerable<Статья> Статьи => статьи;
		public IEnumerable<ЛекарственныйПрепаратBase> ЛекарственныеПрепараты => лекарственныеПрепараты;
		public IEnumerable<СпособЗакупки> СпособыЗакупки => способыЗакупки;

		public ЗакупкиTransientObjectsAnalyser(IEnumerable<Закупка> закупки)
		{
			// Only the sequence itself is checked for null here.
			if(закупки == null)
			{
				throw new ArgumentNullException();
			}
			this.закупки = закупки.ToList();
			// Distinct removes КБК repeated across purchases; поставщики, источникиФинансирования
			// and организаторыТоргов are not deduplicated, so one object can appear, and be
			// validated, more than once.
			кбк = закупки.SelectMany(z => z.GetКБКList(true)).Distinct().ToList();
			// Goes from each Закупка through ExplicitSpecifiedПроведениеЗакупки and GetЗаявки to
			// each bid's ИнформацияОЕдиничнойЗаявке and its Участник, filtering out nulls at three
			// points.
			var поставщики1 = закупки
				.SelectWith(x => x.ExplicitSpecifiedПроведениеЗакупки)
				.Where(x => x != null)
				.SelectMany(x => x.GetЗаявки())
				.SelectWith(x => x.ИнформацияОЕдиничнойЗаявке)
				.Where(x => x != null)
				.Select(x => x.Участник)
				.Where(x => x != null);
			поставщики = поставщики1.ToList();
			источникиФинансирования = закупки.SelectMany(x => x.GetИсточникФинансированияList()).ToList();
			организаторыТоргов = закупки
				.SelectWith(x => x.ExplicitSpecifiedПланированиеЗакупки)
				.SelectWith(x => x.ОрганизаторТоргов).ToList();
			var planStatii = закупки
				.SelectWith(x => x.ExplicitSpecifiedПланированиеЗакупки)
				.SelectWithMany(x => x.ExplicitSpecifiedПланыОплаты)
				.SelectWith(x => x.Статья);
			var contractPlanStatii = закупки
				.SelectWith(x => x.Контракт)
				.SelectWithMany(x => x.ExplicitSpecifiedПланОплаты)
				.SelectWith(x => x.Статья);

			// Union merges the Статья from planning payment plans with those from the contract
			// payment plan and drops duplicates, so an article used in both appears once.
			статьи = planStatii.Union(contractPlanStatii).ToList();
			IEnumerable<ЛекарственныйПрепаратBase> лп1 = закупки
				.SelectWith(x => x.ExplicitSpecifiedПланированиеЗакупки)
				.SelectWithMany(x => x.Спецификации)
				.SelectWith(x => x.ЛекарственныйПрепаратContainer.With(xx => xx.ЛекарственныйПрепарат));
			// Appends each specification's ДополнительныеВариантыПоставки after its main drug
			// product, so the list holds both.
			лп1 = лп1.Concat(закупки
				.SelectWith(x => x.ExplicitSpecifiedПланированиеЗакупки)
				.SelectWithMany(x => x.Спецификации)
				.SelectWithMany(x => x.ЛекарственныйПрепаратContainer.With(xx => xx.ДополнительныеВариантыПоставки)));
			лекарственныеПрепараты = лп1.ToList();
			// The (object) cast makes the null check a reference comparison, bypassing any
			// overloaded == on СпособЗакупки.
			var s1 = закупки.SelectWith(x => x.СпособЗакупки).Where(x => (object)x != null);
			способыЗакупки = s1.Distinct().ToList();
		}

		/// <summary>
		/// Merges the results for КБК, Поставщик, organizers, funding sources, Статья and
		/// СпособЗакупки; purchases and drug products are not validated here.
		/// </summary>
		public ValidationResult Validate()
		{
			var vr = new ValidationResult();
			кбк.ForEach(x => vr.AddFromAnotherValidationResult(x.Validate()));
			поставщики.ForEach(x => vr.AddFromAnotherValidationResult(x.Validate()));
			организаторыТоргов.ForEach(x => vr.AddFromAnotherValidationResult(x.Validate()));
			источникиФинансирования.ForEach(x => vr.AddFromAnotherValidationResult(x.Validate()));
			статьи.ForEach(x => vr.AddFromAnotherValidationResult(x.Validate()));
			способыЗакупки.ForEach(x => vr.AddFromAnotherValidationResult(x.Validate()));
			return vr;
		}

		/// <summary>
		/// Не для внешного использования! 
		/// </summary>
		/// <remarks>
		/// Необходимо загружать лекарственные препараты после валидации объекта!
		/// </remarks>
		public void НеВызывайFixInconsistentЛекарственныйПрепарат(IЛекарственныйПрепаратExternalService лекарственныйПрепаратExternalService)
		{
			//Надо загрузить справочник лекарственных препаратов и проставить правильные таблицы
			//Объекты LekarstvennyePreparaty после валидации голого объекта. Эта валидация приводит к возникновению либо ошибок либо предупреждений, но только тем, которые из справочника.

			//Анализ внутреннней слабоструктурированности LekarstvennyePreparaty и сбор соответствующих данных из справочника
			var supMNN = лекарственныеПрепараты.WithEnumerable()
				.Where(x => x.ЗагруженоИзСправочникаЕИС && x.Validate().HasWarnings())
				.GroupBy(x => new ЛекарственныйПрепаратKey{ВнешнийКодМНН = x.ВнешнийКодМНН, ВнешнийКодТН = x.ВнешнийКодТН})
				.ToDictionary(x => x.Key, x => x.ToList());
			var anyMNN = supMNN.Any();
			// When no directory-loaded product has warnings, the method returns at once, which
			// also skips the ОКПД pass below.
			if(!anyMNN)
			{
				return; //пустые коллекции не будут менять объекты---это экономит время
			}
			//формирование объектов ЛекарственныйПрепарат из справочника
			foreach(var n in (лекарственныйПрепаратExternalService?.GetExactRevision(supMNN.Keys.ToList())).WithEnumerable())
			{
				var id = new ЛекарственныйПрепаратKey {ВнешнийКодМНН = n.ВнешнийКодМНН, ВнешнийКодТН = n.ВнешнийКодТН};
				// If no group matches both codes of the returned record, the lookup retries with a
				// key holding only ВнешнийКодМНН.
				if(!supMNN.ContainsKey(id))
				{
					id = new ЛекарственныйПрепаратKey { ВнешнийКодМНН = n.ВнешнийКодМНН};
				}
				if(supMNN.ContainsKey(id))
				{ //Множественное вхождение возможно, если в словаре сохранен записи об экземпляре объекта, использованные в разных позициях закупки. Надо будет характеризовать позиции.
					foreach(var x in supMNN[id])
					{
						x.AssignFrom(n);
					}
				}
			}

			// Covers only each specification's main ЛекарственныйПрепарат, not
			// ДополнительныеВариантыПоставки, and includes every directory-loaded product, not
			// just those refreshed above.
			foreach(var n in закупки.SelectWith(z => z.ExplicitSpecifiedПланированиеЗакупки).SelectWithMany(x => x.Спецификации).Where(x => x.ЛекарственныйПрепаратContainer.With(xx => xx.ЛекарственныйПрепарат) != null))
			{
				if(n.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.ЗагруженоИзСправочникаЕИС)
				{
					// For example, КодМНН "A-B-C" splits into A, B and C, so ОКПД becomes "A";
					// with no '-', the whole code is used.
					n.ОКПД = n.ЛекарственныйПрепаратContainer.ЛекарственныйПрепарат.КодМНН.With(x => x.Split('-').WithEnumerable().FirstOrDefault()); //ОКПД хранится в первой подстроке КодМНН
				}
			}
		}
	}
}
