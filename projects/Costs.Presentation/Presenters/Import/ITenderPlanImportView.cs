/*
 * Import view switched by ViewMode between Заказчик and file input. It raises search, load, cancel
 * and save clicks, and lets the presenter show a ValidationResult, refresh the Заказчик list or
 * close the view.
 */
using System;
using Costs.Domain;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Import
{
    public interface ITenderPlanImportView : IView
    {
        IDataSource<Заказчик> Заказчик { get; }

        event EventHandler SearchClicked;
        event EventHandler LoadClicked;
        event EventHandler CancelClicked;
        event EventHandler SaveClicked;

        void CloseView();
        void ShowTenderPlanValidationResult(ValidationResult validationResult);
        void RefreshЗаказчикList();

        IDataSource<string> ФайлПланГрафика { get; }

        TenderPlanImportViewMode ViewMode { get; set; }
    }
}
