/*
 * Presenter that offers the cloud backup feature once and stores the user's choice in the backup
 * storage settings. Run does nothing unless the show-ad setting is still on and the license info
 * reports payment. It creates a fresh view from the factory, shows it modally, and disposes it
 * when done.
 */
using System;
using Costs.Licensing;
using Costs.Настройки;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Mirivex.Presentation;

namespace Costs.Presentation.Ads
{
    public class РекламаBackupStorageServicePresenter : IRunable
    {
        private readonly Func<IРекламаBackupStorageServiceView> viewProvider;
        private readonly IНастройкиBackupStorageService настройкиBackupStorageService;
        private readonly IUtilityService utilityService;

        public РекламаBackupStorageServicePresenter(Func<IРекламаBackupStorageServiceView> viewProvider, IНастройкиBackupStorageService настройкиBackupStorageService, IUtilityService utilityService)
        {
            this.viewProvider = viewProvider;
            this.настройкиBackupStorageService = настройкиBackupStorageService;
            this.utilityService = utilityService;
        }

        public void Run()
        {
            if (!настройкиBackupStorageService.ПоказатьРекламуЭтойФичи) return;

            if (!utilityService.GetLicenseInfo().Оплачено()) return;

            using (var view = viewProvider())
            {
                var result = view.ShowDialog();
                // Cancel leaves both settings untouched, so the offer appears again on the next
                // Run.
                if (result == System.Windows.Forms.DialogResult.Cancel) return;

                // Yes turns cloud backup on; any other non-Cancel result, such as No, turns it
                // off.
                настройкиBackupStorageService.СохранятьРезервнуюКопиюВОблаке = result == System.Windows.Forms.DialogResult.Yes;
                // Cleared only after a real answer, which prevents the dialog from being shown
                // again.
                настройкиBackupStorageService.ПоказатьРекламуЭтойФичи = false;
            }

        }
    }
}
