/*
 * Fills a payments view with one row per payment document of the filtered purchases, and counts
 * the recent payments against two working-day windows. The constructor builds a WorkingPeriod
 * reaching back max(7, 5) = 7 working days from today. It gives the view both that period and the
 * predicate that excludes purchases. FillView pairs the purchases with the current Windows user's
 * recent upload tasks and adds every resulting row to the view. It then counts the rows that are
 * not excluded and whose payment date falls within the 7-day and 5-day windows, and sends both
 * counts to the view.
 */
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Presentation.Filters;
using Costs.Statistic;
using JetBrains.Annotations;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.UICommon;
using System.Security.Principal;
using Mirivex.Clr.Standard;
using Costs.Domain.ИнтеграцияООС;

namespace Costs.Presentation.Presenters.Аналитика
{
    public class ВсеОплатыPresenter : АналитикаWithEditorPresenterBase
    {
        private readonly IUploadTaskService _uploadTaskService;
        private readonly IEntityFilter<Закупка> _закупкаFilter;
        private readonly IВсеОплатыView _view;
        /// <summary>
        /// The period is built once, so all working-day counts are taken relative to the date on
        /// which the presenter was constructed.
        /// </summary>
        private readonly WorkingPeriod _period;

        public ВсеОплатыPresenter(PresenterId id, IВсеОплатыView view, Action<int, bool> editor, IEntityFilter<Закупка> закупкаFilter, IUploadTaskService uploadTaskService) :
            base(id, view, editor)
        {
            _uploadTaskService = uploadTaskService;
            _view = view;
            _закупкаFilter = закупкаFilter;
            // This is the same predicate FillView uses to leave purchases out of the counts.
            _view.НеПодсвечивать = НеПодсвечивать;
            // The capacity is the larger window, 7, so one table serves the lookups for both
            // thresholds.
            _period = new WorkingPeriod(Math.Max(ОплатыWorkingDaysConstants.Постановление1093WorkingDays, ОплатыWorkingDaysConstants.Постановление1084WorkingDays));
            _view.SetWorkingPeriod(_period);
        }

        /// <summary>
        /// A purchase is excluded when it is not under 44-ФЗ, or when its basis is set and the
        /// helper reports that its contract is not uploaded to ООС.
        /// </summary>
        private bool НеПодсвечивать(Закупка закупка)
        {
            if (НеПопадаетПод44ФЗ(закупка))
            {
                return true;
            }
            return НеПодсвечиватьПоОснованиюЗаключения(закупка.ОснованиеЗаключенияКонтрактаЕП);
        }

        private bool НеПодсвечиватьПоОснованиюЗаключения(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            // A basis of НеУказано never causes exclusion.
            return основаниеЗаключенияКонтрактаЕП != ОснованиеЗаключенияКонтрактаЕП.НеУказано
                   && ПопадаетПодИсключенияПостановлений1093и1084(основаниеЗаключенияКонтрактаЕП);
        }

        protected override void FillView()
        {
            var постановление1093count = 0;
            var постановление1084count = 0;

            var закупки = _закупкаFilter.GetFiltered();
            var историяВыгрузок = GetИсторияВыгрузок();
            var расчетыДнейОплат = ФактОплатыDTOExtractor.Extract(закупки, историяВыгрузок);

            foreach (var расчетДнейОплат in расчетыДнейОплат)
            {
                // Every payment row is added to the view, including excluded ones; exclusion only
                // affects the counts.
                _view.AddОплатаDTO(расчетДнейОплат);

                if (НеПодсвечивать(расчетДнейОплат.Закупка))
                {
                    continue;
                }

                // The lookup returns null for a payment dated in the future or older than the
                // table covers, and such a payment is not counted.
                if (_period.GetЧислоРабочихДнейДоСегодняшнегоДня(расчетДнейОплат.Оплата.Дата) is { } результатРасчетаДней)
                {
                    // The windows are nested: a result of 4 counts toward both, 6 counts only
                    // toward 1093, and 8 counts toward neither.
                    if (результатРасчетаДней <= ОплатыWorkingDaysConstants.Постановление1093WorkingDays)
                    {
                        постановление1093count++;
                    }
                    if (результатРасчетаДней <= ОплатыWorkingDaysConstants.Постановление1084WorkingDays)
                    {
                        постановление1084count++;
                    }
                }
            }

            _view.SetStatistics(постановление1093count, постановление1084count);

            Statistics.Event("Analytics", "Po datam fakt oplati");
        }

        /// <summary>
        /// Any exception from the service yields an empty history, so the rows get no last upload
        /// and the fill still completes.
        /// </summary>
        private IEnumerable<UploadTask> GetИсторияВыгрузок()
        {
            try
            {
                return _uploadTaskService.GetRecent(WindowsIdentity.GetCurrent().Name);
            }
            catch (Exception)
            {
                return Enumerable.Empty<UploadTask>();
            }
        }

        private bool ПопадаетПодИсключенияПостановлений1093и1084(ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП)
        {
            return !ЕдинственныйПоставщикHelper.КонтрактВыгружаетсяНаООС(основаниеЗаключенияКонтрактаЕП);
        }

        private bool НеПопадаетПод44ФЗ([NotNull]Закупка закупка)
        {
            // A purchase with no СпособЗакупки is treated as outside 44-ФЗ.
            if(закупка.СпособЗакупки is not { Закон: var закон })
                return true;
            return закон != Закон.ФЗ_44;
        }
    }
    
    /// <summary>
    /// Maps a number of calendar days back from today to the number of working days in that span,
    /// according to the calendar's IsРабочийДень.
    /// </summary>
    public class WorkingPeriod
    {
        [UsedImplicitly]
        public int Capacity { get; private set; }
        private DateTime _now;
        private readonly Dictionary<int, int> _dictionary = new Dictionary<int, int>();

        public WorkingPeriod(int capacity)
        {
            Capacity = capacity;
            var rcalendar = new РабочийCalendarInstance();
            _now = DateTime.Now.Date;

            var day = _now;
            var key = 0;                           
            var workingDayNumber = 0;                

            _dictionary.Add(key, workingDayNumber);

            // Entry k holds the working days among today and the k-1 days before it. For example,
            // if today is a Monday and the weekend is non-working, keys 1 to 3 (Monday, Sunday,
            // Saturday) map to 1 and key 4 (Friday) maps to 2. The loop stops once the count
            // exceeds Capacity, so the last entry holds Capacity+1.
            while (workingDayNumber <= Capacity)
            {
                if (rcalendar.IsРабочийДень(day))
                {
                    workingDayNumber++;
                }

                day = day.AddDays(-1);
                _dictionary.Add(++key, workingDayNumber);
            }
        }
        
        public int? GetЧислоРабочихДнейДоСегодняшнегоДня(DateTime date)
        {
            var now = (int)_now.ToOADate();

            var asciiDate = (int)date.Date.ToOADate();
            // Subtracts the whole-day parts of the OLE Automation dates. For a payment made on
            // Friday and checked on Monday, the difference is 3, which maps to 1: the payment day
            // itself is not counted, but today is.
            var count = now - asciiDate;
            if (!_dictionary.TryGetValue(count, out var workingDays)) return null;

            return workingDays;
        }
    }
}
