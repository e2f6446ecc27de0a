/*
 * Modal editor presenter for ПозицияПланаЗакупок223, built on ModalEditorPresenter. New entities
 * start as empty instances, and validation errors are passed to ValidationFailsResultPresenter
 * together with their title. When the view is shown in Add mode, it proposes a number from
 * новыйНомер for the year of the view's ПериодРазмещенияИзвещения.
 */
using System;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain.Interfaces;
using Costs.Domain.ПЗ223;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using Costs.Domain;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
  public class ПозицияПланаЗакупок223Editor : ModalEditorPresenter<ПозицияПланаЗакупок223>
  {
    private readonly IПозицияПланаЗакупок223EditView view;
    private readonly ValidationFailsResultPresenter validationFailsResultPresenter;
    private readonly IDataSource<Заказчик> заказчикDataSource;
    private readonly Func<IЗаказчикEditor> заказчикEditorProvider;
    private readonly IЗаказчикService заказчикService;
    /// <summary>
    /// Given a year, returns the number to propose for a new position. When null, the Shown handler
    /// proposes nothing.
    /// </summary>
    private readonly Func<int, int> новыйНомер;
    private readonly IMessageView messageView;

    public string StatisticsFormId
    {
      get { return "PurchasePlan223Position"; }
    }

    public ПозицияПланаЗакупок223Editor(
      IПозицияПланаЗакупок223EditView view,
      IUIMapper uiMapper,
      ValidationFailsResultPresenter validationFailsResultPresenter,
      IDataSource<Заказчик> заказчикDataSource,
      IЗаказчикService заказчикService,
      Func<IЗаказчикEditor> заказчикEditorProvider,
      Func<int, int> новыйНомер,
      IMessageView messageView)
      : base(view, uiMapper)
    {
      this.view = view;
      this.validationFailsResultPresenter = validationFailsResultPresenter;

      this.заказчикEditorProvider = заказчикEditorProvider;
      this.заказчикDataSource = заказчикDataSource;
      this.заказчикService = заказчикService;
      this.новыйНомер = новыйНомер;
      this.messageView = messageView;

      // The handler reads Mode when Shown fires, so it acts on the mode the editor was opened in.
      view.Shown += ПозицияПланаЗакупок223EditViewShown;
    }

    protected override ПозицияПланаЗакупок223 CreateEntityOnAddNew()
    {
      return new ПозицияПланаЗакупок223();
    }

    protected override void OnErrorsOccured(ErrorsEventArgs arg)
    {
      validationFailsResultPresenter.ShowErrors(arg.FailsResult, arg.Title);
    }

    private void ПозицияПланаЗакупок223EditViewShown(object sender, EventArgs e)
    {
      // Positions opened in any mode other than Add keep their existing number. Only newly added
      // ones get a proposal.
      if (Mode != EditorMode.Add)
      {
        return;
      }
      // The period must be both valid and non-null before its year is read; otherwise the number
      // is left as it is. For example, a period in March 2025 calls новыйНомер(2025) and puts the
      // result into the view.
      if (новыйНомер != null && view.ПериодРазмещенияИзвещения.IsValid && view.ПериодРазмещенияИзвещения.Value != null)
      {
        var год = view.ПериодРазмещенияИзвещения.Value.Value.Year;
        view.SetНомер(новыйНомер(год));
      }
    }
  }
}
