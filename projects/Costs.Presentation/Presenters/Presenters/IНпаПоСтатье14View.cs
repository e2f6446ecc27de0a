/*
 * View for НпаПоСтатье14Base entries. The presenter supplies a factory for the editable grid
 * presenter, fills or resets the list with a text value, checks IsValid and reads the selected
 * RestrictionsState14Info.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.НпаПоСтатье14;
using Mirivex.Controls.EditableDxGrid;

namespace Costs.Presentation.Presenters.Presenters
{
    public interface IНпаПоСтатье14View
    {
        RestrictionsState14Info GetSelectedНПА();

        void SetНПА(List<НпаПоСтатье14Base> list, string textValue);
        void ResetНПА();
        bool IsValid { get; }
        void SetНПАPresenter(Func<EditableDXGridView, EditableObjectListPresenter<НпаПоСтатье14Base>> нпаPresenterCreator);
    }
}
