/*
 * Medicine data sent with a starting-price calculation line: codes, names, dosage, packaging,
 * registration, country, units and change reason. ПричинаИзмененияCode is stored in a backing
 * field. Each time it is set, ПричинаИзменения is resolved again from the classifier, so the two
 * stay in step as long as the code is set after the object. If ПричинаИзменения is assigned
 * directly later, it can differ from the stored code.
 */
using System;
using System.Collections.Generic;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.Interfaces.РасчетНмцкЛп
{
	public sealed class ЛекарственныйПрепаратНмцкЛпDto
	{
		/// <summary>
		/// Backing store for ПричинаИзмененияCode, so the getter returns exactly what was last set.
		/// </summary>
		private string _причинаИзмененияCode;

		public int Id { get; set; }

		public int Version { get; set; }

		public string КодМНН { get; set; }

		public string ВнешнийКодМНН { get; set; }

		public string КодТН { get; set; }

		public string ВнешнийКодТН { get; set; }

		public string НаименованиеМНН { get; set; }

		public string ТорговоеНаименование { get; set; }

		public bool ЯвляетсяЖНВЛП { get; set; }

		public string ЛекарственнаяФорма { get; set; }

		public decimal ЗначениеДозировки { get; set; }

		public string НомерРегУдостоверения { get; set; }

		public string ВладелецРегУдостоверения { get; set; }

		public string Производитель { get; set; }

		public Страна СтранаПроизводителя { get; set; }

		public string НазваниеУпаковки { get; set; }

		public decimal КолвоУпаковкиПервичное { get; set; }

		/// <summary>
		/// Primary packaging quantity is a decimal and secondary is an int, so only the primary may
		/// be fractional.
		/// </summary>
		public int КолвоУпаковкиВторичное { get; set; }

		public decimal? SumaryPackagingQuantity { get; set; }

		public string ПолнаяФормаДозировки { get; set; }

		public string КомплектностьУпаковки { get; set; }

		public ЕдиницаИзмерения ЕдиницаИзмеренияДозировки { get; set; }

		public ЕдиницаИзмерения ПотребительскаяЕдиницаИзмерения { get; set; }

		public DateTime? ДатаОбновленияРегУдостоверения { get; set; }

		/// <summary>
		/// Filled by the ПричинаИзмененияCode setter, but it is also settable on its own.
		/// </summary>
		public ПричинаИзмененияЛП ПричинаИзменения { get; set; }

		public IList<string> ВзаимозаменяемыеЛекарстваСмннКоды { get; set; }

		public IList<string> ШтрихкодAggregated { get; set; }

		public IList<string> ВзаимозаменяемыеЛекарстваШтрихкоды { get; set; }


		public string ПричинаИзмененияCode
		{
			get => _причинаИзмененияCode;
			// The code is stored first, so the lookup below uses the new value.
			set
			{
				_причинаИзмененияCode = value;
				// Every set runs a lookup in the change-reason classifier.
				var постановление = КлассификаторStandard.ПричиныИзмененияЛП.GetЭлемент(_причинаИзмененияCode);
				// An empty element turns into null; any other element is cast, e.g. an unknown
				// code leaves ПричинаИзменения null while the code keeps its text.
				ПричинаИзменения = постановление.IsEmpty() ? null : (ПричинаИзмененияЛП)постановление;
			}
		}
	}
}
