namespace Costs.Presentation.Presenters
{
    using System;

    using Costs.Infrastructure.Настройки;

    /// <summary>
    /// Shows the limit distribution dialog once per storage and writes the chosen method back to
    /// module settings on OK.
    /// </summary>
    public class НастройкаРаспределенияЛимитовPresenter
    {
        private readonly IНастройкаРаспределенияЛимитовView view;
        
        private readonly IModuleSettings moduleSettings;

        private readonly bool рекламаЛимитов;

        private readonly KeyValueLib.IKeyValueStorage keyValueStorage;

        public bool AllowEdit { get; set; }

        public НастройкаРаспределенияЛимитовPresenter(IНастройкаРаспределенияЛимитовView view, KeyValueLib.IKeyValueStorage keyValueStorage, IModuleSettings moduleSettings, bool рекламаЛимитов)
        {
            this.view = view;
            this.moduleSettings = moduleSettings;

            // The subscription stays alive as long as the view, and it is never removed.
            view.OkClicked += this.view_OkClicked;
            AllowEdit = true;
            this.рекламаЛимитов = рекламаЛимитов;
            this.keyValueStorage = keyValueStorage;
        }

        private void view_OkClicked(object sender, EventArgs e)
        {
            // Settings change only on OK; closing the dialog any other way leaves the stored
            // method as it was.
            this.moduleSettings.СпособРаспределенияЛимитов = this.view.СпособРаспределенияЛимитов;

            this.view.CloseView();
        }

        /// <summary>
        /// Returns true only when the dialog was shown on this call.
        /// </summary>
        public bool ShowIfFirst()
        {
            // The flag defaults to false, so an empty storage counts as never shown.
            if (this.keyValueStorage.LoadBoolValue("limitSettingShown", false))
            {
                return false;
            }

            this.view.СпособРаспределенияЛимитов = this.moduleSettings.СпособРаспределенияЛимитов;
            this.view.ShowРекламаЛимитов = this.рекламаЛимитов;
            // The flag is saved only after ShowView returns, so a failure while showing leaves the
            // dialog eligible to appear again.
            this.view.ShowView();

            // Saved however the dialog was closed, so cancelling also stops it from showing again.
            this.keyValueStorage.SaveBoolValue("limitSettingShown", true);
            return true;
        }
    }
}
