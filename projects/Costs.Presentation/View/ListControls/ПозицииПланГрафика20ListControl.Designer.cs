using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Forms.ПланГрафик20.Позиция;
using Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения;
using Costs.Presentation.Presenters.Lists;
using Costs.Domain.ПГ20;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Properties;
using DevExpress.XtraBars;
using Mirivex.Clr;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    public class ПозицииПланГрафика20ListControl 
        : DXValueObjectListControl<ПозицияПланаГрафикаЗакупок>, 
        IПозицииПланГрафика20ListControl
    {
        private BarButtonItem копироватьПозицииНаДругойГодButton;
        private ListValidationControlBehavior<ПозицияПланаГрафикаЗакупок> validationBehavior;
        private IContainer components;

        public event EventHandler Closed;
        public event EventHandler Shown;

        public event EventHandler OpenButtonClicked = (a, b) => { };
        public event EventHandler RefreshClick = (a, b) => { };
        public event EventHandler РедактироватьНесколькоClick = (a, b) => { };
        public event EventHandler СкопироватьНаДругойГодClick = (a, b) => { };

        public Func<string, int, decimal?> GetИспользованоФинОбеспечениеDelegate { get; set; }

        /// <summary>
        /// список кнопок и лоигка которые действия можно складывать через флаги
        /// </summary>
        private readonly IDictionary<Actions, BarButtonItem> buttonsDictionary = new Dictionary<Actions, BarButtonItem>();
        
        public ПозицииПланГрафика20ListControl()
        {
            InitializeComponent();
            InitButtons();
            this.EditClicked += ПланГрафикЗакупкиListControl_EditClicked;
            dxGridView.MruRegKey = GetType().Name;

            validationBehavior = new ListValidationControlBehavior<ПозицияПланаГрафикаЗакупок>(this.dxGridView);
        }

        private void InitButtons()
        {
            BarButtonItem updateButton = CreateToolButton(1, "Обновить", false, false);
            updateButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            updateButton.Glyph = Costs.Controls.Properties.Resources.refresh_16_1;
            updateButton.ItemClick += updateButton_ItemClick;

            копироватьПозицииНаДругойГодButton = CreateToolButton("Копировать на другой год", false, false);
            копироватьПозицииНаДругойГодButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            копироватьПозицииНаДругойГодButton.Glyph = Resources.copy_16x16;
            копироватьПозицииНаДругойГодButton.ItemClick += (s, a) => СкопироватьНаДругойГодClick(this, a);
            buttonsDictionary.Add(Actions.КопироватьПозициюНаСледующийГод, копироватьПозицииНаДругойГодButton);
        }

        public void SetКопироватьНаДругойГодEnabled(bool enabled)
        {
            копироватьПозицииНаДругойГодButton.Enabled = enabled;
        }

        private IEnumerable<BarButtonItem> GetBarButtonItemsByAction(Actions actions)
        {
            return Enum.GetValues(typeof(Actions)).Cast<Actions>()
                .Where(x => actions.HasFlag(x))
                .Where(x => buttonsDictionary.ContainsKey(x))
                .Select(x => buttonsDictionary[x]);
        }

        /// <summary>
        /// управлние контролом в соотвествии с действием
        /// </summary>
        /// <param name="actions">действие</param>
        /// <param name="enabled">разрешить или нет</param>
        public void SetActionEnabled(Actions actions, bool enabled)
        {
            foreach (var button in GetBarButtonItemsByAction(actions))
                button.Enabled = enabled;
        }

        /// <summary>
        /// Управление видимостью кнопок
        /// </summary>
        /// <param name="actions">какие кнопки включают флаги</param>
        /// <param name="visibility">статус</param>
        public void SetActionVisibility(Actions actions, bool visibility)
        {
            foreach (var button in GetBarButtonItemsByAction(actions)) 
                button.SetVisible(visibility);
        }

        public void SetActionName(Actions actions, string name)
        {
            foreach (var button in GetBarButtonItemsByAction(actions))
                button.Caption = name;
        }

        void ПланГрафикЗакупкиListControl_EditClicked(object sender, EventArgs e)
        {
            if (OpenButtonClicked != null)
                OpenButtonClicked(sender, e);
        }

        private void updateButton_ItemClick(object sender, EventArgs e)
        {
            if (RefreshClick != null)
                RefreshClick(sender, e);
        }

        public void InitializeColumns(IDataSource<int> год, IModuleSettings settings)
        {
            var columnBuilder =
                Costs.Presentation.Forms.ПланГрафик20.Позиция.ПозицииПланаГрафикаЗакупокColumnBuilder.CreateПозицииПланаГрафикаЗакупокColumnBuilderViaListElement(год, settings, GetИспользованоФинОбеспечениеDelegate);
            InitGrid(columnBuilder, true);
        }

        public bool AllowCreateИзвещение
        {
            get { return false; }
            set { }
        }

        public ПозицияПланаГрафикаЗакупок SelectedValue => dxGridView.GetSelectedItems<ListElement<ПозицияПланаГрафикаЗакупок>>().FirstOrDefault().With(x => x.Element);

        void IПозицииПланГрафика20ListControl.Invalidate() => dxGridView.RefreshData();

        IList<ПозицияПланаГрафикаЗакупок> IПозицииПланГрафика20ListControl.GetFilteredItems() => GetFilteredItems();

        #region IValidableListControl

        public event EventHandler<ValidationFailsEntityClickEventArgs> EntityClick
        {
            add { validationBehavior.EntityClick += value; }
            remove { validationBehavior.EntityClick -= value; }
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

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // dxGridView
            // 
            this.dxGridView.Appearance.BackColor = System.Drawing.Color.White;
            this.dxGridView.Appearance.Options.UseBackColor = true;
            this.dxGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dxGridView.ShowBottomPanel = true;
            this.dxGridView.Size = new System.Drawing.Size(453, 232);
            // 
            // ПозицииПланГрафика20ListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ПозицииПланГрафика20ListControl";
            this.Size = new System.Drawing.Size(453, 263);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        [Flags]
        public enum Actions
        {
            /// <summary>
            /// создавать извещение или контракт
            /// </summary>
            СоздатьИзвещениеИлиКонтракт = 1,
            /// <summary>
            /// просмотр выбранной позиции
            /// </summary>
            ОткрытьИзвещение = 2,
            ИзменитьИзвещение = 4,
            РедактироватьНесколько = 16,
            КопироватьПозициюНаСледующийГод = 32
        }
    }
}
