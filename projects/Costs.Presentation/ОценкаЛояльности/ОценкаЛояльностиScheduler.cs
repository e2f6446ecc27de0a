/*
 * Decides whether the loyalty form should be shown now, and keeps the planned show date in the
 * settings object. НужноПоказыватьФорму rejects non-paid licenses, licenses whose update period
 * has ended, and cases where the version that counts working places is unset or was first run less
 * than a month ago. It then plans a date lazily and shows the form once that date has come, unless
 * a refusal was recorded within the last two days. Each positive answer immediately plans the next
 * date, N quarters ahead. N grows with the working-place count. Both today and the random source
 * are fixed at construction.
 */
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Licensing;
using Mirivex.Clr;
using Mirivex.Domain.Standard.Периоды;
using System;
using System.Data.SqlTypes;

namespace Costs.Presentation.ОценкаЛояльности
{
	public class ОценкаЛояльностиScheduler
	{
		/// <summary>
		/// Share of working places used to spread the showings across quarters.
		/// ВычислитьНужнуюЧастотуПоказаФормыВКварталах turns it into a gap in quarters.
		/// </summary>
		readonly double доляРМдляПоказаВКвартал = 0.25;
		readonly int днейМеждуЗапросамиПриОтмене = 2;

		readonly IRandom random;
		readonly DateTime today;

		readonly License лицензия;
		readonly IWorkingPlaceRemoteService workingPlaceService;
		private НастройкиОценкиЛояльности настройки;

		public ОценкаЛояльностиScheduler ( string инн, НастройкиОценкиЛояльности настройки, License лицензия, IWorkingPlaceRemoteService workingPlaceService )
			: this (
				лицензия,
				настройки,
				DateTime.Now,
				new CommonRandom ((инн ?? "").GetHashCode ()),
				workingPlaceService)
		{
		}

		public ОценкаЛояльностиScheduler ( License лицензия, 
				                            НастройкиОценкиЛояльности настройки, 
				                            DateTime today, 
										 IRandom random, IWorkingPlaceRemoteService workingPlaceService )
		{
			this.лицензия = лицензия;
			this.random = random;
			this.настройки = настройки;
			this.today = today;
			this.workingPlaceService = workingPlaceService;
		}

		public bool НужноПоказыватьФорму ( )
		{
			if ( !платнаяЛицензия )
				return false;
			if ( сопровождениеЗакончилось )
				return false;
			if ( настройки.ДатаПервогоЗапускаВерсииСПодсчетомРМ == DateTime.MinValue || 
				 today < настройки.ДатаПервогоЗапускаВерсииСПодсчетомРМ.AddMonths(1))
				 return false;
			// This call may write a first planned date into настройки even when the method returns
			// false afterwards.
			DateTime плановаяДата = EnsureЗапланированнаяДатаПоказаФормы ();
			var result = наступилаПлановаяДата (плановаяДата) && неБылоНедавнихОтказов;
			if (result)
				ЗапланироватьНовуюДату ();
			return result;
		}

		bool платнаяЛицензия
		{
			get { return лицензия.DemoLicenseType == DemoLicenseType.Paid; }
		}

		bool сопровождениеЗакончилось
		{
			get { return today > лицензия.UpdateExpirationDate; }
		}

		/// <summary>
		/// With w working places, the gap is ceil(w / ceil(w*0.25)) quarters. For w=10:
		/// ceil(2.5)=3, and ceil(10/3.33…)=4 quarters. For w from 1 to 4 the gap equals w.
		/// </summary>
		int ВычислитьНужнуюЧастотуПоказаФормыВКварталах ( )
		{
			int workingPlaces = ВычислитьКоличествоРабочихМест ();

			double requiredShowProbability = Math.Ceiling(workingPlaces*доляРМдляПоказаВКвартал);

			return (int)Math.Ceiling(workingPlaces/requiredShowProbability);
		}

