/*
 * Wraps the designer's editors in data sources and exposes them through the
 * IПроведениеЗакупкиDataSources interface: conduct date, protocol number, result, the list of bids
 * and the initial price. The control creates the sources itself in its constructor, while
 * everything the bid editor needs comes in later through Init and is kept in private fields. The
 * bids list presenter gets a factory lambda, so a bid editor is built only when the list asks for
 * one; by then Init must have run. Column layout for the bids list is saved and restored by
 * delegating to that list control, and clicks on the label's hyperlink are passed on through
 * ЗаконClicked.
 */
using System;
using System.Collections.Generic;

using Costs.ClientApi.ServerInteraction.Services;

using Costs.Tools.СправочноПравоваяСистема;

using Costs.Presentation.UIMappings;
using Costs.Presentation.View.Editors;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.Presenters.Presenters;
using Costs.Presentation.View.ListControls;

using DevExpress.Utils;
using DevExpress.XtraEditors ;

using Mirivex.Controls.Config;
using Mirivex.Controls.Utility;
using Mirivex.Domain;
using Costs.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ListPresenters;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;

using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.Закупки
{
	public partial
		class ПроведениеЗакупкиControl : XtraUserControl, IПроведениеЗакупкиDataSources, IConfigurable
    {
        #region Поля

        //Результат проведения
        private readonly EnumDataSource<РезультатПроведения> результатПроведенияDataSource;

        #endregion

        /// <summary>
        /// Builds every data source right after the designer controls exist, because each source is
        /// bound to one of those controls.
        /// </summary>
        public ПроведениеЗакупкиControl()
        {
            // Must run first, since every following line uses a control this call creates.
            this.InitializeComponent();

            // Дата проведения
            this.ДатаПроведения = new DateTimeDataSource(датаПроведенияDateTime);

            // Номер протокола
            this.НомерПротокола = new StringDataSourceEx(номерПротоколаПроведенияTextBox);

            // Результат проведения
            this.результатПроведенияDataSource = new EnumDataSource<РезультатПроведения>(результатПроведенияComboBox);
            // Set before FillList so that the options are filled already ordered by their
            // captions.
            this.результатПроведенияDataSource.SortByCaption = true;
            this.результатПроведенияDataSource.FillList();

            // The same object is exposed through the interface, while the private field keeps the
            // concrete EnumDataSource so SetРезультатПроведенияExclusions can call Except on it.
            this.РезультатПроведения = this.результатПроведенияDataSource;

            // Заявки
            this.Заявки =
                new SimpleFillValueObjectListPresenter<ИнформацияОЗаявках>(
                    this.заявкиListControl,
                    () => this.CreateЗаявкаEditor(),
                    true)
                   .CollectionDataSource;
            // NotNull(0) turns the nullable-style decimal source into the IDataSource<decimal> the
            // interface needs, with 0 given both as the editor default and as the null
            // replacement.
            this.НачальнаяЦена = new DecimalDataSource(this.textEditНачальнаяЦена, defaultValue: 0).NotNull(0);


            // Raises ЗаконClicked with the label's own sender and arguments; with no subscriber
            // the null-conditional call does nothing.
            this.антидемпинговыеМерыLabel.HyperlinkClick += (s, e) =>
            {
                this.ЗаконClicked?.Invoke(s, e);
            };
        }

		#region Члены IПроведениеЗакупкиDataSources

	    /// <summary>
	    /// The control is its own data source set, so callers get the same instance back.
	    /// </summary>
	    public IПроведениеЗакупкиDataSources DataSources => this;

	    // Дата проведения
	    public IDataSource<DateTime?> ДатаПроведения { get; }

	    // Номер протокола
	    public IDataSource<string> НомерПротокола { get; }

	    // Результат проведения
	    public IDataSource<РезультатПроведения?> РезультатПроведения { get; }

	    // Информационное сообщение о проведении закупки (антидемпинг)
	    public event HyperlinkClickEventHandler ЗаконClicked;

	    // Заявки на участие в закупке
	    public IBusEventListener<EntityChangedEventArgs<Domain.Справочники.Поставщик>> ЗаявкиListControlПоставщикHandler
		    => this.заявкиListControl;

	    /// <summary>
	    /// Контроллер обмена данными для коллекции информации о заявках на участие в закупках
	    /// </summary>
	    public IDataSource<ICollection<ИнформацияОЗаявках>> Заявки { get; }

		//Начальная цена
		public IDataSource<decimal>  НачальнаяЦена { get; }
		#endregion

		#region Методы

		/// <summary>
		/// Only stores the dependencies; none of them is used until the bids list asks for an
		/// editor. A bid editor built before this call would invoke a null supplier lookup factory
		/// and throw.
		/// </summary>
		public void Init(
			IDataSource<СпособЗакупки> способЗакупкиDs,
			IDataSource<ICollection<СпецификацияЗакупки>> спецификацииDataSource,
			IDataSource<bool> невозможноОпределитьКоличествоDataSource,
			IExternalConfigsRemoteService externalConfigsRemoteService,
			Func<ILookupView<Domain.Справочники.Поставщик>, IView, LookupEditDataSource<Domain.Справочники.Поставщик>> createПоставщикLookupController,
			Func<СправочноПравоваяСистемаPresenter> createСправочноПравоваяСистемаPresenter
		) {
			// These six assignments fill the private fields read by CreateЗаявкаEditor; calling
			// Init again replaces them for editors created afterwards.
			this._способЗакупкиDs = способЗакупкиDs;
			this._спецификацииDataSource = спецификацииDataSource;
			this._невозможноОпределитьКоличествоDataSource = невозможноОпределитьКоличествоDataSource;
			this._externalConfigsRemoteService = externalConfigsRemoteService;
			this._createПоставщикLookupController = createПоставщикLookupController;
			this._createСправочноПравоваяСистемаPresenter = createСправочноПравоваяСистемаPresenter;
		}

		/// <summary>
		/// Only the bids list takes part in form configuration; the other editors keep no settings.
		/// </summary>
		public void ApplyFromConfig(FormConfig config) => this.заявкиListControl.ApplyFromConfig(config);

        /// <summary>
        /// Changes the caption of the layout item beside the date editor, not the editor's value.
        /// </summary>
        public void SetДатаПроведенияText(string text)
            => this.датаПроведенияControlItem.Text = text;

        /// <summary>
        /// Запрещает выбор определённых результатов протоколоа
        /// </summary>
        /// <param name="exclusions">исключаемые варианты</param>
        public void SetРезультатПроведенияExclusions(IEnumerable<РезультатПроведения> exclusions)
        {
            // Each exclusion is removed one at a time; an empty sequence leaves the options
            // unchanged, and a null sequence throws when foreach starts.
            foreach (var exclusion in exclusions)
            {
                this.результатПроведенияDataSource.Except(exclusion);
            }
        }

	    /// <summary>
	    /// Counterpart of ApplyFromConfig, writing the same bids list settings back.
	    /// </summary>
	    public void WriteToConfig(FormConfig config) => this.заявкиListControl.WriteToConfig(config);

		#endregion

	    #region Подпрограммы
	            /// <summary>
        /// Создание окна информации о единичной заявке
        /// </summary>
        /// <returns>Окно информации о заявке</returns>
        private IModalExtendedEditor<ИнформацияОЗаявках> CreateЗаявкаEditor()
            => this.CreateЗаявкаEditor(
                    this._способЗакупкиDs,
                    this._спецификацииDataSource,
                    this._невозможноОпределитьКоличествоDataSource);

        /// <summary>
        /// Создание окна информации о заявке
        /// </summary>
        /// <param name="способЗакупкиDataSource">Источник данных способа закупки (для получения данных о единственном поставщике)</param>
        /// <param name="спецификацииDataSource">Источник данных спецификаций</param>
        /// <param name="невозможноОпределитьКоличествоDataSource">Источник данных о возможности определить количество</param>
        /// <returns>Окно информации о заявке</returns>
        private IModalExtendedEditor<ИнформацияОЗаявках> CreateЗаявкаEditor(
			IDataSource<СпособЗакупки> способЗакупкиDataSource,
            IDataSource<ICollection<СпецификацияЗакупки>> спецификацииDataSource,
			IDataSource<bool> невозможноОпределитьКоличествоDataSource)
        {
            // Форма заявки
            var informationView = new ИнформацияОЗаявкахEditView();

            // Выбор поставщика
            var lookup = this._createПоставщикLookupController(informationView.Поставщик.View, informationView);
			// The supplier may be left empty, so the lookup accepts null as a value.
			lookup.AllowNull();
            // The lookup becomes the inner source of the view's supplier field, which links the
            // field to supplier data.
            informationView.Поставщик.InnerDataSource = lookup;

	        // Отображение
            var itemUIMapper = new ИнформацияОЕдиничнойЗаявкеUIMapper(
                informationView);
            // The single-bid mapper is also passed on to ИнформацияОЗаявкахEditor below, so the
            // view section and the editor share one mapper.
            informationView.ИнформацияОЕдиничнойЗаявке.InnerDataSource =
                new ComponentDataSource<ИнформацияОЕдиничнойЗаявке>(
                    itemUIMapper,
                    informationView.ИнформацияОЕдиничнойЗаявкеActivator);

            // Отображение ИнформацияОГруппеЗаявок
            var groupUIMapper = new ИнформацияОГруппеЗаявокUIMapper(informationView);
            // Group data gets its own mapper and activator; unlike the single-bid mapper, this one
            // is not passed to the editor.
            informationView.ИнформацияОГруппеЗаявок.InnerDataSource =
                new ComponentDataSource<ИнформацияОГруппеЗаявок>(
                    groupUIMapper,
                    informationView.ИнформацияОГруппеЗаявокActivator);

            // Сопоставление
            var informationUIMapper = new ИнформацияОЗаявкахUIMapper(
                informationView);

            // Создание контроллера
            return new ИнформацияОЗаявкахEditor(
                informationView,
                informationUIMapper,
                способЗакупкиDataSource,
                невозможноОпределитьКоличествоDataSource,
                спецификацииDataSource,
                itemUIMapper,
                new СправочноПравоваяСистемаНССPresenter(
                    this._createСправочноПравоваяСистемаPresenter,
                    this._externalConfigsRemoteService));
            }

        // Установка видимости элемента отвечающего за отображение информационного сообщения о необходимости применения антидемпинговых мер
        public void SetVisibleНеобходимыАнтидемпинговыеМеры(bool visible)
        {
            // Acts on the layout item that holds the label rather than on the label itself.
            this.антидемпингLayoutControlItem.SetVisible(visible);
        }
		#endregion

		/// <summary>
		/// Null until Init runs; read only while a bid editor is being built.
		/// </summary>
		private IDataSource<СпособЗакупки> _способЗакупкиDs;
		private IDataSource<ICollection<СпецификацияЗакупки>> _спецификацииDataSource;
		private IDataSource<bool> _невозможноОпределитьКоличествоDataSource;
		/// <summary>
		/// Passed with the presenter factory into each СправочноПравоваяСистемаНССPresenter created
		/// for a bid editor.
		/// </summary>
		private IExternalConfigsRemoteService _externalConfigsRemoteService;
		/// <summary>
		/// Receives the editor's supplier view and the editor view itself and returns the lookup
		/// source for the supplier field.
		/// </summary>
		private Func<ILookupView<Domain.Справочники.Поставщик>, IView, LookupEditDataSource<Domain.Справочники.Поставщик>> _createПоставщикLookupController;
		private Func<СправочноПравоваяСистемаPresenter> _createСправочноПравоваяСистемаPresenter;
	}
}
