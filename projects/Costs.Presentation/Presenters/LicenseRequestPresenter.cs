/*
 * Drives the license dialog. On construction it fetches the current license through
 * IUtilityService and renders it as text in the view. When the user applies a key, it strips the
 * key of whitespace, asks the service to set it, and reports success or an error. ShowDialog only
 * shows the view, which already holds the license text by then.
 */
using System;
using System.Linq;
using System.Text;
using Costs.Controls;
using Costs.Presentation.Rebranding.View;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Licensing;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Presenters
{
    public class LicenseRequestPresenter
    {
        private readonly ILicenseRequestView view;
        private readonly IUtilityService  utilityService;
        private readonly IMessageView messageView;

        /// <summary>
        /// The view must be ready to receive text here, since RefreshCurrentLicenseInfo runs before
        /// ShowDialog.
        /// </summary>
        public LicenseRequestPresenter(object id, ILicenseRequestView view,IUtilityService utilityService,IMessageView messageView)
        {
            this.view = view;
            this.utilityService = utilityService;
            this.messageView = messageView;
            view.ApplykeyClicked += ApplyKeyClicked;
            RefreshCurrentLicenseInfo();
           
        }

        private void ApplyKeyClicked(object sender,EventArgs e)
        {
            // Removes every line break, tab and space, not just those at the ends, so a key pasted
            // across lines is joined: "AB CD\r\nEF" becomes "ABCDEF".
            var key = view.LicenseKey.Value.Trim();
            key = key.Replace("\n", "");
            key = key.Replace("\r", "");
            key = key.Replace("\t", "");
            key = key.Replace(" ", "");

            // The service both checks and applies the key, and AllowedRun decides which result the
            // view shows.
            var licInfo = utilityService.SetLicenseIfAllowedRun(key);
            if (licInfo.AllowedRun)
                view.KeyValid(true);
            else
            {
                // One error type gets a fixed message, and any other failure shows the Error text
                // from the service. In both cases the view is told the key is invalid.
                if (licInfo.ErrorType == LicenseErrorType.ЗаказчикиНеПредусмотренныеЛицензией)
                    messageView.Error(
                        "Применить ключ невозможно. Информация о заказчиках в базе не соответствует лицензии.\r\nДля решения проблемы обратитесь в службу технической поддержки:  8 (800) 000 00 00",
                        "Запрос лицензии");
                else
                    messageView.Error(licInfo.Error, "Запрос лицензии");
                view.KeyValid(false);
            }
            
        }

        private void RefreshCurrentLicenseInfo()
        {
            LicenseInfo licInfo;
            // Any exception from this call is swallowed and treated like a missing result, so the
            // dialog still opens and shows the failure line.
            try
            {
                licInfo = utilityService.GetRemoteLicenseInfo();
            }
            catch
            {
                licInfo = null;
            }
            var lic = licInfo?.License;
            StringBuilder sb = new StringBuilder();
            // There are three outcomes: no result at all, a result with a license (full details
            // shown), or a result without a license, where the service's Error text is shown.
            if (licInfo == null)
            {
                sb.AppendLine("Не удалось получить лицензию");
            }
            else if (lic!=null)
            {
                sb.AppendLine($"Организация: {lic.Name}");
                sb.AppendLine($"ИНН: {lic.ИНН} КПП: {lic.КПП}");
                sb.AppendLine($"Тип лицензии: {lic.GetLicenseTypeTitle()}");
                sb.AppendLine($"Дата окончания действия программы: {lic.RunExpirationDate.ToStringRuFormat()}");
                sb.AppendLine($"Дата окончания периода обновлений: {lic.UpdateExpirationDateNotNull.ToStringRuFormat()}");
                // Each limit is listed only when it is set; a null value leaves the line out.
                if (lic.MaxWorkPlaces != null)
                    sb.AppendLine($"Максимальное количество рабочих мест: {lic.MaxWorkPlaces}");
                if (lic.MaxOrganzations != null)
                    sb.AppendLine($"Максимальное количество организаций заказчиков: {lic.MaxOrganzations}");
                // Each of the three known values writes one law line, and any other value writes
                // none.
                if (lic.Zakon == LicenseZakon.FZ223)
                    sb.AppendLine($"Закон: 223-ФЗ");
                if (lic.Zakon == LicenseZakon.FZ44)
                    sb.AppendLine($"Закон: 44-ФЗ");
                if (lic.Zakon == LicenseZakon.All)
                    sb.AppendLine($"Закон: 44-ФЗ и 223-ФЗ");
                // The export line follows the first true case: explicit permission, then export of
                // reports only, otherwise disabled.
                if (lic.ExplicitSpecifiedEISExportingPermission)
                    sb.AppendLine($"Выгрузка в ЕИС разрешена");
                else if (lic.ЭкспортОтчетовРазрешен)
                    sb.AppendLine($"Выгрузка отчетов в ЕИС разрешена");
                else
                    sb.AppendLine($"Выгрузка в ЕИС отключена");
                // Shows only the first eight characters of UserId formatted with "N", as a short
                // support code.
                sb.AppendLine($"Код лицензии для техподдержки: {lic.UserId.ToString("N").Substring(0, 8)}");
                // The allowed-customer list is printed only when the restriction is on and the
                // list exists, with one "Inn Kpp" pair per line.
                if (lic.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled && lic.СписокРазрешенныхЗаказчиков != null)
                    sb.AppendLine($"Список разрешенных заказчиков: \r\n{string.Join("\r\n",lic.СписокРазрешенныхЗаказчиков.Select(x=>x.Inn + " "+x.Kpp))}\r\n");

            }
            else
            {
                sb.AppendLine(licInfo.Error);
            }
            view.SetLicenseInfo(sb.ToString());
        }
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return view.ShowDialog();
        }
    }
}