		int ВычислитьКоличествоРабочихМест ( )
		{
			try
			{
				// Counts the working places from one month back, taking the date from DateTime.Now
				// rather than the injected today. A count of zero or less, or any exception, falls
				// back to the license's MaxWorkPlaces, or to 1 when that is empty.
				int countWorkingPlaces = workingPlaceService.GetWorkingPlacesCount(DateTime.Now.Date.AddMonths(-1));
				if (countWorkingPlaces > 0)
					return countWorkingPlaces;
				else
					return лицензия.MaxWorkPlaces.HasValue ? лицензия.MaxWorkPlaces.Value : 1;
			}
			catch 
			{
				return лицензия.MaxWorkPlaces.HasValue ? лицензия.MaxWorkPlaces.Value : 1;
			}
		}

		bool неБылоНедавнихОтказов
		{
			get
			{
				// Without refusals the form is allowed. Otherwise the day of the last refusal must
				// fall before today minus two days, including the time of day. For example, at
				// noon on day 10 a refusal on day 8 (midnight) passes, and one on day 9 does not.
				return настройки.ОтказовОтЗаполненияОценкиЛояльности == 0
					       ? true
					       : настройки.ДатаПоследнегоОтказаОтЗаполненияОценкиЛояльности.Date <
					         today.AddDays (-днейМеждуЗапросамиПриОтмене);
			}
		}

		bool наступилаПлановаяДата ( DateTime плановаяДата )
		{
			return today >= плановаяДата;
		}

		DateTime EnsureЗапланированнаяДатаПоказаФормы ( )
		{
			if ( настройки.ЗапланированнаяДатаПоказаФормы == DateTime.MinValue )
			{
				// Попадание в квартал, в котором будет показ. Если сегодня формы в этом квартал не будет, то он назначается в следующем квартале.
				int частотаВКварталах = ВычислитьНужнуюЧастотуПоказаФормыВКварталах();

				// Не показываем формы в первый месяц!
				DateTime первыйЗапуск1Месяц = настройки.ДатаПервогоЗапуска.AddMonths(1);
				// The window starts at the later of today and one month after the first launch.
				DateTime начало = первыйЗапуск1Месяц > today ? первыйЗапуск1Месяц : today;

				// The window runs from that start to the end of the quarter N ahead. Its length in
				// days is the bound passed to random.Next.
				int рамкаДнейДругойДатыПоказаПослеУмноженияНачала = (ВзятьNыйКварталОтДаты(today, частотаВКварталах).КонецКвартала - начало).Days;

				настройки.ЗапланированнаяДатаПоказаФормы = начало.AddDays(random.Next(рамкаДнейДругойДатыПоказаПослеУмноженияНачала));
			}
			return настройки.ЗапланированнаяДатаПоказаФормы;
		}


		/// <summary>
		/// Moves N quarters from the date's quarter. If the end of that quarter falls on the same
		/// day as the start date, the quarter after it is taken.
		/// </summary>
		private Квартал ВзятьNыйКварталОтДаты ( DateTime начальнаяДата, int частотаВКварталах )
		{
			Квартал квартал = new Квартал (начальнаяДата).ЧерезNКварталов (частотаВКварталах);
			if (квартал.КонецКвартала.Date == начальнаяДата.Date)
				квартал = квартал.СледующийКвартал ();
			return квартал;
		}

		DateTime ЗапланироватьНовуюДату ( )
		{
			int частотаВКварталах = ВычислитьНужнуюЧастотуПоказаФормыВКварталах();

			Квартал квартал = ВзятьNыйКварталОтДаты(today, частотаВКварталах);

			// The next date falls inside the chosen quarter, offset from its start by random.Next
			// of the quarter's length in days.
			настройки.ЗапланированнаяДатаПоказаФормы = квартал.НачалоКвартала.AddDays(random.Next(квартал.ДнейВКвартале()));

			return настройки.ЗапланированнаяДатаПоказаФормы;
		}
	}
}
