namespace Costs.Presentation.Presenters
{
    using System;
    using System.Windows.Forms;

    using Costs.Domain;
    using Costs.Domain.Interfaces;
    using Costs.Presentation.View;
    using Costs.Statistic;

    using Mirivex.UICommon;

    /// <summary>
    /// Collects customer, year and the small volume flag for the plan report dialog.
    /// </summary>
    public class ПланЗакупок223ReportPresenter
    {
        #region Поля
        private ПланЗакупок223ReportView view;
        private readonly IЗакупкаService закупкаService;
        #endregion

        #region Конструктор
        public ПланЗакупок223ReportPresenter(ПланЗакупок223ReportView view, IЗакупкаService закупкаService)
        {
            this.view = view;
            this.закупкаService = закупкаService;
            view.OkClicked += view_OkClicked;
        }
        #endregion

        #region Методы

        protected void HandleClick(int год, Заказчик заказчик, bool включатьМалыйОбъем)
        {

        }



        private bool ValidateAndShowErrors<T>(IDataSource<T> dataSource)
        {
            dataSource.ShowUserValidationResult();
            // ShowUserValidationResult runs first so errors are shown even when the result is
            // false.
            return dataSource.IsValid;
        }
        #endregion

        #region Обработчики событий

        /// <summary>
        /// The view hides only after valid input and HandleClick; invalid input keeps the dialog
        /// open with its errors.
        /// </summary>
        void view_OkClicked(object sender, EventArgs e)
        {
            if (IsInputValid())
            {
                var заказчик = view.Заказчик.Value;
                // Год is validated before this, so reading Value here relies on IsInputValid
                // having passed.
                int год = view.Год.Value;
                bool малыйОбъем = view.МалыйОбъем.Value;
                HandleClick(год, заказчик, малыйОбъем);
                view.HideView();
            }
        }

        private bool IsInputValid()
        {
            // The && stops at the first failed source, so year errors stay hidden while the
            // customer is invalid.
            return ValidateAndShowErrors(view.Заказчик) &&
                   ValidateAndShowErrors(view.Год);
        }
        #endregion

        public void Run()
        {
            Statistics.Event("Report", "Plan zakupok", "Show view");
            // The customer resets on every run, but a valid year from the previous run is kept.
            view.Заказчик.ResetToDefault();
            if (!view.Год.IsValid)
            {
                // Falls back to the current calendar year only when the stored year fails
                // validation.
                view.Год.Value = DateTime.Now.Year;
            }

            view.ShowView();
        }
    }
}
