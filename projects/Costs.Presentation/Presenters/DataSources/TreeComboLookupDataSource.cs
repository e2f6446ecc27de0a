/*
 * Binds a tree lookup control to a nullable value of type T. The constructor attaches to the
 * control and loads its nodes from a provider. After that the value changes in two ways. A
 * dictionary dialog opened by the control's choose action can return a value; the nodes are then
 * reloaded and the view synchronized. An item picked directly in the control is read back into the
 * field. Both paths raise ValueChanged, but assigning Value in code only pushes the value to the
 * view and raises ValueSet.
 */
using System;
using System.Collections.Generic;
using Mirivex.Clr;
using Mirivex.Controls.TreeComboLookupControls;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.DataSources
{
    public class TreeComboLookupDataSource<T> : IDataSource<T>
        where T : class
    {
        private readonly TreeComboLookupControl<T> lookupControl;
        private T value;
        private readonly bool allowNull;
        private readonly Func<ILookupDictionary<T>> dictionaryProvider;
        private readonly Func<List<TreeNode<T>>> treeNodesProvider;

        public event ValueActionHandler<T> ValueChanged;
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(this, new ValueEventArgs<T>(ValueState<T>.Valid(Value)));
        }

        public IValueProvider<T> DefaultValueProvider { get; set; }

        /// <summary>
        /// The embedder and the comparer are passed straight to the control, and null is accepted
        /// for either. FillNodesList runs last, so the node provider is called once at
        /// construction.
        /// </summary>
        public TreeComboLookupDataSource(TreeComboLookupControl<T> lookupControl,
            Func<List<Mirivex.Clr.TreeNode<T>>> treeNodesProvider,
            Func<ILookupDictionary<T>> dictionaryProvider,
            bool allowNull = true,
            Func<T, List<Mirivex.Clr.TreeNode<T>>> treeNodesEmbedder = null,
            IEqualityComparer<T> nodeEqualityComparer = null)
        {
            this.lookupControl = lookupControl;

            this.lookupControl.ClearSubscriptions();
            this.lookupControl.ChooseClicked += lookupControl_ChooseClicked;
            this.lookupControl.ItemSelected += lookupControl_ItemSelected;

            this.allowNull = allowNull;
            this.dictionaryProvider = dictionaryProvider;
            this.treeNodesProvider = treeNodesProvider;
            lookupControl.TreeNodesEmbedder = treeNodesEmbedder;
            lookupControl.NodeEqualityComparer = nodeEqualityComparer;

            FillNodesList();
        }

        /// <summary>
        /// The field is assigned directly, so neither UpdateView nor ValueChanged runs here. The
        /// control is reset on its own.
        /// </summary>
        public void ResetToDefault()
        {
            value = DefaultValueProvider != null ? DefaultValueProvider.Value : default(T);
            lookupControl.ResetToDefault();
        }

        public void ShowUserValidationResult()
        {
            var checkResult = Validate();
            lookupControl.SetErrorMessage(checkResult.IsSuccess ? null : checkResult.FailMessage);
        }

        public bool IsValid
        {
            // This reduces to allowNull || value != null. For example, with allowNull false and no
            // value it is false, and Validate fails with its fixed message.
            get { return (allowNull && value == null) || value != null; }
        }

        public virtual T Value
        {
            get { return value; }
            set
            {
                // The view is updated only when the reference differs. ValueSet still fires for an
                // unchanged assignment, and ValueChanged is never raised from this setter.
                if (this.value != value)
                {
                    this.value = value;
                    UpdateView();
                }
                ValueSet.InvokeHandler(this);
            }
        }

        private CheckResult Validate()
        {
            if (IsValid)
                return CheckResult.Success();

            return CheckResult.Fail("Значение не указано");
        }

        private void lookupControl_ChooseClicked(object sender, EventArgs e)
        {
            T val;
            // The dictionary is disposed as soon as RunChoose returns. A null result counts as a
            // cancel and leaves the current value untouched.
            using (var dictionary = dictionaryProvider())
            {
                val = dictionary.RunChoose(Value);
            }

            if (val == null)
                return;

            value = val;

            // Nodes are reloaded before UpdateView, so the chosen value is applied to the freshly
            // loaded tree.
            FillNodesList();
            UpdateView();
            FireValueChanged();
        }

        /// <summary>
        /// The selection starts in the control, so the view is not written back. The Equals check
        /// stops a repeated pick of the same item from raising ValueChanged again.
        /// </summary>
        private void lookupControl_ItemSelected(object sender, EventArgs e)
        {
            var newValue = GetValueFromView();

            if (Equals(newValue, value))
                return;

            value = newValue;
            FireValueChanged();
        }

        private T GetValueFromView()
        {
            return lookupControl.SelectedValue;
        }

        private void FillNodesList()
        {
            var treeNodes = treeNodesProvider();
            lookupControl.SetTreeNodes(treeNodes);
        }

        private void UpdateView()
        {
            // The control is written only when its selection differs from the field, which avoids
            // reassigning an identical selection.
            if (!Equals(lookupControl.SelectedValue, value))
                lookupControl.SelectedValue = value;
        }
    }
}
