/*
 * Grid of the medicines in a contract specification, with editing done in modal dialogs. The
 * control's constructor defines the columns, which are read from each row's Element, and turns on
 * row deletion. Init then creates the presenter and hands it the search services, message view,
 * country provider, unit-of-measure factory and OKEI service. The presenter is a modal editable
 * list data source: for each add or edit it builds a new edit view, UI mapper and domain form
 * editor from those dependencies. DataSource goes through the presenter, so Init must run before
 * anything reads it.
 */
using Mirivex.Controls;
using Mirivex.Controls.DXGrid;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Forms.Закупки.Лп;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
    public class СпецификацияКонтрактаЛпListControl : DXValueObjectListControl<ЛекарственныйПрепарат4Контракт>, Mirivex.UICommon.IValueObjectListView<ЛекарственныйПрепарат4Контракт>
    {
        /// <summary>
        /// Stays null until Init is called.
        /// </summary>
        private СпецификацияКонтрактаЛпListPresenter presenter;
        
        /// <summary>
        /// Kept only to pass on to the presenter, which in turn passes it to every edit view it
        /// creates.
        /// </summary>
        private OkeiService _okeiService;
        
        /// <summary>
        /// Reading this before Init throws a NullReferenceException, because presenter is still
        /// null.
        /// </summary>
        public Mirivex.UICommon.IDataSource<System.Collections.Generic.ICollection<Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Контракт>> DataSource => presenter.CollectionDataSource;

        public СпецификацияКонтрактаЛпListControl()
        {
            // Each column is a getter on the wrapped element. Only the trade name, dosage form and
            // manufacturer columns get explicit widths; the rest keep the grid's defaults.
            var builder = new Mirivex.Controls.GroupList.ColumnBuilder<Mirivex.UICommon.ListElement<Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Контракт>>()
                .String("Торговое наименование", x => x.Element.ТорговоеНаименование).Width(200)
                .String("Лек. форма", x => x.Element.ЛекарственнаяФорма).Width(200)
                .String("Дозировка", x => x.Element.ПолнаяФормаДозировки)
                .String("РУ", x => x.Element.НомерРегУдостоверения)
                .String("Производитель", x => x.Element.Производитель).Width(150)
                .String("МНН", x => x.Element.НаименованиеМНН);
            InitGrid(builder);
            // Lets users remove rows from the specification.
            DeleteActionSupported = true;
        }
        /// <summary>
        /// Creates the presenter with this control as its view; calling it again replaces the
        /// presenter and with it the collection behind DataSource.
        /// </summary>
        public void Init(System.Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарственногоПрепаратаВЕИСPresenterProvider,
            ClientApi.ServerInteraction.Services.IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовService, Costs.Controls.IMessageView messageView,
            System.Func<System.Collections.Generic.IList<Costs.Domain.Страна>> страныProvider,
            System.Func<Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>, bool, Mirivex.UICommon.IDataSource<ЕдиницаИзмерения>> createЕдиницаИзмеренияController,
            OkeiService okeiService)
        {
            _okeiService = okeiService;
            presenter = new СпецификацияКонтрактаЛпListPresenter(
                this,
                поискЛекарственногоПрепаратаВЕИСPresenterProvider,
                поискЛекарственныхПрепаратовService,
                messageView,
                страныProvider,
                createЕдиницаИзмеренияController,
                _okeiService);
        }
    }

    /// <summary>
    /// Holds the specification collection for the control and opens a modal editor for adding or
    /// changing a medicine, passing true to the base constructor alongside the control.
    /// </summary>
    internal class СпецификацияКонтрактаЛпListPresenter : Mirivex.Presentation.ListPresenters.ModalEditableListDataSource<ЛекарственныйПрепарат4Контракт>
    {
        private СпецификацияКонтрактаЛпListControl control;
        private readonly System.Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарственногоПрепаратаВЕИСPresenterProvider;
        private readonly ClientApi.ServerInteraction.Services.IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовService;
        private readonly Costs.Controls.IMessageView messageView;
        private readonly System.Func<System.Collections.Generic.IList<Costs.Domain.Страна>> страныProvider;

        /// <summary>
        /// Stores the dependencies only; every one of them is used later when CreateEditor builds
        /// an editor.
        /// </summary>
        public СпецификацияКонтрактаЛпListPresenter(
            СпецификацияКонтрактаЛпListControl control,
            System.Func<IПоискЛекарственногоПрепаратаВЕИСPresenter> поискЛекарственногоПрепаратаВЕИСPresenterProvider,
            ClientApi.ServerInteraction.Services.IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовService,
            Costs.Controls.IMessageView messageView,
            System.Func<System.Collections.Generic.IList<Costs.Domain.Страна>> страныProvider,
            System.Func<Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>, bool, Mirivex.UICommon.IDataSource<ЕдиницаИзмерения>> createЕдиницаИзмеренияController,
            OkeiService okeiService)
            :base(control, true)
        {
            this.control = control;
            this.поискЛекарственногоПрепаратаВЕИСPresenterProvider = поискЛекарственногоПрепаратаВЕИСPresenterProvider;
            this.поискЛекарственныхПрепаратовService = поискЛекарственныхПрепаратовService;
            this.messageView = messageView;
            this.страныProvider = страныProvider;
            _createЕдиницаИзмеренияController = createЕдиницаИзмеренияController;
            _okeiService = okeiService;
        }

        /// <summary>
        /// Each call builds a new view, mapper and editor chain, so no editor state carries over
        /// between rows. The editor opens with the trade-name part shown and tags its usage
        /// statistics with the consignee/contract calling form.
        /// </summary>
        protected override Mirivex.UICommon.IModalExtendedEditor<ЛекарственныйПрепарат4Контракт> CreateEditor(ЛекарственныйПрепарат4Контракт entity = null)
        {
            var editView = new ЛекарственныйПрепарат4КонтрактEditView(страныProvider, _createЕдиницаИзмеренияController, _okeiService);
            var uiMapper = new ЛекарственныйПрепарат4КонтрактUIMapper(editView);
            return new ЛекарственныйПрепарат4КонтрактDomainObjectFormEditor(
                editView,
                uiMapper,
                поискЛекарственногоПрепаратаВЕИСPresenterProvider, поискЛекарственныхПрепаратовService,
                initialShowТн: true,
                callingForm: Statistic.StatisticEvents.UIUsage.CallingForm.грузополучатель_контракт);
        }

        /// <summary>
        /// The unit-of-measure factory takes a tree combo lookup and a flag and returns a unit data
        /// source; it is passed to each edit view unchanged.
        /// </summary>
        private readonly System.Func<Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<ЕдиницаИзмеренияTreeElementBase>, bool, Mirivex.UICommon.IDataSource<ЕдиницаИзмерения>> _createЕдиницаИзмеренияController;
        private readonly OkeiService _okeiService;
    }
}
