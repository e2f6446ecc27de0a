/*
 * Sends a chosen contract execution record for a procurement to the EIS, and can also validate the
 * execution and its contract without sending. The send method runs its checks in this order: the
 * execution is not null, the demo license allows the execution export, the procurement method's
 * law is Закон.ФЗ_44, and the customer's EIS login settings pass. If any check fails, the method
 * returns false and the service is never called. A successful send opens the upload history
 * presenter and logs a statistics event. A failed send logs the service's LastErrors. Both public
 * methods wrap the procurement and execution in the same ОтправкаВЕисИсполненияParams.
 */
using System;
using Costs.Presentation.View;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.ИнтеграцияООС;
using Costs.Eis.FZ44.Export;
using Costs.Eis.FZ44.Export.Validators;
using Costs.Infrastructure.Настройки;
using Costs.Presentation;
using Costs.Presentation.Forms.Закупки.ОтправкаВЕис.Исполнение;
using Costs.Presentation.Licensing;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.ОтправкаНаООС;
using Costs.Statistic;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Presentation.Forms.Контракты
{
    public class ОтправкаИсполненияВЕисController : IОтправкаИсполненияВЕисController
    {
        /// <summary>
        /// Created in the constructor from the EIS settings and customer editor provider instead of
        /// being injected.
        /// </summary>
        private readonly EisAuthenticationParamsValidatorPresenter _eisAuthenticationParamsValidatorPresenter;
        private readonly IMessageView _messageView;
        private readonly Func<ТипЗагрузки, DemoLicenseManager> _demoLicenseManagerProvider;
        private readonly ОтправкаИсполненияВЕисService отправкаВЕисService;
        /// <summary>
        /// Called only after a successful send, so each successful send gets a new history
        /// presenter.
        /// </summary>
        private readonly Func<ИсторияВыгрузокВЕис.ИсторияВыгрузокPresenter> uploadInfoPresenterCreator;

        public ОтправкаИсполненияВЕисController(
            IНастройкиЕИС настройкиЕис, Func<IЗаказчикEditor> заказчикEditorProvider, IMessageView messageView,
            Func<ТипЗагрузки, DemoLicenseManager> demoLicenseManagerProvider, ОтправкаИсполненияВЕисService отправкаВЕисService,
            Func<ИсторияВыгрузокВЕис.ИсторияВыгрузокPresenter> uploadInfoPresenterCreator)
        {
            // Only this dependency is null-checked; the others are stored as given.
            if (uploadInfoPresenterCreator == null) throw new ArgumentNullException("uploadInfoPresenterCreator");

            this.uploadInfoPresenterCreator = uploadInfoPresenterCreator;

            _eisAuthenticationParamsValidatorPresenter =
                new EisAuthenticationParamsValidatorPresenter(настройкиЕис, заказчикEditorProvider);
            _messageView = messageView;
            _demoLicenseManagerProvider = demoLicenseManagerProvider;
            this.отправкаВЕисService = отправкаВЕисService;
        }

        public bool ОтправитьВыбранноеИсполнение(Закупка закупка, ИнформацияОбИсполнении исполнение)
        {
            if (исполнение == null)
            {
                return false;
            }

            var demoLicenseManager =
                _demoLicenseManagerProvider(ВыгрузитьВЕисActionExtension.ToТипЗагрузки(ВыгрузитьВЕисAction.Исполнение));
            // The action name formatted with "G" is passed as the scenario label; a false result
            // ends the export before any law or login check.
            if (!demoLicenseManager.HandleExportForbiddenScenario(ВыгрузитьВЕисAction.Исполнение.ToString("G")))
            {
                return false;
            }

            var закон = закупка.СпособЗакупки.Закон;

            // Procurements under any other law are rejected silently, with no message to the user.
            if (закон != Закон.ФЗ_44)
            {
                return false;
            }

            // On failure the user has already been warned inside CheckEisParams.
            if (!CheckEisParams(закупка.Заказчик, закон))
            {
                return false;
            }

            var отправкаВЕисПараметры = new ОтправкаВЕисИсполненияParams(закупка, исполнение);

            if (отправкаВЕисService.Send(отправкаВЕисПараметры))
            {
                uploadInfoPresenterCreator().Run();
                Statistics.Event("EIS", "Export contract procedure");
                return true;
            }

            // LastErrors is read after the failed Send, so it holds that attempt's errors, logged
            // together with the procurement Id.
            Statistics.Event("ExportToEISError", "Export contract procedure", new {Закупка = закупка.Id, Ошибки = отправкаВЕисService.LastErrors});
            
            return false;
        }

        /// <summary>
        /// Validates only; it skips the license, law and login checks that the send path performs.
        /// </summary>
        public ValidationFailsResult GetИсполнениеИКонтрактValidationResult(Закупка закупка, ИнформацияОбИсполнении исполнение)
        {
            var контрактНаОсновании = new ОтправкаВЕисИсполненияParams(закупка, исполнение);
            return отправкаВЕисService.GetИсполнениеИКонтрактValidationResult(контрактНаОсновании);
        }

        /// <summary>
        /// Warns the user whenever the settings check fails, so callers only need to return false.
        /// </summary>
        private bool CheckEisParams(Заказчик заказчик, Закон закон)
        {
            var result = _eisAuthenticationParamsValidatorPresenter.CheckEisParams(заказчик, закон);
            if ( !result )
            {
                _messageView.Warning(
                    "Логин или пароль в настройках не указаны. Отправка невозможна",
                    "Отправка в ЕИС");
            }
            return result;
        }
    }
}
