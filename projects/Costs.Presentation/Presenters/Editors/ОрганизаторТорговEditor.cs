/*
 * Edits trading organisers (ОрганизаторТоргов) through the base persisting editor, using the
 * organiser service from the ServiceFactory, and adds a "load from ЕИС by ИНН" action that fills
 * the form. Unlike the customer editor, it always asks for confirmation, does not trim ИНН/КПП,
 * and keeps only results under the ЭП law. It resolves several matches with ВыборЗаказчикаHelper,
 * which can be cancelled, and loads no СГОЗ volumes. The search runs on the progress form, and its
 * validation, network and not-found failures are shown as dialogs owned by the edit view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Controls;
using Costs.Domain;
using Costs.Infrastructure;
using Costs.Presentation.Presenters.Dialogs;
using Costs.Tools;
using Mirivex.Controls;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.Presentation.View.Editors;

namespace Costs.Presentation.Presenters.Editors
{
    public class ОрганизаторТорговEditor : ModalPersistingEntityEditor<ОрганизаторТоргов>
    {
        private readonly IUIMapper _uiMapper;
        private readonly ServiceFactory _serviceFactory;
        private readonly IMessageView _messageView;
        private readonly ОрганизаторТорговEditView? организаторТорговEditView;
        /// <summary>
        /// Factory for the customer lookup that ВыборЗаказчикаHelper uses when several
        /// organisations match.
        /// </summary>
        private readonly Func<ЗаказчикRemoteService, bool, IDictionaryPresenter<Заказчик>> _customerLookup;

        public ОрганизаторТорговEditor(ОрганизаторТорговEditView view, IUIMapper uiMapper, ServiceFactory serviceFactory, Func<ЗаказчикRemoteService, bool, IDictionaryPresenter<Заказчик>> customerLookup, IMessageView messageView)
            : base(view, uiMapper, serviceFactory.GetОрганизаторТорговService())
        {
            _uiMapper = uiMapper;
            _serviceFactory = serviceFactory;
            _customerLookup = customerLookup;
            _messageView = messageView;
            организаторТорговEditView = view;
            организаторТорговEditView.SearchClick += ЗаказчикMappingViewOnSearchClick;
        }

        private void ЗаказчикMappingViewOnSearchClick(object? sender, EventArgs eventArgs)
        {
            // Unlike the customer editor, this asks for confirmation even when the form is empty.
            if (_messageView.Question("Загрузка данных по заказчику из ЕИС заменит текущую информацию по нему. Продолжить?", "Загрузка данных о заказчике с ЕИС по ИНН"))
            {
                var inn = организаторТорговEditView?.ИНН.Value;
                var kpp = организаторТорговEditView?.КПП.Value;
                ProgressForm.Wait(() => SearchCustomer(inn, kpp));
            }
        }

        private void SearchCustomer(string? inn, string? kpp)
        {
            try
            {
                
                if (string.IsNullOrEmpty(inn))
                    throw new Exception("Заполните поле ИНН");
                
                ИННHelper.ПроверитьИНН(inn, throwOnError: true);
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowWarning("Поиск организации по ИНН", ex.Message, owner: организаторТорговEditView);
                return;
            }
            IЗагрузкаЗаказчикаService service = _serviceFactory.GetЗагрузкаЗаказчикаService();
            IList<ЗаказчикInfo> list;
            try
            {
                // Keeps only ЭП-law entries before the КПП narrowing, so every later count refers
                // to ЭП results. The call blocks on the search task.
                list = service.Search(inn).Result.Where(x => x.Закон == Закон.ЭП).ToList();
            }
            catch (Exception ex)
            {
                ExceptionDialog.ShowException(new ExceptionDialogException("Поиск организации по ИНН", "Ошибка при поиске заказчика на официальном сайте. Проверьте подключение к интернету и настройки прокси-сервера.", ex) { Owner = организаторТорговEditView });
                return;
            }
            // Narrowing by КПП happens only when more than one ЭП result remains. If the КПП
            // matches none, the not-found warning is shown.
            if (list.Count > 1 && !string.IsNullOrEmpty(kpp))
            {
                list = list.Where(z => z.Заказчик.КПП == kpp).ToList();
            }

            if (list.Count == 0)
            {
                var text = "Организация с ИНН " + inn;
                if (!string.IsNullOrEmpty(kpp))
                {
                    text = text + " и КПП " + kpp;
                }
                text += " не найдена на сайте ГосЗакупок.";
                ExceptionDialog.ShowWarning("Поиск организации по ИНН", text, owner: организаторТорговEditView);
                return;
            }

            var entity = list[0].Заказчик;
            if (list.Count > 1)
            {
                // If the user cancels the choice, the form is left untouched. A null choice that
                // is not a cancel also changes nothing, because of the null check below.
                entity = new ВыборЗаказчикаHelper(_customerLookup).Выбрать(list, out var selectWasCanceled);
                if (selectWasCanceled)
                    return;
            }

            if (entity != null)
            {
                // Builds a customer from the current form values through the editor's own UI
                // mapper, overlays the found organisation, and writes the result back to the form.
                var viewModel = new Заказчик("");
                _uiMapper.FillObject(viewModel);
                viewModel.FillFrom(entity);
                _uiMapper.FillDataSource(viewModel);
            }
        }
    }
}
