/*
 * Provides the editing UI for purchase plan item specifications: a modal editor for a single
 * specification, a grid list control that shows specifications and highlights validation failures,
 * and a list presenter that connects the two. The presenter takes the list control and an editor
 * factory, subscribes to the control's refresh click and builds the grid columns when it is
 * constructed. Add, update and remove operations run through the base list presenter. The
 * overrides at the end of the presenter re-raise the base notifications as the presenter's own
 * public events, with the presenter as sender.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ПЗ223;
using Mirivex.Clr;
using Mirivex.Presentation;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms.Позиции
{
    /// <summary>
    /// Спецификация позиции плана закупок.
    /// </summary>
    public class СпецификацияПозицииПланаЗакупок223Editor : ModalEditorPresenter<СпецификацияПозицииПланаЗакупок223>
    {
        IСпецификацияПозицииПланаЗакупок223EditView editView;

        public СпецификацияПозицииПланаЗакупок223Editor(
            IСпецификацияПозицииПланаЗакупок223EditView editView, IUIMapper uiMapper)
            : base(editView, uiMapper) { this.editView = editView; }

        /// <summary>
        /// The base editor calls this when adding, so a new record always starts as an empty
        /// specification.
        /// </summary>
        protected override СпецификацияПозицииПланаЗакупок223 CreateEntityOnAddNew() => new СпецификацияПозицииПланаЗакупок223();
    }

    /// <summary>
    /// Контрол списка спецификаций позицией плана закупок
    /// </summary>
    public class СпецификацииПозицииПланаЗакупок223ListControl
        : Mirivex.Controls.DXGrid.DXValueObjectListControl<СпецификацияПозицииПланаЗакупок223>,
        IСпецификацииПозицииПланаЗакупок223ListControl,
        IValueObjectListView<СпецификацияПозицииПланаЗакупок223>
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it works even when no one has
        /// subscribed.
        /// </summary>
        public event System.EventHandler RefreshClick = (a, b) => { };

        public event System.EventHandler РедактироватьНесколькоClick = (a, b) => { };

        public event System.EventHandler СкопироватьНаДругойГодClick = (a, b) => { };

        #region

        public СпецификацииПозицииПланаЗакупок223ListControl()
        {
            // InitializeComponent has to run before the grid and the validation behavior are set
            // up below.
            InitializeComponent();
            // The inherited edit click is passed on as OpenButtonClicked, keeping the same sender
            // and arguments.
            EditClicked += ListControl_EditClicked;
            // The key comes from the runtime type name, so a subclass gets its own key instead of
            // sharing this one.
            dxGridView.MruRegKey = GetType().Name;
            // This field must be set here, because every validation member below delegates to it
            // and would fail if it were still null.
            this.validationBehavior = new Costs.Presentation.Presenters.Lists.ListValidationControlBehavior<СпецификацияПозицииПланаЗакупок223>(this.dxGridView);
        }

        private void ListControl_EditClicked(object sender, System.EventArgs e)
        {
            OpenButtonClicked?.Invoke(sender, e);
        }

        private void updateButton_ItemClick(object sender, System.EventArgs e)
        {
            // Re-raises the click as RefreshClick, which the presenter's constructor subscribes
            // to.
            RefreshClick?.Invoke(sender, e);
        }

        public event System.EventHandler Closed;
        public event System.EventHandler Shown;
        public event System.EventHandler OpenButtonClicked = (a, b) => { };

        /// <summary>
        /// Инициализирует колонки.
        /// </summary>
        public void InitializeColumns()
        {
            // Each column reads through the ListElement wrapper's Element. The quantity format
            // shows five decimals with group separators, so 1234.5 is shown as "1,234.50000" under
            // an invariant-style culture.
            InitGrid(new Mirivex.Controls.GroupList.ColumnBuilder<Mirivex.UICommon.ListElement<СпецификацияПозицииПланаЗакупок223>>()
                     .String("ОКВЭД2", x => x.Element.ОКВЭД2)
                     .String("ОКПД2", x => x.Element.ОКПД2)
                     .Decimal("Количество", x => x.Element.Количество, "{0:#,0.00000}")
                     .Object("Единица измерения", x => x.Element.ЕдиницаИзмерения)
                     .Enum("Тип объекта закупки", x => x.Element.ТипОбъектаЗакупки)
                     .String("Дополнительная информация", x => x.Element.ДопИнформация), true);
        }

        #endregion

        /// <summary>
        /// Возвращает выбранное значение.
        /// </summary>
        public СпецификацияПозицииПланаЗакупок223 SelectedValue => dxGridView.GetSelectedItems<ListElement<СпецификацияПозицииПланаЗакупок223>>().FirstOrDefault().With(x => x.Element);

        #region Валидация

        ///<inheritdoc/>
        public event System.EventHandler<Costs.Presentation.FormsCommonControls.ОшибкиИПредупреждения.ValidationFailsEntityClickEventArgs> EntityClick
        {
            // Subscriptions go straight to the validation behavior, so its events reach the
            // handler without passing through this control.
            add { validationBehavior.EntityClick += value; }
            remove { validationBehavior.EntityClick -= value; }
        }

        ///<inheritdoc/>
        public Mirivex.Domain.ValidationInfoRow SelectedValidationFailItem => validationBehavior.SelectedValidationFailItem;

        ///<inheritdoc/>
        public void SetValidationResult(List<Mirivex.Domain.ValidationInfoRow> failItems) => this.validationBehavior.SetValidationResult(failItems);

        ///<inheritdoc/>
        public void ClearValidationResult() => this.validationBehavior.ClearValidationResult();

        private Costs.Presentation.Presenters.Lists.ListValidationControlBehavior<СпецификацияПозицииПланаЗакупок223> validationBehavior;

        #endregion

        #region Отдаём как IList

        /// <summary>
        /// Explicit implementation that exposes the base GetFilteredItems through the interface as
        /// an IList.
        /// </summary>
        IList<СпецификацияПозицииПланаЗакупок223> IСпецификацииПозицииПланаЗакупок223ListControl.GetFilteredItems() => GetFilteredItems();

        #endregion

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Releases the container that InitializeComponent creates, then lets the base class
            // clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 450);
            Text = "";
        }
    }

    /// <summary>
    /// Список для редактирования записей. Предоставляет список записей и ограниченный
    /// функционал по добавлению новой записи, обновлению списка, удалению записей.
    /// </summary>
    public class СпецификацииПозицииПланаЗакупок223ListPresenter
        : Mirivex.Presentation.ListPresenters.SimpleFillValueObjectListPresenter<СпецификацияПозицииПланаЗакупок223>,
        IСпецификацииПозицииПланаЗакупок223ListPresenter,
        Mirivex.Presentation.ListPresenters.IEditableListPresenter<СпецификацияПозицииПланаЗакупок223>
    {
        readonly IСпецификацииПозицииПланаЗакупок223ListControl listView;

        public event ObjectHandler<СпецификацияПозицииПланаЗакупок223> ObjectAdded = (a, b) => { };

        public event ObjectHandler<СпецификацияПозицииПланаЗакупок223> ObjectUpdated = (a, b) => { };

        public event ObjectHandler<СпецификацияПозицииПланаЗакупок223> ObjectRemoved = (a, b) => { };

        public event ObjectHandler<IList<СпецификацияПозицииПланаЗакупок223>> ObjectsRemoved = (a, b) => { };

        public event System.EventHandler RefreshClick = (a, b) => { };

        /// <summary>
        /// The lambda calls editorProvider on each invocation, so the factory's own policy decides
        /// whether a fresh editor is created. allowUpdate enables editing of existing rows.
        /// </summary>
        public СпецификацииПозицииПланаЗакупок223ListPresenter(IСпецификацииПозицииПланаЗакупок223ListControl listView,
            System.Func<IModalExtendedEditor<СпецификацияПозицииПланаЗакупок223>> editorProvider) :
            base(listView, () => editorProvider(), allowUpdate: true)
        {
            this.listView = listView;
            // The sender is replaced with this presenter before the event is re-raised.
            listView.RefreshClick += (sender, args) => RefreshClicked(this, args);
            // Columns are built here, before the first fill of the list.
            listView.InitializeColumns();
        }

        void RefreshClicked(object sender, System.EventArgs args)
            => RefreshClick(this, args);

        protected override void OnObjectAdded(ObjectEventArgs<СпецификацияПозицииПланаЗакупок223> e)
            => ObjectAdded(this, e);

        protected override void OnObjectUpdated(ObjectEventArgs<СпецификацияПозицииПланаЗакупок223> e)
            => ObjectUpdated(this, e);

        protected override void OnObjectRemoved(ObjectEventArgs<СпецификацияПозицииПланаЗакупок223> e)
            => ObjectRemoved(this, e);

        /// <summary>
        /// Only defers to the base, so bulk removal is not cancelled here.
        /// </summary>
        protected override void OnObjectsRemoving(CancelObjectListEventArgs<СпецификацияПозицииПланаЗакупок223> e)
            => base.OnObjectsRemoving(e);

        /// <summary>
        /// Reports a bulk removal with the whole removed list as one event, separate from
        /// ObjectRemoved for single records.
        /// </summary>
        protected override void OnObjectsRemoved(ObjectEventArgs<IList<СпецификацияПозицииПланаЗакупок223>> e)
            => ObjectsRemoved(this, e);
    }
}
