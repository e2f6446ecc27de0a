/*
 * Contract of a list view of entities that serves either as a dictionary or as a lookup picker
 * with single or multiple selection. It reports user commands such as choose, add, copy, open,
 * delete and refresh as events. It exposes the focused and selected entities, and lets a presenter
 * add, replace, remove and clear entities, optionally bracketed as a data update. Buttons can be
 * shown, hidden, enabled or disabled to suit the mode. The view can also ask the user to confirm
 * deletion or pick the items to delete, show dependency chains, and run an action behind a wait
 * message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Mirivex.UICommon
{
  public interface IDictionaryView : IView, IRestorableObject
  {
    void AddEntities(IEnumerable<IEntity> entities);

    int GetEntitiesCount();

    DialogResult DialogResult { get; }

    event EventHandler ChooseClicked;
    event EventHandler ShowDependenciesClicked;
    event EventHandler AddClicked;
    event EventHandler AddCopyClicked;
    event EventHandler OpenClicked;
    event EventHandler DeleteClicked;
    event EventHandler DeleteSeveralClicked;
    event EventHandler RefreshClicked;

    event EventHandler FocusedElementChanged;
    event EventHandler SelectionChanged;
    string OkButtonCaption {set;}
    void Clear();

    void HideView();

    void BeginDataUpdate();

    void EndDataUpdate();

    IEntity GetFocusedEntity();

    IList<IEntity> GetSelectedEntities();

    void SetLookupMode(bool lookup);

    void SetMultiselectMode(bool multiselect);

    void ShowWait(Action action, string message);

    void SetChooseButtonVisibility(bool visible);

    void ShowDependencies(IEntity entity, IList<DependencyChain> dependencies);
    
    void SetModifyButtonVisibility(bool visible);

    void SetDeleteButtonVisibility(bool visible);

    void SetDeleteSeveralButtonVisibility(bool visible);

    void SetAddButtonsEnabling(bool enabled);

    void SetContextButtonsEnabling(bool enabled);

    bool RequestDelete();

    IList<IEntity> RequestItemsForDeleting();

    void SetFocusedEntity(IEntity entity);

    void SetSelectedEntities(IList<IEntity> entities);

    void ИнформироватьОНевозможностиУдаления(string message);

    bool RemoveEntity(IEntity entity);

    IEntity ReplaceEntity(IEntity entity);
  }
}
