namespace Costs.Presentation.Presenters
{
    using System;

    using Costs.Настройки;

    /// <summary>
    /// Copies general settings into the dialog and writes them back only on OK.
    /// </summary>
    public class НастройкиPresenter
    {
        private readonly IНастройкиView view;

        private readonly IНастройки настройки;

        public bool AllowEdit { get; set; }

        public НастройкиPresenter(IНастройкиView view, IНастройки настройки)
        {
            this.view = view;
            this.настройки = настройки;

            view.OkClicked += this.view_OkClicked;
            AllowEdit = true;
        }

        /// <summary>
        /// All three values are written together on OK; no partial save happens.
        /// </summary>
        private void view_OkClicked(object sender, EventArgs e)
        {
            this.настройки.ПоказыватьПодсказки = this.view.ПоказыватьПодсказки;
            this.настройки.ProxySettings = this.view.ProxySettings;
            this.настройки.ПроверятьСеть = this.view.ПроверятьСеть;

            this.view.CloseView();
        }

        /// <summary>
        /// The tab argument has no effect on what is shown.
        /// </summary>
        public void Show(НастройкиViewTab tab)
        {
            // OK is disabled when editing is not allowed, so view_OkClicked cannot write settings
            // in that mode.
            view.OkEnabled = AllowEdit;

            this.view.ПоказыватьПодсказки = this.настройки.ПоказыватьПодсказки;
            this.view.ProxySettings = this.настройки.ProxySettings;
            this.view.ПроверятьСеть = this.настройки.ПроверятьСеть;
            this.view.ShowView();
        }
    }
}
