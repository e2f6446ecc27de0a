/*
 * Drives the list of procurement plan-schedules: it loads the grid rows as DTOs from the
 * plan-schedule service, and it answers toolbar clicks by creating, downloading or copying plans.
 * Adding, downloading from EIS and editing plans are handed to callbacks and to the editor given
 * to the base class. Copying to the next year asks the converter service whether a plan for that
 * year exists, asks the user before overwriting it, opens the result in the editor and refreshes
 * the list.
 */
using System;
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain.ПГ20;
using Mirivex.Presentation.ListPresenters;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Закупки;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20.ПланГрафикЗакупокList
{
    /// <summary>
    /// Carries the plan DTO selected in the view. It is null when no row is selected.
    /// </summary>
    public class TenderPlanEventArgs : EventArgs
    {
        public TenderPlanDTO TenderPlanDTO { get; set; }
        public TenderPlanEventArgs(TenderPlanDTO TenderPlanDTO)
        {
            this.TenderPlanDTO = TenderPlanDTO;
        }
    }

    /// <summary>
    /// Представление для работы c ПланГрафик.
    /// </summary>
    internal class TenderPlan20DictionaryPresenter : DictionaryPresenter<ПланГрафикЗакупок>
    {
        private readonly ITenderPlan20DictionaryView tenderPlanDictionaryView;
        private readonly ITenderPlan20Service планГрафикService;
        private readonly IMessageView messageView;

        /// <summary>
        /// Takes the year of the new plan and a factory for the editor. The presenter passes its
        /// own GetEditor so that the new plan opens in the same editor as the list.
        /// </summary>
        private readonly Action<int, Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>>> createTenderPlanCallback;
        private readonly Action<Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>>> downloadTenderPlanCallback;
        private readonly IПланГрафикНаНовыйГодConverterRemoteService _планГрафикНаНовыйГодConverterRemoteService;


        public TenderPlan20DictionaryPresenter(PresenterId id, ITenderPlan20DictionaryView view, ClientApi.ServiceFactory serviceProvider, Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>> editorProvider,
            IMessageView messageView, Action<int, Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>>> createTenderPlanCallback, Action<Func<bool?, IAggregateRootEditor<ПланГрафикЗакупок>>> downloadTenderPlanCallback,
            IПланГрафикНаНовыйГодConverterRemoteService планГрафикНаНовыйГодConverterRemoteService)
            : base(id, view, serviceProvider.GetTenderPlan20Service(), editorProvider)
        {
            this.createTenderPlanCallback = createTenderPlanCallback;
            this.downloadTenderPlanCallback = downloadTenderPlanCallback;
            _планГрафикНаНовыйГодConverterRemoteService = планГрафикНаНовыйГодConverterRemoteService;
            // The view buttons are wired here, in the constructor. Each click runs for as long as
            // the view lives.
            view.ЗагрузитьИзЕисClicked += (s, e) => ЗагрузитьИзИес();
            view.КопироватьНаСледующийГодClicked += (s, e) => КопироватьНаСледующийГодClicked();
            планГрафикService = serviceProvider.GetTenderPlan20Service();
            serviceProvider.GetUtilityService();
            tenderPlanDictionaryView = view;
            this.messageView = messageView;
        }

        /// <summary>
        /// The base "add copy" button is routed to the next-year copy. A plain duplicate of the
        /// selected plan is never made.
        /// </summary>
        protected override void OnAddCopyClicked(object sender, EventArgs e)
        {
            КопироватьНаСледующийГодClicked();
        }

        private void ЗагрузитьИзИес()
        {
            downloadTenderPlanCallback(GetEditor);
        }

        private void КопироватьНаСледующийГодClicked()
        {
            // Only the first selected plan is used, even when several rows are selected.
            ПланГрафикЗакупок pg = GetSelectedEntities().FirstOrDefault();
            if (pg == null)
            {
                messageView.Warning("Выберите план-график на основе которого необходимо создать копию на следующий год");
                return;
            }
            // The overwrite question is only shown when the next year already exists. Answering no
            // returns before any conversion, so nothing is overwritten.
            if (_планГрафикНаНовыйГодConverterRemoteService.ExistsNextYear(pg))
            {
                if (!messageView.Question($"План-график на {pg.Год + 1} год уже существует и будет перезаписан. Хотите продолжить?", null, true))
                {
                    return;
                }
            }
            var next = _планГрафикНаНовыйГодConverterRemoteService.Convert(pg);
            // When the conversion returns no plan id, the editor is not opened. The list is still
            // refreshed.
            if (next.ПланГрафикId != null)
            {
                GetEditor().StartEdit(next.ПланГрафикId.Value);
            }
            RefreshList();
        }


        protected override void lookupView_НажатаКнопкаДобавить(object sender, EventArgs eventArgs)
        {
            // The year of a new plan is the year six months from now. In June of year Y this is
            // December, so year Y. From July of year Y it is January, so year Y+1.
            createTenderPlanCallback(DateTime.Now.AddMonths(6).Year, GetEditor);
        }

        protected override IEntity ToDto(ПланГрафикЗакупок entity)
        {
            return new TenderPlanDTO(entity);
        }

        protected override IList<IEntity> GetAllEntities()
        {
            // The list is filled from service DTOs, not from full entities.
            return планГрафикService.GetAllDTOs().Cast<IEntity>().ToList();
        }
    }
}
