/*
 * Runs the list of 223-FZ purchase plans on top of DictionaryPresenter, which handles the list and
 * the editor provider. Adding a plan and downloading one from ЕИС are handed to injected
 * callbacks, which receive GetEditor so they can open the resulting plan. The view's
 * SelectedChanged keeps the last selected DTO, and the print command uses it to load the full plan
 * and build an Excel report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.ПЗ223;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.ПланЗакупок223List
{
    /// <summary>
    /// Список планов закупок ФЗ-223: добавление на год, загрузка из ЕИС и печатная форма выбранного плана.
    /// </summary>
    internal class PurchasePlan223DictionaryPresenter : DictionaryPresenter<ПланЗакупок223>
    {
        private readonly IPurchasePlan223Service _purchasePlan223Service;
        private readonly IMessageView _messageView;
        private readonly Action<int, Func<bool?, IAggregateRootEditor<ПланЗакупок223>>> _createPurchasePlan223Callback;
        private readonly Action<Func<bool?, IAggregateRootEditor<ПланЗакупок223>>> _downloadPurchasePlan223Callback;
        private readonly IОтчетыNpoiService _отчетыNpoiService;
        /// <summary>
        /// Set from the view's SelectedChanged; it is null when nothing is selected, and the print
        /// action then shows a warning instead.
        /// </summary>
        private PurchasePlan223DTO _selected;

        public PurchasePlan223DictionaryPresenter(PresenterId id, IPurchasePlan223DictionaryView view, ClientApi.ServiceFactory serviceProvider,
            Func<bool?, IAggregateRootEditor<ПланЗакупок223>> editorProvider, IMessageView messageView,
            Action<int, Func<bool?, IAggregateRootEditor<ПланЗакупок223>>> createPurchasePlan223Callback,
            Action<Func<bool?, IAggregateRootEditor<ПланЗакупок223>>> downloadPurchasePlan223Callback,
            IОтчетыNpoiService отчетыNpoiService)
            : base(id, view, serviceProvider.GetPurchasePlan223Service(), editorProvider)
        {
            // A second call to the factory, separate from the one passed to the base constructor;
            // this presenter uses it for single-plan loads and for the DTO list.
            _purchasePlan223Service = serviceProvider.GetPurchasePlan223Service();
            _messageView = messageView;
            _createPurchasePlan223Callback = createPurchasePlan223Callback;
            _downloadPurchasePlan223Callback = downloadPurchasePlan223Callback;
            _отчетыNpoiService = отчетыNpoiService;
            view.ЗагрузитьИзЕисClicked += (s, e) => _downloadPurchasePlan223Callback(GetEditor);
            view.SelectedChanged += (s, e) => _selected = e.PurchasePlan223DTO;
            view.ПечатнаяФормаClicked += (s, e) => ПечатнаяФорма();
        }

        private void ПечатнаяФорма()
        {
            if (_selected == null)
            {
                _messageView.Warning("Выберите план закупок для формирования печатной формы");
                return;
            }
            // The DTO provides only the Id; the full plan is fetched from the service before the
            // report is generated.
            PurchasePlan223ExcelHelper.GenerateExcelReport(_purchasePlan223Service.Get(_selected.Id), _отчетыNpoiService);
        }

        protected override void lookupView_НажатаКнопкаДобавить(object sender, EventArgs eventArgs)
        {
            // A new plan defaults to the year six months from now, so from July onward it falls on
            // the next calendar year.
            _createPurchasePlan223Callback(DateTime.Now.AddMonths(6).Year, GetEditor);
        }

        protected override IEntity ToDto(ПланЗакупок223 entity)
        {
            return new PurchasePlan223DTO(entity);
        }

        protected override IList<IEntity> GetAllEntities()
        {
            // The list is filled with lightweight DTOs rather than full plans, cast to IEntity to
            // match the base list type.
            return _purchasePlan223Service.GetAllDTOs().Cast<IEntity>().ToList();
        }
    }
}
