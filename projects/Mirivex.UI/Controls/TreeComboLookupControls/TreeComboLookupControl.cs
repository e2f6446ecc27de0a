/*
 * Wraps TreeComboControl<T> as a UserControlBase so a DevExpress layout control can stretch it
 * horizontally at a fixed height, and adds an error icon and two editor buttons. The ellipsis
 * button raises ChooseClicked for the host to open its own chooser, and the delete button clears
 * the value and raises ItemSelected. Tree nodes, comparer, embedder, popup size, parent selection
 * and the selected value are forwarded straight to the inner control.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.Clr;

using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;

namespace Mirivex.Controls.TreeComboLookupControls
{
    /// <summary>
    /// Контрол - js комбобокс с иерархией. Подходит для иерархических справочников
    /// Является обрамлением контрола TreeComboControl.
    /// </summary>
	public partial class TreeComboLookupControl<T> : UserControlBase where T : class
	{
		public TreeComboLookupControl()
		{
			InitializeComponent();

            treeComboControl1.AddButton(ButtonPredefines.Ellipsis, OnChooseClicked);
            treeComboControl1.AddButton(ButtonPredefines.Delete, OnClear);
        }

        public Size PopupFormSize
        {
            get => treeComboControl1.PopupFormSize;
            set => treeComboControl1.PopupFormSize = value;
        }

        public Func<T, List<TreeNode<T>>> TreeNodesEmbedder
        {
            get => treeComboControl1.TreeNodesEmbedder;
            set => treeComboControl1.TreeNodesEmbedder = value;
        }

        public IEqualityComparer<T> NodeEqualityComparer
        {
            
            get => treeComboControl1.NodeEqualityComparer;
            set => treeComboControl1.NodeEqualityComparer = value;

        }



        private void ComboTreeBoxOnSelectedNodeChanged(object sender, System.EventArgs eventArgs)
        {
            ItemSelected?.Invoke(this, System.EventArgs.Empty);
        }

        [System.ComponentModel.Browsable(true)]
        public bool CanSelectParents
        {
            get { return treeComboControl1.CanSelectParents; }
            set { treeComboControl1.CanSelectParents = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        public bool DisplayClearButton
        {
            get
            {
                // Reports false when no Delete button exists.
                return treeComboControl1.GetButtonVisible(ButtonPredefines.Delete);
            }
            set
            {
                treeComboControl1.SetButtonVisible(ButtonPredefines.Delete, value);
            }
        }


        public void SetTreeNodes(List<TreeNode<T>> treeNodes)
        {
            // Removing the handler before adding it keeps exactly one subscription across repeated
            // calls. ItemSelected is forwarded from the inner SelectChanged only after the first
            // call.
            treeComboControl1.SelectChanged -= ComboTreeBoxOnSelectedNodeChanged;
            treeComboControl1.SetTreeNodes(treeNodes);
            treeComboControl1.SelectChanged += ComboTreeBoxOnSelectedNodeChanged;
        }

        public void SetErrorMessage(string message)
        {
            // The icon sits at the top-left corner of this control, and an empty message removes
            // it.
            errorProvider.SetError(this, message);
        }

        public void ResetToDefault()
        {
            SelectedValue = default(T);
        }

        public void ClearSubscriptions()
        {
            // Replaces every external handler with a no-op, so later raises reach nobody and still
            // need no null check.
            ChooseClicked = (a, b) => { };
            ItemSelected = (a, b) => { };
        }

        #region Добавление кнопки с соответствующим обработчиком
        void OnChooseClicked()
        {
            ChooseClicked?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// ResetToDefault goes through the inner setter, which suppresses SelectChanged, so
        /// ItemSelected has to be raised here explicitly.
        /// </summary>
        void OnClear()
        {
            ResetToDefault();
            ItemSelected?.Invoke(this, System.EventArgs.Empty);

        }
        #endregion




        protected override System.Drawing.Size DefaultSize
        {
            get {
                return new Size(381, 22)
                {


                };
            }
        }
        /// <summary>
        /// The minimum is the default 381×22 size, and the maximum is UnlimitedSize width at the
        /// inner combo's height, so only the width stretches.
        /// </summary>
        protected override Size MinSizeForLayoutControl()
        {
            return DefaultSize;
        }

        protected override Size MaxSizeForLayoutControl()
        {
            return new Size(UnlimitedSize, treeComboControl1.Height);
        }
        public T SelectedValue
        {
            get
            {
                return treeComboControl1.SelectedValue;
            }
            set
            {
                treeComboControl1.SelectedValue = value;
            }
        }

        public event EventHandler ChooseClicked;

        public event EventHandler ItemSelected;
    }
}
