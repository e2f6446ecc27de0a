/*
 * Drives a modal dialog where the user enters ИНН and КПП and searches for a customer. A search
 * click queries the external registry service and narrows the results to one registry customer,
 * asking the user when several remain after aggregation. It then merges that customer into a
 * matching saved one or builds a new one with a unique name. The result is checked against the
 * license, added or updated through the customer service and re-read by id; only then is it stored
 * in Заказчик and the view closed. Each step shows its own failure in a dialog and returns null,
 * which stops the search.
 */
using Costs.ClientApi.Interfaces;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Licensing;
using Costs.Presentation.Presenters.Editors;
using Costs.Tools;
using Mirivex.Controls;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;

namespace Costs.Presentation.Presenters.Dialogs
{
    public class ПоискЗаказчикаPresenter
    {
        readonly IВводИННКППView _view;
        readonly Func<IЗагрузкаЗаказчикаService> getЗагрузкаЗаказчикаService;
        readonly Func<IЗаказчикService> getЗаказчикService;
        readonly Func<IЗаказчикService, bool, IDictionaryPresenter<Заказчик>> _selectCustomerDialog;
        private Func<IUtilityService> getUtilityService;
        private Заказчик _выбранныйЗаказчик;

        public ПоискЗаказчикаPresenter(
            object id,
            IВводИННКППView view,
            Func<IЗагрузкаЗаказчикаService> getЗагрузкаЗаказчикаService,
            Func<IЗаказчикService> getЗаказчикService,
            Func<IUtilityService> getUtilityService,
            Func<IЗаказчикService, bool, IDictionaryPresenter<Заказчик>> selectCustomerDialog
        )
        {
            _view = view;
            this.getЗагрузкаЗаказчикаService = getЗагрузкаЗаказчикаService;
            this.getЗаказчикService = getЗаказчикService;
            this.getUtilityService = getUtilityService;
            _selectCustomerDialog = selectCustomerDialog;
            _view.SearchClicked += ViewOnSearchClicked;
        }

        public Заказчик Заказчик => _выбранныйЗаказчик;

        /// <summary>
        /// Показать форму.
        /// </summary>
        public void Show()
        {
            _view.ShowModal();
        }

        /// <summary>
        /// Получить информацию по заказчику по ИНН и КПП.
        /// </summary>
        /// <param name="inn">ИНН</param>
        /// <param name="kpp">КПП</param>
        /// <returns>ЗакаччикInfo</returns>
        private IList<ЗаказчикInfo> ПолучитьИнфуОЗаказчикахИзВнешнегоСервиса(string inn, string kpp)
        {
            try
            {
                var service = getЗагрузкаЗаказчикаService();
                // The service searches by ИНН only, and the task is awaited synchronously inside
                // ProgressForm.Wait. КПП filtering happens below, on the client.
                var res = ProgressForm.Wait<List<ЗаказчикInfo>>(() => service.Search(inn).Result.ToList(), null);
                if (!string.IsNullOrEmpty(kpp))
                {
                    // An empty КПП keeps every result for the ИНН.
                    res = res.Where(z => z.Заказчик.КПП == kpp).ToList();
                }

                // Null is returned rather than an empty list so the caller stops; the warning has
                // already been shown.
                if (res.Count == 0)
                {
                    ShowWarningЗаказчикНеНайденВРеестре(inn, kpp);
                    return null;
                }

                return res;
            }
            catch (Exception e)
            {
                ExceptionDialog.ShowException(new ExceptionDialogException("Поиск заказчика", "Ошибка при поиске заказчика на официальном сайте. Проверьте подлкючение к интернету и настройки прокси-сервера.", e)
                { Owner = _view }, null);
                return null;
            }
        }

        /// <summary>
        /// Получить заказчика из списка заказчиков с учетом того, что в одном договоре Дочерние заказчики могут иметь разных головных заказчиков.
        /// </summary>
        /// <param name="заказчики"></param>
        /// <returns>Заказчик</returns>
        private Заказчик ВыбратьОдногоЗаказчика(IList<ЗаказчикInfo> заказчики)
        {
            // A single record needs no aggregation and no user choice.
            if (заказчики.Count == 1)
            {
                return заказчики[0].Заказчик;
            }

            var aggregatedЗаказчики = ЗаказчикиАгрегаторЗаконов.AggregateЗаказчики(заказчики);
            // Several groups after aggregation mean the user must choose. The helper is given the
            // original records, not the aggregated ones.
            if(aggregatedЗаказчики.Count > 1)
            {
                ExceptionDialog.ShowInformation("Поиск заказчика", "По данному ИНН в реестре ЕИС нашлось несколько заказчиков. Пожалуйста, выберите заказчика.", null);
                ВыборЗаказчикаHelper выборЗаказчикаHelper = new ВыборЗаказчикаHelper(_selectCustomerDialog);
                var результат = выборЗаказчикаHelper.Выбрать(заказчики, out var пользовательотменилвыбор);

                if (!пользовательотменилвыбор)
                    return результат;
            }
            else
            {
                return aggregatedЗаказчики.First().Заказчик;
            }

            // Reached only when the user cancelled the choice.
            return null;
        }

