/*
 * Lays out one report indicator as a stack of caption, description, toolbar, grid and a bottom sum
 * row, and turns clicks into events for a presenter. The constructor builds one toolbar button per
 * given action value and keeps it in a dictionary, so later access and visibility calls and the
 * double-click check can find it. InitGrid sets the columns and uses the subclass's id accessor as
 * the row key, and UpdateList then replaces the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.Controls.Config;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// One indicator of a small-business report: its caption and description, a tool bar with the
    /// actions (refresh, add, remove, open; captions from the actions' Description), the grid of the
    /// purchases counted in it and, below, the indicator's total sum. The sum is shown read-only; the
    /// button beside it raises EditSum so the presenter asks for a new value.
    /// </summary>
    public class CustomОтчетСМПListControlBase<TDto, TAction> : XtraUserControl, IConfigurable
        where TAction : struct, Enum
    {
        private readonly LabelControl captionLabel = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
        private readonly LabelControl descriptionLabel = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
        private readonly ToolStrip toolStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly DXGridView grid = new DXGridView { Dock = DockStyle.Fill };
        private readonly PanelControl sumPanel = new PanelControl { Dock = DockStyle.Bottom, Height = 28, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder };
        private readonly LabelControl sumLabel = new LabelControl { Dock = DockStyle.Left, Text = "Итого, руб.: ", AutoSizeMode = LabelAutoSizeMode.Horizontal };
        private readonly TextEdit sumEdit = new TextEdit { Dock = DockStyle.Left, Width = 150 };
        private readonly SimpleButton editSumButton = new SimpleButton { Dock = DockStyle.Left, Width = 90, Text = "Изменить..." };
        /// <summary>
        /// Keyed by action value, so SetActionAccess and SetActionVisibility throw
        /// KeyNotFoundException for a value not passed to the constructor.
        /// </summary>
        private readonly Dictionary<TAction, ToolStripButton> actionButtons = new Dictionary<TAction, ToolStripButton>();
        /// <summary>
        /// Given to grid.Init in InitGrid as the row key.
        /// </summary>
        private readonly Func<TDto, object> idAccessor;

        public event EventHandler OpenClicked;
        public event EventHandler RefreshClicked;
        public event EventHandler AddClicked;
        public event EventHandler RemoveClicked;
        public event EventHandler SelectionChanged;
        public event EventHandler EditSum;

        protected CustomОтчетСМПListControlBase(Func<TDto, object> idAccessor, TAction refresh, TAction add, TAction remove, TAction open)
        {
            this.idAccessor = idAccessor;
            captionLabel.Appearance.Font = new Font(Font, FontStyle.Bold);
            // Typing is blocked, so the sum changes only through the Сумма source.
            sumEdit.Properties.ReadOnly = true;

            // Each lambda reads the event when the button is clicked, so handlers subscribed after
            // construction still fire. Passing the event itself here would capture its current,
            // empty value.
            AddAction(refresh, () => RefreshClicked);
            AddAction(add, () => AddClicked);
            AddAction(remove, () => RemoveClicked);
            AddAction(open, () => OpenClicked);

            // Left-docked controls added later sit further left, so the row reads label, text box,
            // button.
            sumPanel.Controls.Add(editSumButton);
            sumPanel.Controls.Add(sumEdit);
            sumPanel.Controls.Add(sumLabel);
            // Docking is laid out from the last added control. Caption, description and toolbar
            // stack at the top, the sum row takes the bottom, and the grid, added first, fills
            // what remains.
            Controls.Add(grid);
            Controls.Add(sumPanel);
            Controls.Add(toolStrip);
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);

            // Starts at 0, and a null editor value reads as 0, so the presenter always gets a
            // number.
            Сумма = new DataSourceAdapter<decimal?, decimal>(new DecimalDataSource(sumEdit, (decimal?)0m), v => v ?? 0m, v => v);
            editSumButton.Click += (s, e) => EditSum?.Invoke(this, EventArgs.Empty);
            grid.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
            grid.DoubleClicked += (s, e) =>
            {
                // Disabling or hiding the Open action also blocks opening by double-click.
                if (actionButtons[open].Enabled && actionButtons[open].Visible)
                    OpenClicked?.Invoke(this, EventArgs.Empty);
            };
        }

        private void AddAction(TAction action, Func<EventHandler> handler)
        {
            var button = new ToolStripButton(action.GetDescription()) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            button.Click += (s, e) => handler()?.Invoke(this, EventArgs.Empty);
            actionButtons[action] = button;
            toolStrip.Items.Add(button);
        }

        public IDataSource<decimal> Сумма { get; }

        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        public string Description
        {
            get { return descriptionLabel.Text; }
            set { descriptionLabel.Text = value; }
        }

        public bool ShowCaption
        {
            get { return captionLabel.Visible; }
            set { captionLabel.Visible = value; }
        }

        public bool ShowDescription
        {
            get { return descriptionLabel.Visible; }
            set { descriptionLabel.Visible = value; }
        }

        /// <summary>
        /// Call this after Name is set, or every instance's grid gets the same name "Grid".
        /// </summary>
        public void InitGrid(Mirivex.Controls.GroupList.ColumnBuilder<TDto> columnBuilder)
        {
            // the saved layout is keyed by the grid's name, so each indicator keeps its own
            grid.Name = Name + "Grid";
            grid.Init(columnBuilder, idAccessor, multiselect: true, clearRows: true);
        }

        public void UpdateList(IEnumerable<TDto> dtos)
        {
            // A null sequence clears the grid. The input is enumerated once into a list before it
            // is handed over.
            grid.SetItems((dtos ?? Enumerable.Empty<TDto>()).ToList());
        }

        public IList<TDto> GetSelection()
        {
            return grid.GetSelection<TDto>();
        }

        public void SetActionAccess(TAction action, bool enabled)
        {
            actionButtons[action].Enabled = enabled;
        }

        public void SetActionVisibility(TAction action, bool visible)
        {
            actionButtons[action].Visible = visible;
        }

        public void WriteToConfig(FormConfig config)
        {
            // Only the grid's layout goes into the config. Caption, description and sum are not
            // saved.
            grid.WriteToConfig(config);
        }

        public void ApplyFromConfig(FormConfig config)
        {
            grid.ApplyFromConfig(config);
        }
    }
}
