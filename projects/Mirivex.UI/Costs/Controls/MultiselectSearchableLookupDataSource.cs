namespace Costs.Controls
{
    using System.Collections.Generic;
    using System.Linq;
    using Mirivex.Controls.ControlWrappers;
    using Mirivex.UICommon;

    /// <summary>
    /// Источник данных для MultiselectSearchableLookup - компонента для выбора одного или нескольких
    /// значений из перечисляемого списочного источника.
    /// </summary>
    /// <typeparam name="TValue">Тип значений списка, из которого осуществляется выбор.</typeparam>
    public class MultiselectSearchableLookupDataSource<TValue> : ControlDataSourceBase<IList<TValue>>
    {
        private readonly MultiselectSearchableLookup lookUp;

        /// <summary>
        /// One shared empty list serves as the placeholder source and as the cleared value.
        /// </summary>
        private readonly List<TValue> _emptyItems = new List<TValue>();

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="MultiselectSearchableLookupDataSource{TValue}"/>.
        /// </summary>
        /// <param name="lookUp">Поисковик.</param>
        public MultiselectSearchableLookupDataSource(MultiselectSearchableLookup lookUp)
            : base(lookUp)
        {
            this.lookUp = lookUp;

            this.lookUp.SelectionChanged += (s, e) =>
            {
                // Each change in the lookup's selection is reported to binding as a change of
                // value.
                this.FireValueChanged();
            };
        }

        /// <summary>
        /// Выполняет начальную настройку контрола.
        /// </summary>
        /// <param name="displayMember">Имя поля, отображаемое в списке выбора.</param>
        /// <param name="displayCaption">Подпись к поиску</param>
        /// <returns>Текущий экземпляр <see cref="MultiselectSearchableLookupDataSource{TValue}"/>.</returns>
        public MultiselectSearchableLookupDataSource<TValue> Init(string displayMember, string displayCaption = null)
        {
            var grid = this.lookUp.GridControl;

            // An empty list is set first so that the LocateFieldName setter below finds a data
            // source and builds the column.
            if (grid.DataSource == null)
            {
                grid.DataSource = this._emptyItems;
            }

            // Caption is assigned before the field name because the column is created in the field
            // name setter.
            this.lookUp.LocateFieldCaption = displayCaption;
            this.lookUp.LocateFieldName = displayMember;

            return this;
        }

        /// <summary>
        /// Инициализирует список выбора.
        /// </summary>
        /// <param name="list">Список значений.</param>
        /// <returns>Текущий экземпляр <see cref="MultiselectSearchableLookupDataSource{TValue}"/>.</returns>
        public MultiselectSearchableLookupDataSource<TValue> InitItems(IList<TValue> list)
        {
            this.lookUp.GridControl.DataSource = list;
            return this;
        }

        /// <summary>
        /// Инициализирует список выбора и имя отображаемого поля.
        /// </summary>
        /// <param name="list">Список значений.</param>
        /// <param name="displayMember">Имя поля, отображаемое в списке выбора.</param>
        /// <returns>Текущий экземпляр <see cref="MultiselectSearchableLookupDataSource{TValue}"/>.</returns>
        public MultiselectSearchableLookupDataSource<TValue> InitItems(IList<TValue> list, string displayMember)
        {
            // Items are set before Init, so the grid source is already present when the column is
            // built.
            return this.InitItems(list).Init(displayMember);
        }

        public void ClearItems()
        {
            this.lookUp.GridControl.DataSource = this._emptyItems;
            // Selecting the empty list clears the lookup's selection but leaves its text, so
            // ClearSelected follows to reset it.
            this.SetValue(this._emptyItems);
            this.lookUp.ClearSelected();
        }

        protected override ValueState<IList<TValue>> ValueState
        {
            get
            {
                // Items of a type other than TValue are dropped from the value.
                return (this.lookUp.GetSelectedData()
                    .OfType<TValue>()
                    .ToList());
            }
        }

        public override void ResetControl()
        {
            this.lookUp.ClearSelected();
        }

        protected override void SetValue(IList<TValue> value)
        {
            // A null value leaves the current selection as it is; an empty list clears it.
            if (value != null)
            {
                this.lookUp.SetSelectedData(value.OfType<object>().ToList());
            }
        }
    }
}