        /// <summary>
        /// Получение сохраненных заказчиков
        /// </summary>
        /// <returns></returns>
        private IList<Заказчик> ПолучитьСохраненныхЗаказчиков()
        {
            try
            {
                IЗаказчикService service = getЗаказчикService();
                // A database read error is shown and turned into null, which aborts the search.
                return ProgressForm.Wait(
                    () => service.GetAll(),
                    null);
            }
            catch (Exception e)
            {
                ExceptionDialog.ShowException(new ExceptionDialogException("Поиск заказчика", "Ошибка при чтении заказчиков из базы данных.", e)
                { Owner = _view }, null);
                return null;
            }
        }

        private Заказчик НайтиЗаказчикаПоИннИКпп(string inn, string kpp)
        {
            var заказчикиОос = ПолучитьИнфуОЗаказчикахИзВнешнегоСервиса(inn, kpp);
            if (заказчикиОос == null)
            {
                return null;
            }

            Заказчик заказчикОос = ВыбратьОдногоЗаказчика(заказчикиОос);

            if (заказчикОос == null)
            {
                return null;
            }

            var заказчики = ПолучитьСохраненныхЗаказчиков();
            if (заказчики == null)
            {
                return null;
            }
            // The first match is a saved customer with the registry record's ИНН and either no
            // saved КПП or the same КПП. Such a customer is refreshed from the registry data and
            // reused.
            var заказчик = заказчики.FirstOrDefault(z => z.ИНН == заказчикОос?.ИНН
                && (string.IsNullOrEmpty(z.КПП) || z.КПП == заказчикОос?.КПП));
            if (заказчик != null)
            {
                заказчик.FillFrom(заказчикОос);
                return заказчик;
            }

            // The second match uses what the user typed. It is reused only if it has no registry
            // number yet or the same number as the registry record; otherwise a new customer is
            // created below.
            заказчик = заказчики.FirstOrDefault(z => (z.ИНН == inn)
                && (string.IsNullOrEmpty(kpp) || z.КПП == kpp));
            if (заказчик != null)
            {
                if (string.IsNullOrEmpty(заказчик.РеестровыйНомерВСПЗ) || заказчик.РеестровыйНомерВСПЗ == заказчикОос.РеестровыйНомерВСПЗ)
                {
                    заказчик.FillFrom(заказчикОос);
                    return заказчик;
                }
            }
                // The new customer's name is made unique, ignoring case, by appending a counter
                // that starts at 2. For example, with saved names А and А (2), the loop tries А
                // (2), finds it taken, and settles on А (3). The registry record's own name is
                // changed in the process.
                string tempTestName = заказчикОос?.Наименование;
                int tempid = 2;
                while (заказчики.Any(z => string.Equals(z.Наименование, заказчикОос?.Наименование, StringComparison.CurrentCultureIgnoreCase)))
                {
                    заказчикОос.Наименование = tempTestName + " (" + tempid + ")";
                    tempid++;
                }
                var result = new Заказчик(заказчикОос.Наименование);
                result.FillFrom(заказчикОос);
                return result;
        }

        private void ShowWarningЗаказчикНеНайденВРеестре(string inn, string kpp)
        {
            var message = "Заказчик с ИНН " + inn;
            if (!string.IsNullOrEmpty(kpp))
            {
                message += " и КПП " + kpp;
            }

            message += " не найден в реестре заказчиков ЕИС";

            ExceptionDialog.ShowWarning("Поиск заказчика", message, null, _view);
        }

        private void ViewOnSearchClicked(object sender, EventArgs eventArgs)
        {
            // Cleared first so that Заказчик stays null if this search fails or is cancelled.
            _выбранныйЗаказчик = null;
            var заказчик = НайтиЗаказчикаПоИннИКпп(_view.ИНН, _view.КПП);
            if (заказчик == null)
            {
                return;
            }

            // The license may be missing. The helper decides whether this customer is allowed, and
            // a refusal stops the save.
            var license = getUtilityService.Invoke().GetLicenseInfo()?.License;
            if (!LicenseCustomerLimitsClientSideHelper.IsЗаказчикРазрешенный(заказчик, license))
            {
                ExceptionDialog.ShowWarning("Ошибка добавления", "Добавление заказчика невозможно. Указанные ИНН/КПП отсутствуют в списке разрешенных лицензией", null, _view);
                return;
            }

            try
            {
                var service = getЗаказчикService.Invoke();
                // An Id of 0 marks a customer not yet in the database; customers reused from the
                // saved list are updated instead.
                EntityActionResult result = заказчик.Id == 0
                        ? service.Add(заказчик)
                        : service.Update(заказчик);

                // Validation errors go to their own catch branch so the warning lists them. Any
                // other failed result becomes a generic exception.
                if (result.GetValidationResult() != null && result.GetValidationResult().HasErrors())
                    throw new ValidationErrorException(result.GetValidationResult());

                if (result.IsFail)
                    throw new Exception();

                // Re-reading by the returned id gives the customer as it was stored.
                заказчик = service.Get(result.Id.Value);
            }
            catch (ValidationErrorException exception)
            {
                ExceptionDialog.ShowWarning(
                    "Загрузка план-графика",
                    $"Не удалось сохранить заказчика. {exception.ValidationResult}",
                    null, _view);
                return;
            }
            catch (Exception exception)
            {
                ExceptionDialog.ShowWarning(
                    "Загрузка план-графика",
                    $"Не удалось сохранить заказчика. {exception.Message}",
                    exception.ToString(), _view);
                return;
            }

            // Reached only after a successful save, so the dialog closes with the saved customer
            // returned.
            _выбранныйЗаказчик = заказчик;

            _view.Close();
        }
    }
}
