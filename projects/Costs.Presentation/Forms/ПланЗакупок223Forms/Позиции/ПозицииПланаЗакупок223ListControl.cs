/*
 * Provides a DevExpress grid list of ПозицияПланаЗакупок223 items wrapped in ListElement, plus a
 * small toolbar. Toolbar clicks and grid edits are re-raised as the control's own events for the
 * presenter to handle. Action flags are mapped to buttons through buttonsDictionary, so the
 * presenter can enable, hide or rename buttons by flag. The display of validation errors is handed
 * to a ListValidationControlBehavior built on the same dxGridView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Presentation.Presenters.Lists;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation;
using Mirivex.Controls.DXGrid;
using Costs.Infrastructure.Настройки;
using Mirivex.Clr;
using Mirivex.Domain;
using Mirivex.UICommon;
using Mirivex.Controls.GroupList;
using DevExpress.XtraBars;
using Mirivex.Controls.Utility;
using Costs.Domain.ПЗ223;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
	public class ПозицииПланаЗакупок223ListControl : DXValueObjectListControl<ПозицияПланаЗакупок223>, IПозицииПланаЗакупок223ListControl
	{
		/// <summary>
		/// Maps one action flag to its button. The SetAction* methods can only reach actions
		/// registered here, and InitButtons registers just КопироватьПозициюНаСледующийГод.
		/// </summary>
		private readonly IDictionary<ПозицииПланаЗакупок223ListControlActions, BarButtonItem> buttonsDictionary = new Dictionary<ПозицииПланаЗакупок223ListControlActions, BarButtonItem>();
		private BarButtonItem копироватьПозицииНаДругойГодButton;
	    private Costs.Presentation.Presenters.Lists.ListValidationControlBehavior<ПозицияПланаЗакупок223> validationBehavior;
		private IContainer components;

		public event EventHandler Closed;
		public event EventHandler Shown;

		/// <summary>
		/// InitializeComponent sets up dxGridView before the buttons are created and before
		/// validationBehavior is attached to that grid.
		/// </summary>
		public ПозицииПланаЗакупок223ListControl()
		{
			InitializeComponent();
			InitButtons();

			EditClicked += ПланГрафикЗакупкиListControl_EditClicked;

			// The type name is used as the key the grid stores its MRU data under.
			dxGridView.MruRegKey = GetType().Name;

            validationBehavior = new Costs.Presentation.Presenters.Lists.ListValidationControlBehavior<ПозицияПланаЗакупок223>(dxGridView);
        }

        private void InitButtons()
		{
			var обновитьButton = CreateToolButton(1, "Обновить");
			обновитьButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			обновитьButton.Glyph = Costs.Controls.Properties.Resources.refresh_16_1;
			обновитьButton.ItemClick += updateButton_ItemClick;

			// The copy button is kept in a field as well as in the dictionary, so
			// SetКопироватьНаДругойГодEnabled can reach it directly.
			копироватьПозицииНаДругойГодButton = CreateToolButton("Копировать на другой год");
			копироватьПозицииНаДругойГодButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
			копироватьПозицииНаДругойГодButton.Glyph = Presentation.Properties.Resources.copy_16x16;
			// The event is raised with this as sender instead of the bar item, so subscribers get
			// the control.
			копироватьПозицииНаДругойГодButton.ItemClick += (s, a) => СкопироватьНаДругойГодClick(this, a);
			buttonsDictionary.Add(ПозицииПланаЗакупок223ListControlActions.КопироватьПозициюНаСледующийГод, копироватьПозицииНаДругойГодButton);
		}

	    
		/// <summary>
		/// actions may combine several flags. Each registered button among them gets the same
		/// value, and flags with no button are skipped without error.
		/// </summary>
		public void SetActionEnabled(ПозицииПланаЗакупок223ListControlActions actions, bool enabled)
		{
			foreach (var button in GetBarButtonItemsByAction(actions))
			{
				button.Enabled = enabled;
			}
		}

		public void SetActionVisibility(ПозицииПланаЗакупок223ListControlActions actions, bool visibility)
		{
			foreach (var button in GetBarButtonItemsByAction(actions))
			{
				button.SetVisible(visibility);
			}
		}

		public void SetActionName(ПозицииПланаЗакупок223ListControlActions actions, string name)
		{
			foreach (var button in GetBarButtonItemsByAction(actions))
			{
				button.Caption = name;
			}
		}

		public void SetКопироватьНаДругойГодEnabled(bool enabled)
		{
			копироватьПозицииНаДругойГодButton.Enabled = enabled;
		}

		/// <summary>
		/// Goes through every enum value and keeps those set in actions that also have a button.
		/// For example, A | B with only B registered yields B's button. In .NET a zero-valued
		/// member passes HasFlag for any argument.
		/// </summary>
		private IEnumerable<BarButtonItem> GetBarButtonItemsByAction(ПозицииПланаЗакупок223ListControlActions actions)
		{
			return 
                		from x in Enum.GetValues(typeof(ПозицииПланаЗакупок223ListControlActions)).Cast<ПозицииПланаЗакупок223ListControlActions>()
						where actions.HasFlag(x)
						where buttonsDictionary.ContainsKey(x)
						select buttonsDictionary[x];
		}


		/// <summary>
		/// Passes the grid's EditClicked on as OpenButtonClicked, keeping the original sender.
		/// </summary>
		private void ПланГрафикЗакупкиListControl_EditClicked(object sender, EventArgs e)
		{
			if (OpenButtonClicked != null)
			{
				OpenButtonClicked(sender, e);
			}
		}

		private void updateButton_ItemClick( object sender, EventArgs e )
		{
			if ( RefreshClick != null )
			{
				RefreshClick( sender, e );
			}
		}

		public void InitializeColumns(IDataSource<int> год, IModuleSettings settings)
		{
            // Builds the columns from
            // ПозицииПланаЗакупок223ColumnBuilder.CreateColumnBuilderViaListElement and replaces
            // the grid's columns with them.
            var columns = ПозицииПланаЗакупок223ColumnBuilder.CreateColumnBuilderViaListElement();

            InitGrid(columns, true);
		}

		public bool AllowCreateИзвещение
		{
			get
			{
				return false;
			}
			set
			{
			}
		}
		/// <summary>
		/// These events start with an empty handler, so raising them never meets a null delegate.
		/// </summary>
		public event EventHandler OpenButtonClicked = delegate { };
		public event EventHandler RefreshClick = delegate { };
		public event EventHandler РедактироватьНесколькоClick = delegate { };
		public event EventHandler СкопироватьНаДругойГодClick = delegate { };
		public new ПозицияПланаЗакупок223 SelectedValue
		{
			get
			{
				// FirstOrDefault gives null when no row is selected. Otherwise With maps the
				// wrapper to its Element.
				return dxGridView.GetSelectedItems<ListElement<ПозицияПланаЗакупок223>>().FirstOrDefault().With(x => x.Element);
			}
		}

		/// <summary>
		/// This is an explicit implementation, so it does not clash with Control.Invalidate(). It
		/// reloads the grid data instead of only repainting.
		/// </summary>
		void IПозицииПланаЗакупок223ListControl.Invalidate()
		{
			dxGridView.RefreshData();
		}


        /// <summary>
        /// Subscriptions go straight to validationBehavior, so handlers are stored there and not in
        /// this control.
        /// </summary>
        public event EventHandler<ValidationFailsEntityClickEventArgs> EntityClick
        {
            add
            {
                validationBehavior.EntityClick += value;
            }
            remove
            {
                validationBehavior.EntityClick -= value;
            }
        }

        public ValidationInfoRow SelectedValidationFailItem
        {
            get { return validationBehavior.SelectedValidationFailItem; }
        }

        public void SetValidationResult(List<ValidationInfoRow> failItems)
        {
            validationBehavior.SetValidationResult(failItems);
        }

        public void ClearValidationResult()
        {
            validationBehavior.ClearValidationResult();
        }

        protected override void Dispose(bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.dxGridView.Appearance.BackColor = System.Drawing.Color.White;
            this.dxGridView.Appearance.Options.UseBackColor = true;
            this.dxGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dxGridView.ShowBottomPanel = true;
            this.dxGridView.Size = new System.Drawing.Size(453, 232);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ПозицииПланаЗакупок223ListControl";
            this.Size = new System.Drawing.Size(453, 263);

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Explicit interface member that returns the base class's filtered items.
        /// </summary>
        IList<ПозицияПланаЗакупок223> IПозицииПланаЗакупок223ListControl.GetFilteredItems()
        {
            return base.GetFilteredItems();
        }
    }
}
