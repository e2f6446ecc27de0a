/*
 * Wraps the classifier picker as a modal editor for ОКПД2ППГ20 values. Each Start method sets the
 * mode, clears theChosenOne, prepares and shows the view modally, and then reads theChosenOne once
 * ShowModal returns. The view's ЭлементChosen handler is the only place that fills it, so a dialog
 * closed without a choice gives null. Choosing КТРУ in the view does not pick anything and only
 * shows an info message.
 */
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain.ПГ20;
using Mirivex.UICommon;
using System;
using System.Linq;

namespace Costs.Presentation.Presenters.Editors
{
    using Mirivex.Presentation;
    using Mirivex.Presentation.Mapping;
    using Costs.Controls;

    /// <summary>
    /// Редактор для справочника @см ОКПД2ППГ20Справочник
    /// </summary>
    public class ОКПД2ППГ20КлассификаторEditor : КлассификаторPresenter, IModalExtendedEditor<ОКПД2ППГ20>
    {
        private КлассификаторPresenter.IКлассификаторView view;
        private Costs.Controls.IMessageView messageView;

        /// <summary>
        /// Создание нового
        /// </summary>

        public ОКПД2ППГ20КлассификаторEditor(PresenterId id, КлассификаторPresenter.IКлассификаторView view, IMessageView messageView)
            : base(id, view)
        {
            this.view = view;
            // This subscription is the only route by which a picked element reaches theChosenOne.
            this.view.ЭлементChosen += new ObjectHandler<System.Collections.Generic.List<IЭлементСправочника>>(View_ЭлементChosen);
            this.messageView = messageView;
            this.view.OpenКлассификаторClicked += View_OpenКлассификаторClicked;
        }

        private void View_OpenКлассификаторClicked(object sender, OpenКлассификаторEventArgs e)
        {
            // Other classifier types pass through with no action here.
            if (e.КлассификаторType == КлассификаторTypeEnum.ПоискКтру)
            {
                messageView.Info("Выбор КТРУ не поддерживается данной сущностью");
            }
        }

        /// <summary>
        /// Holds the last element picked in the view. The Start methods reset it to null before
        /// showing the view and read it after ShowModal.
        /// </summary>
        private ОКПД2ППГ20 theChosenOne;

        private void View_ЭлементChosen(object sender, ObjectEventArgs<System.Collections.Generic.List<IЭлементСправочника>> e)
        {
            // Only the first element of the chosen list is used. The new object gets just Код and
            // Название (from Описание) and nothing else from the choice.
            var value = e.Value.First();
            theChosenOne = new ОКПД2ППГ20 { Код = value.Код, Название = value.Описание };
        }


        public EditorMode Mode { get; private set; }

        public EditorAddMode AddMode { get; private set; }

        public ОКПД2ППГ20 StartAdd()
        {
            Mode = EditorMode.Add;
            AddMode = EditorAddMode.Add;

            // Resetting here makes a cancelled dialog return null instead of the previous pick.
            theChosenOne = null;
            view.PrepareView();
            view.ShowModal();

            return theChosenOne;
        }

        public ОКПД2ППГ20 StartEdit(ОКПД2ППГ20 obj)
        {
            Mode = EditorMode.Edit;
            SelectElementAndStart(obj);

            // Without a pick, the caller's object is left untouched and null is returned.
            if (theChosenOne == null)
                return null;

            // The caller's object is updated in place and returned. Its Id and Version are taken
            // from theChosenOne, which View_ЭлементChosen builds from Код and Описание only.
            obj.Id = theChosenOne.Id;
            obj.Version = theChosenOne.Version;
            obj.Название = theChosenOne.Название;
            obj.Код = theChosenOne.Код;

            return obj;
        }

        public void StartView(ОКПД2ППГ20 obj)
        {
            Mode = EditorMode.View;
            SelectElementAndStart(obj);
        }

        public ОКПД2ППГ20 StartAddOnBase(ОКПД2ППГ20 entity)
        {
            Mode = EditorMode.Add;
            AddMode = EditorAddMode.Copy;

            // Returns the picked element itself, not an object derived from entity.
            SelectElementAndStart(entity);

            return theChosenOne;
        }

        private void SelectElementAndStart(ОКПД2ППГ20 obj)
        {
            theChosenOne = null;
            view.PrepareView();
            // A non-empty Код preselects that element. Otherwise the search box is filled with
            // Название, which is null when obj is null, so null input opens an unfiltered picker.
            if (!string.IsNullOrEmpty(obj?.Код))
            {
                view.SetSelectedКод(obj.Код);
            }
            else
            {
                view.SearchText = obj?.Название;
            }

            view.ShowModal();
        }

        public event EventHandler EditingCanceled;
        public event EventHandler<ObjectValidationEventArgs<ОКПД2ППГ20>> ValidateObject;
    }
}
