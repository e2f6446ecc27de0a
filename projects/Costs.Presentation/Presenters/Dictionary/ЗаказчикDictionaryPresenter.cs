/*
 * Presents the Заказчик dictionary on top of the modal editor dictionary presenter and adds
 * license limits. When it is built, it reads the license, gives it to the view, and decides from
 * the license and the existing records whether adding is allowed. Deleting the last remaining
 * record is refused with a warning. After a delete, the entity id is passed to an optional
 * callback.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Licensing;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using Costs.ClientApi.Core.ServerInteraction.Interfaces;
using Costs.Presentation.Presenters.Editors;

namespace Costs.Presentation.Presenters.Dictionary
{
  public class ЗаказчикDictionaryPresenter : ModalItemEditorDictionaryPresenter<Заказчик>
  {
    private IUtilityService utilityService;
    private readonly IЗаказчикDictionaryView _dictionaryView;
    private readonly IЗаказчикService заказчикRemoteService;
    private readonly Action<int> _afterDeleteEntityAction;

    public ЗаказчикDictionaryPresenter(PresenterId id, IЗаказчикDictionaryView dictionaryView,
        IЗаказчикService заказчикRemoteService, IUtilityService utilityService, Func<IЗаказчикEditor> editorProvider, Action<int> afterDeleteEntityAction)
        : base(id, dictionaryView, заказчикRemoteService, editorProvider)
    {
      this.utilityService = utilityService;
      this.заказчикRemoteService = заказчикRemoteService;
      _dictionaryView = dictionaryView;
      _afterDeleteEntityAction = afterDeleteEntityAction;
      // GetLicense returns null when the service returns no license info, and that null goes to
      // the view and to the limits helper unchanged.
      var license = GetLicense();
      _dictionaryView.SetLicense(license);
      UpdateButtonsAccessibilityState(license);
    }

    private void UpdateButtonsAccessibilityState(License license)
    {
      // This loads every record from the remote service. The method is private and is only called
      // from the constructor, so the add permission is not recomputed here after later adds or
      // deletes.
      var existsЗаказчики = заказчикRemoteService.GetAll();
      addButtonVisible = LicenseCustomerLimitsClientSideHelper.IsAddButtonVisibleВЗаказчиках(license, existsЗаказчики);
      SetButtonsAccessibility();
    }

    private License GetLicense()
    {
      var result = utilityService.GetLicenseInfo();
      return result?.License;
    }

    private bool deleteButtonVisible;
    /// <summary>
    /// This stays false until UpdateButtonsAccessibilityState runs, so any earlier call to
    /// SetButtonsAccessibility keeps the add buttons disabled.
    /// </summary>
    private bool addButtonVisible;

    protected override void SetButtonsAccessibility()
    {
      _dictionaryView.SetModifyButtonVisibility(AllowEdit);
      _dictionaryView.SetDeleteButtonVisibility(AllowEdit);
      _dictionaryView.SetDeleteSeveralButtonVisibility(AllowEdit);
      // The choose button is shown only when the dictionary is opened in Lookup mode.
      _dictionaryView.SetChooseButtonVisibility(dictionaryMode == DictionaryMode.Lookup);
      // Adding needs both edit rights and the license allowance. The modify and delete buttons
      // above depend only on edit rights.
      _dictionaryView.SetAddButtonsEnabling(AllowEdit && addButtonVisible);        
    }

    protected override bool IsAllowDelete()
    {
      if (!base.IsAllowDelete()) { return false; }
      // The base check runs first. Then the full list is fetched to count it: with exactly one
      // record the user is warned and deletion is refused, and any other count passes.
      if (entityService.GetAll().Count == 1)
      {
        _dictionaryView.ПредупредитьОНевозможностиУдаленияПоследнегоЗаказчика();
        return false;
      }
      return true;
    }

    protected override void AfterDeleteEntityAction(int entityId)
    {
      // The callback is optional, so a null one just skips the notification.
      if (_afterDeleteEntityAction == null) { return; }
      _afterDeleteEntityAction(entityId);
    }
  }
}
