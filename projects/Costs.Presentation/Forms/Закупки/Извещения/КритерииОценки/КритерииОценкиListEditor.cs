/*
 * Lists evaluation criteria, where each row is a КритерийОценкиViewModel holding either a
 * Стоимостной or a Нестоимостной criterion. The base class's generic add path is closed off. New
 * rows come from the control's two add events instead: each opens the matching form's StartAdd and
 * inserts a view model when the form returns a result. Editing and adding from an existing row
 * pick the form by checking which criterion reference is set, and return a fresh view model built
 * from the form's result. A row with neither reference set makes these methods throw.
 */
using System;
using Costs.Domain.Закупки.КритерииОценки;
using Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной;
using Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Стоимостной;
using Mirivex.Controls.DXGrid;
using Mirivex.Presentation.ListPresenters;
using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
    internal class КритерииОценкиListEditor : EditableListDataSource<КритерийОценкиViewModel>
    {
        private readonly КонкурсКритерииОценкиListControl control;

        public КритерииОценкиListEditor(КонкурсКритерииОценкиListControl конкурсКритерииОценкиListControl) : base(конкурсКритерииОценкиListControl, true)
        {
            // The control is kept so the two event subscriptions below can be made on it; the
            // lambdas drop sender and event arguments.
            control = конкурсКритерииОценкиListControl;
            control.AddНестоимостнойClicked += (sender, e) => AddНестоимостнойКритерийОценки();
            control.AddСтоимостнойClicked += (sender, e) => AddСтоимостнойКритерийОценки();
        }

        /// <summary>
        /// Empty on purpose: the inherited add action does nothing here, because a new row must
        /// know its criterion type, which only the two control events supply.
        /// </summary>
        protected override void OnAddClicked()
        {
        }

        /// <summary>
        /// A bare view model would have neither criterion set, so plain creation is refused
        /// outright.
        /// </summary>
        protected override КритерийОценкиViewModel AddNew()
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Нестоимостной is checked first, so a view model with both references set opens the
        /// Нестоимостной form. For example, an entity with only СтоимостнойКритерийОценки set fails
        /// the first test and reaches СтоимостнойКритерийForm.StartAddOnBase.
        /// </summary>
        protected override КритерийОценкиViewModel AddOnBase(КритерийОценкиViewModel entity)
        {
            if (entity.IsНестоимостной)
            {
                var результат = new НестоимостнойКритерийForm().StartAddOnBase(entity.НестоимостнойКритерийОценки);

                // A null from the form means no row is produced, and null is passed back to the
                // caller.
                if (результат == null) return null;

                return new КритерийОценкиViewModel(результат);
            }
            if (entity.IsСтоимостной)
            {
                var результат = new СтоимостнойКритерийForm().StartAddOnBase(entity.СтоимостнойКритерийОценки);

                if (результат == null) return null;

                return new КритерийОценкиViewModel(результат);
            }

            // Reached only when both references are null.
            throw new InvalidOperationException();
        }

        /// <summary>
        /// The view model passed in is not modified; the edited criterion comes back wrapped in a
        /// new view model, and null is returned when the form returns null.
        /// </summary>
        protected override КритерийОценкиViewModel StartEdit(КритерийОценкиViewModel vm)
        {
            if (vm.IsНестоимостной)
            {
                var результат = new НестоимостнойКритерийForm().StartEdit(vm.НестоимостнойКритерийОценки);

                if (результат == null) return null;

                return new КритерийОценкиViewModel(результат);
            }
            if (vm.IsСтоимостной)
            {
                var результат = new СтоимостнойКритерийForm().StartEdit(vm.СтоимостнойКритерийОценки);

                if (результат == null) return null;

                return new КритерийОценкиViewModel(результат);
            }

            throw new InvalidOperationException();
        }

        protected override void StartView(КритерийОценкиViewModel obj)
        {
            throw new NotSupportedException();
        }

        #region Methods

        private void AddНестоимостнойКритерийОценки()
        {
            // Nothing is inserted when StartAdd returns null.
            var результат = new НестоимостнойКритерийForm().StartAdd();

            if (результат == null) return;

            // Only НестоимостнойКритерийОценки is set, so the new row reports IsНестоимостной and
            // its properties read from that object.
            InsertNewViewModel(new КритерийОценкиViewModel { НестоимостнойКритерийОценки = результат });
        }

        private void AddСтоимостнойКритерийОценки()
        {
            var результат = new СтоимостнойКритерийForm().StartAdd();

            if (результат == null) return;

            InsertNewViewModel(new КритерийОценкиViewModel { СтоимостнойКритерийОценки = результат });
        }

        #endregion
    }
}
