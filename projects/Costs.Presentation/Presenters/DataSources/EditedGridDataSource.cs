/*
 * Adapts an editable grid presenter into a data source for a list of validable rows, passing the
 * value and validity through to the presenter. ValueChanged is raised only by an explicit
 * FireValueChanged call, while setting or resetting the value raises ValueSet.
 */
using Mirivex.Controls.EditableDxGrid;
using Mirivex.Domain;
using Mirivex.UICommon;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.Presenters.DataSources
{
    public class EditedGridDataSource<T> : IDataSource<IList<T>> where T: class, IValidable
    {
        private readonly IEditableObjectListPresenter<T> editedListPresenter;

        public event ValueActionHandler<IList<T>> ValueChanged;
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this, new ValueEventArgs<IList<T>>(ValueState<IList<T>>.Valid(Value)));
        }

        public EditedGridDataSource(IEditableObjectListPresenter<T> editedListPresenter)
        {
            this.editedListPresenter = editedListPresenter;
        }

        public IList<T> Value
        {
            // Returns a copy, so changes made to the returned list do not reach the grid.
            get { return editedListPresenter.Value.ToList(); }
            set
            {
                // Null is treated as a reset: the presenter's current list is emptied rather than
                // replaced.
                if (value == null)
                {
                    ResetToDefault();
                }
                else
                {
                    editedListPresenter.Value = value;
                    ValueSet.InvokeHandler(this);
                }
            }
        }


        public bool IsValid
        {
            get { return editedListPresenter.IsValid; }
        }

        public void ResetToDefault()
        {
            // Clears the presenter's own list in place instead of assigning a new one.
            editedListPresenter.Value.Clear();
            ValueSet.InvokeHandler(this);
        }

        public void ShowUserValidationResult()
        {            
        }

        protected virtual string NotValidMessage()
        {
            return "Значение указано некорректно";
        }
    }
}
