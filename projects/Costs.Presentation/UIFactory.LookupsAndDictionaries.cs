/*
 * Builds the presenters, modal editors and lookup data sources for the reference dictionaries:
 * expense limits, suppliers, responsible persons, customers, articles, procurement methods,
 * expense categories, users and units of measure. Most factories follow one shape: create a view,
 * attach data sources that fetch items through `serviceFactory` inside lambdas, and pass
 * dictionary factories as delegates so a picker dialog is only built when a lookup asks for it.
 * Top-level dictionary presenters are then registered with the form manager. Lookup controllers
 * are subscribed to the event bus together with the view that hosts them. The default customer is
 * cached in `_defaultЗаказчикInitialized` and `_defaultЗаказчик`, shared by every customer lookup
 * this factory creates.
 */
using System.Linq;

namespace Costs.Presentation
{
    internal partial class UIFactory : IUIFactory, Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider, Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IPresenterProvider, Costs.Presentation.Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
        /// <summary>
        /// Builds the expense-limit dictionary. Editing is allowed only when the current user may
        /// update `ЛимитРасходов`, and the presenter is registered in the form manager before it is
        /// returned.
        /// </summary>
        public virtual Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Лимиты.ЛимитРасходов> CreateЛимитРасходовDictionary()
        {
            // The view is held in a local so the editor factory below can close over it and read
            // its filter later.
            Costs.Presentation.View.Dictionary.ЛимитРасходовDictionaryView lимитРасходовDictionaryView = new Costs.Presentation.View.Dictionary.ЛимитРасходовDictionaryView(this.элементЛимитаTransformerProvider, this.moduleSettings.Подразделения, this);
            // Both the editor factory and its customer provider are lambdas, so the customer is
            // read from the view's `ГодЗаказчикFilter` when the editor needs it, not when the
            // dictionary is opened. If the user changes the filter between two edits, each editor
            // sees the customer selected at that moment.
            return this.RegisterInFormManager<Costs.Presentation.Presenters.ЛимитРасходовDictionaryPresenter>(new Costs.Presentation.Presenters.ЛимитРасходовDictionaryPresenter(Costs.Tools.KnownPresenters.ЛимитРасходовDictionary.Id, lимитРасходовDictionaryView, this.serviceFactory.GetЛимитРасходовService(), new System.Func<Mirivex.UICommon.IModalEditor<Costs.Domain.Лимиты.ЛимитРасходов>>(() => this.CreateЛимитРасходовEditor(() => lимитРасходовDictionaryView.ГодЗаказчикFilter.Заказчик.Value)), this.moduleSettings, this.serviceFactory.GetKeyValueStorage(), this.GetВидРасходаService())
            {
                AllowEdit = this.IsAllowedToUpdate<Costs.Domain.Лимиты.ЛимитРасходов>()
            }, null);
        }

        /// <summary>
        /// Builds the supplier lookup. Items come from `GetAll` through a lambda, so the service is
        /// called when the data source fills, not here. `CreateПоставщикDictionary` is passed as a
        /// method group, which yields a fresh dictionary each time the lookup invokes it.
        /// </summary>
        public Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.Поставщик> CreateПоставщикLookupController(Mirivex.UICommon.ILookupView<Costs.Domain.Справочники.Поставщик> lookupControl, Mirivex.UICommon.IView view)
        {
            Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.Поставщик> lookupEditDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.Поставщик>(() => this.serviceFactory.GetПоставщикService().GetAll(), lookupControl, new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.Поставщик>>(this.CreateПоставщикDictionary), null, null);
            // The hosting view is passed together with the data source, which ties this
            // subscription to that view.
            this.eventBus.SubscribeLookupControllerToEventBus<Costs.Domain.Справочники.Поставщик>(lookupEditDataSource, view);
            return lookupEditDataSource;
        }

        /// <summary>
        /// Same wiring as the supplier lookup, applied to responsible persons.
        /// </summary>
        public Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.ОтветственноеЛицо> CreateОтветственноеЛицоLookupController(Mirivex.UICommon.ILookupView<Costs.Domain.Справочники.ОтветственноеЛицо> lookupControl, Mirivex.UICommon.IView view)
        {
            Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.ОтветственноеЛицо> lookupEditDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.ОтветственноеЛицо>(() => this.serviceFactory.GetОтветственноеЛицоService().GetAll(), lookupControl, new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.ОтветственноеЛицо>>(this.CreateОтветственноеЛицоDictionary), null, null);
            this.eventBus.SubscribeLookupControllerToEventBus<Costs.Domain.Справочники.ОтветственноеЛицо>(lookupEditDataSource, view);
            return lookupEditDataSource;
        }

        /// <summary>
        /// Builds the customer lookup from the customer service. It uses the cached default
        /// customer, and it asks the data source to select the first item by default before
        /// subscribing it to the event bus.
        /// </summary>
        public Costs.Presentation.Presenters.ЗаказчикLookupEditDataSource CreateЗаказчикLookupController(Mirivex.UICommon.ILookupView<Costs.Domain.Заказчик> lookupControl, Mirivex.UICommon.IView view)
        {
            // Taken from the per-factory cache, so at most one `GetAll` call is spent finding the
            // default across all customer lookups.
            Costs.Domain.Заказчик defaultЗаказчик = this.GetDefaultЗаказчик();
            Costs.Presentation.Presenters.ЗаказчикLookupEditDataSource lookupEditDataSource = new Costs.Presentation.Presenters.ЗаказчикLookupEditDataSource(this.serviceFactory.GetЗаказчикService(), lookupControl, new System.Func<Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Заказчик>>(this.CreateЗаказчикDictionary), defaultЗаказчик);
            lookupEditDataSource.SelectFirstByDefault();
            this.eventBus.SubscribeLookupControllerToEventBus<Costs.Domain.Заказчик>(lookupEditDataSource, view);
            return lookupEditDataSource;
        }

        /// <summary>
        /// Returns the only customer when exactly one exists, otherwise null, and computes this
        /// once per factory instance. Example: one customer in the service gives that customer;
        /// zero or three give null. `Single` cannot throw here because it only runs when `Count` is
        /// 1.
        /// </summary>
        public Costs.Domain.Заказчик GetDefaultЗаказчик()
        {
            bool flag = !this._defaultЗаказчикInitialized;
            if (flag)
            {
                System.Collections.Generic.IList<Costs.Domain.Заказчик> items = this.ServiceFactory.GetЗаказчикService().GetAll();
                // The flag is set whatever the result, so a null outcome is cached as well. A
                // customer added or removed later does not change the default returned by this
                // factory instance.
                this._defaultЗаказчикInitialized = true;
                this._defaultЗаказчик = null;
                bool flag2 = items.Count == 1;
                if (flag2)
                {
                    this._defaultЗаказчик = items.Single<Costs.Domain.Заказчик>();
                }
            }
            return this._defaultЗаказчик;
        }

        public Costs.Presentation.Presenters.ОрганизаторТорговLookupController CreateОрганизаторТорговLookupController(Mirivex.UICommon.ILookupView<Costs.Domain.ОрганизаторТоргов> lookupControl)
        {
            return new Costs.Presentation.Presenters.ОрганизаторТорговLookupController(this.serviceFactory.GetОрганизаторТорговService(), lookupControl, new System.Func<Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.ОрганизаторТоргов>>(this.CreateОрганизаторТорговDictionary));
        }

        /// <summary>
        /// Builds the expense-limit editor. Each lookup on the edit view is given its inner data
        /// source: КБК, article (through the shared nullable setup), funding source tree, customer
        /// and department tree. The mapper and the editor are created last. The same
        /// `заказчикProvider` goes to both the view and the editor, so both read the customer
        /// through the same delegate.
        /// </summary>
        private Mirivex.UICommon.IModalEditor<Costs.Domain.Лимиты.ЛимитРасходов> CreateЛимитРасходовEditor(System.Func<Costs.Domain.Заказчик> заказчикProvider)
        {
            Costs.Presentation.View.Editors.ЛимитРасходовEditView view = new Costs.Presentation.View.Editors.ЛимитРасходовEditView(this.moduleSettings.Заказчики, this.moduleSettings.Подразделения, this.элементЛимитаTransformerProvider);
            view.SetЗаказчикProvider(заказчикProvider);
            // КБК items load asynchronously, so opening the editor does not wait for that call.
            view.КБКDataSourceWrapper.InnerDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.КБК>(() => this.serviceFactory.GetКБКService().GetAll(), view.КБКDataSourceWrapper.View, new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.КБК>>(this.CreateКБКDictionary), null, null)
            {
                AsyncFilling = true
            };
            // Article wiring is delegated to the shared helper, which receives the wrapper and its
            // view.
            this.SetupNullableСтатьяDataSourceWrapper(view.СтатьяDataSourceWrapper, view.СтатьяDataSourceWrapper.View);
            view.ИсточникФинансированияDataSourceWrapper.InnerDataSource = new Costs.Presentation.Presenters.DataSources.ИсточникФинансированияDataSource(view.ИсточникФинансированияDataSourceWrapper.View, new System.Func<System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.ИсточникФинансирования>>>(this.GetИсточникиФинансированияTree), new System.Func<Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.ИсточникФинансирования>>(this.CreateИсточникФинансированияDictionary), null);
            // Reusing `CreateЗаказчикLookupController` gives this field the cached default
            // customer, select-first behaviour and an event-bus subscription tied to this edit
            // view.
            Costs.Presentation.Presenters.ЗаказчикLookupEditDataSource lookupEditDataSource = this.CreateЗаказчикLookupController(view.Заказчик.View, view);
            // Asynchronous filling is switched on only after the factory has already called
            // `SelectFirstByDefault`.
            lookupEditDataSource.AsyncFilling = true;
            view.Заказчик.InnerDataSource = lookupEditDataSource;
            // The boolean sits in the same position as `allowNull` in the unit-of-measure data
            // source further down, so a department may be left empty here.
            view.Подразделение.InnerDataSource = new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.Справочники.Подразделение>(view.Подразделение.View, new System.Func<System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.Справочники.Подразделение>>>(this.GetПодразделениеDictionaryTree), new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.Подразделение>>(this.CreateПодразделениеDictionary), true, null, null);
            // The mapper is created only after every `InnerDataSource` has been assigned on the
            // view.
            Costs.Presentation.UIMappings.ЛимитРасходовUIMap map = new Costs.Presentation.UIMappings.ЛимитРасходовUIMap(view);
            return new Costs.Presentation.Presenters.Editors.ЛимитРасходовEditor(view, map, this.serviceFactory.GetЛимитРасходовService(), заказчикProvider);
        }

        /// <summary>
        /// Editable article dictionary, used where articles are maintained directly.
        /// </summary>
        public virtual Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Статья> CreateСтатьяDictionary()
        {
            return this.CreateСтатьяDictionaryInternal(true);
        }

        /// <summary>
        /// Read-only article dictionary. The article editor uses it to pick a parent article, so
        /// choosing a parent cannot also edit articles.
        /// </summary>
        public virtual Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Статья> CreateСтатьяReadOnlyDictionary()
        {
            return this.CreateСтатьяDictionaryInternal(false);
        }

        /// <summary>
        /// Shared builder for both article dictionaries. A new view and presenter are made per
        /// call, and the edit permission is exactly the flag passed in, not a security check. Each
        /// call registers a new presenter in the form manager.
        /// </summary>
        protected Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Статья> CreateСтатьяDictionaryInternal(bool bAllowEdit)
        {
            Costs.Presentation.View.Dictionary.СтатьяDictionaryView view = new Costs.Presentation.View.Dictionary.СтатьяDictionaryView();
            Costs.Presentation.View.Dictionary.СтатьяDictionaryView view2 = view;
            Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Costs.Domain.Статья> dictionaryPresenter = new Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Costs.Domain.Статья>(Costs.Tools.KnownPresenters.СтатьяDictionary.Id, view2, this.serviceFactory.GetСтатьяService(), new System.Func<Mirivex.UICommon.IModalEditor<Costs.Domain.Статья>>(this.CreateСтатьяEditor));
            dictionaryPresenter.AllowEdit = bAllowEdit;
            return this.RegisterInFormManager<Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Costs.Domain.Статья>>(dictionaryPresenter, null);
        }

        /// <summary>
        /// Procurement-method dictionary. `AllowEdit` is not set here, so the presenter keeps its
        /// own default.
        /// </summary>
        public virtual Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.СпособЗакупки> CreateСпособзакупкиDictionary()
        {
            Costs.Presentation.Forms.Справочники.СпособЗакупкиDictionaryView view = new Costs.Presentation.Forms.Справочники.СпособЗакупкиDictionaryView();
            Costs.Presentation.Forms.Справочники.СпособЗакупкиDictionaryPresenter dictionaryPresenter = new Costs.Presentation.Forms.Справочники.СпособЗакупкиDictionaryPresenter(Costs.Tools.KnownPresenters.СпособЗакупкиDictionary.Id, view, this.serviceFactory.GetСпособЗакупкиService(), new System.Func<Mirivex.UICommon.IModalEditor<Costs.Domain.СпособЗакупки>>(this.CreateСпособЗакупкиEditor));
            return this.RegisterInFormManager<Costs.Presentation.Forms.Справочники.СпособЗакупкиDictionaryPresenter>(dictionaryPresenter, null);
        }

        /// <summary>
        /// The edit view receives a tree provider that takes a mode. Each call goes through
        /// `GetСпособыЗакупкиTree`, so the tree is rebuilt from the service and settings on every
        /// request rather than cached.
        /// </summary>
        private Mirivex.UICommon.IModalEditor<Costs.Domain.СпособЗакупки> CreateСпособЗакупкиEditor()
        {
            Costs.Presentation.Forms.Справочники.СпособЗакупкиEditView view = new Costs.Presentation.Forms.Справочники.СпособЗакупкиEditView((Costs.Domain.СпособыЗакупкиTreeMode mode) => this.GetСпособыЗакупкиTree(mode));
            Costs.Presentation.UIMappings.СпособЗакупкиUIMapper map = new Costs.Presentation.UIMappings.СпособЗакупкиUIMapper(view);
            return new Costs.Presentation.Forms.Справочники.СпособЗакупкиPresenter(view, map, this.serviceFactory.GetСпособЗакупкиService());
        }

        /// <summary>
        /// Article editor. The parent-article lookup shows items arranged as a hierarchy and allows
        /// null, so an article can be a root.
        /// </summary>
        private Mirivex.UICommon.IModalEditor<Costs.Domain.Статья> CreateСтатьяEditor()
        {
            Costs.Presentation.View.Editors.СтатьяEditView editView = new Costs.Presentation.View.Editors.СтатьяEditView();
            editView.ГлавнаяСтатья.InnerDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Статья>(() => this.serviceFactory.GetСтатьяService().GetAll(), editView.ГлавнаяСтатья.View, new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Статья>>(this.CreateСтатьяReadOnlyDictionary), new Mirivex.Presentation.ItemsOrganizers.HierarchyItemsOrganizer<Costs.Domain.Статья>(), null).AllowNull();
            // Validation runs `HasLoop` on the edited article. Example: if A has parent B and the
            // user makes B's parent A, a loop exists and an error is returned asking for a
            // different parent article. Without a loop the result is `Ok`.
            return new Costs.Controls.ModalPersistingEntityEditor<Costs.Domain.Статья>(editView, new Costs.Presentation.UIMappings.СтатьяUIMapper(editView), this.serviceFactory.GetСтатьяService())
            {
                Validate = (Costs.Domain.Статья x) => !Mirivex.Clr.HierarchyHelper.HasLoop(x) ? Mirivex.Clr.Standard.ValidationResult.Ok : Mirivex.Clr.Standard.ValidationResult.Error("Нарушена ацикличность! Необходимо выбрать другую главную статью!")
            };
        }

        /// <summary>
        /// User dictionary. Edit rights come from the update permission for `SecurityUser`. A modal
        /// instance is returned without registration, while a non-modal one is registered in the
        /// form manager like the other dictionaries.
        /// </summary>
        public Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Security.SecurityUser> CreateSecurityUserDictionary(bool isModal)
        {
            Costs.Presentation.Forms.MainForm.Пользователи.ПользователиPresenter presenter = new Costs.Presentation.Forms.MainForm.Пользователи.ПользователиPresenter(new Costs.Presentation.View.Dictionary.SecurityUserDictionaryView
            {
                IsModal = isModal
            }, this.serviceFactory.GetSecurityUserService(), this.serviceFactory.GetЗаказчикService());
            presenter.AllowEdit = this.IsAllowedToUpdate<Costs.Domain.Security.SecurityUser>();
            if (!isModal)
            {
                return this.RegisterInFormManager<Costs.Presentation.Forms.MainForm.Пользователи.ПользователиPresenter>(presenter, null);
            }
            return presenter;
        }

        /// <summary>
        /// Editable expense-category dictionary.
        /// </summary>
        public virtual Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Справочники.КатегорияРасходов> CreateКатегорияРасходовDictionary()
        {
            return this.КатегорияРасходовDictionaryInternal(true);
        }

        /// <summary>
        /// Read-only variant, used by the category editor as the picker for a parent category.
        /// </summary>
        public virtual Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Справочники.КатегорияРасходов> CreateКатегорияРасходовReadOnlyDictionary()
        {
            return this.КатегорияРасходовDictionaryInternal(false);
        }

        /// <summary>
        /// Same shape as the article builder. The `AllowEdit` argument becomes the presenter's
        /// permission as is, and a new registered presenter is produced per call.
        /// </summary>
        private Mirivex.UICommon.IDictionaryPresenter<Costs.Domain.Справочники.КатегорияРасходов> КатегорияРасходовDictionaryInternal(bool AllowEdit)
        {
            Costs.Presentation.Forms.Справочники.КатегорииРасходов.КатегорияРасходовDictionaryView view = new Costs.Presentation.Forms.Справочники.КатегорииРасходов.КатегорияРасходовDictionaryView();
            Costs.Presentation.Forms.Справочники.КатегорииРасходов.КатегорияРасходовDictionaryView view2 = view;
            Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Costs.Domain.Справочники.КатегорияРасходов> dictionaryPresenter = new Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Costs.Domain.Справочники.КатегорияРасходов>(Costs.Tools.KnownPresenters.КатегорияРасходовDictionary.Id, view2, this.serviceFactory.GetКатегорияРасходовService(), new System.Func<Mirivex.UICommon.IModalEditor<Costs.Domain.Справочники.КатегорияРасходов>>(this.CreateКатегорияРасходовEditor));
            dictionaryPresenter.AllowEdit = AllowEdit;
            return this.RegisterInFormManager<Mirivex.Presentation.ListPresenters.ModalItemEditorDictionaryPresenter<Costs.Domain.Справочники.КатегорияРасходов>>(dictionaryPresenter, null);
        }

        /// <summary>
        /// Expense-category editor. It wires the parent-category lookup, the ОКПД2 classifier field
        /// and a loop check on the hierarchy.
        /// </summary>
        private Mirivex.UICommon.IModalEditor<Costs.Domain.Справочники.КатегорияРасходов> CreateКатегорияРасходовEditor()
        {
            Costs.Presentation.View.Editors.КатегорияРасходовEditView editView = new Costs.Presentation.View.Editors.КатегорияРасходовEditView();
            // The parent lookup fills asynchronously, arranges items as a hierarchy and accepts
            // null so a category can be a root.
            editView.СтаршаяКатегория.InnerDataSource = new Mirivex.Presentation.DataSources.LookupEditDataSource<Costs.Domain.Справочники.КатегорияРасходов>(() => this.serviceFactory.GetКатегорияРасходовService().GetAll(), editView.СтаршаяКатегория.View, new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.КатегорияРасходов>>(this.CreateКатегорияРасходовReadOnlyDictionary), new Mirivex.Presentation.ItemsOrganizers.HierarchyItemsOrganizer<Costs.Domain.Справочники.КатегорияРасходов>(), null)
            {
                AsyncFilling = true
            }.AllowNull();
            // The view builds its ОКПД2 classifier presenter on demand from a `PresenterId`
            // through this delegate.
            editView.ОКПД2PresenterCreator = new System.Func<Mirivex.UICommon.PresenterId, Mirivex.Presentation.IКлассификаторСЛукапомИПереключениемPresenter>(this.CreateОКПД2_КПЕС2008Presenter);
            // The adapter exposes the field's value as the element's code string and turns a code
            // back into an element through `Actual.GetЭлемент`. The entity therefore stores only
            // the code, and resolution always uses the service's current `Actual` classifier.
            editView.ОКПД2Wrapper.InnerDataSource = new Mirivex.UICommon.DataSourceAdapter<Costs.Decree.Dictionary.Interfaces.IЭлементСправочника, string>(editView.ОКПД2Wrapper.View, (Costs.Decree.Dictionary.Interfaces.IЭлементСправочника z) => z.Код, (string z) => this.ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));
            Costs.Presentation.UIMappings.КатегорияРасходовUIMapper map = new Costs.Presentation.UIMappings.КатегорияРасходовUIMapper(editView);
            // The same acyclicity rule as articles is applied, with an error that asks for a
            // different parent category.
            return new Costs.Controls.ModalPersistingEntityEditor<Costs.Domain.Справочники.КатегорияРасходов>(editView, map, this.serviceFactory.GetКатегорияРасходовService())
            {
                Validate = (Costs.Domain.Справочники.КатегорияРасходов x) => !Mirivex.Clr.HierarchyHelper.HasLoop(x) ? Mirivex.Clr.Standard.ValidationResult.Ok : Mirivex.Clr.Standard.ValidationResult.Error("Нарушена ацикличность! Необходимо выбрать другую старшую категорию расходов!")
            };
        }

        /// <summary>
        /// Builds the procurement-method tree for the given mode. Both the description provider and
        /// the tree builder use the law configured in module settings, so changing that setting
        /// changes which methods and descriptions appear.
        /// </summary>
        private System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.СпособЗакупки>> GetСпособыЗакупкиTree(Costs.Domain.СпособыЗакупкиTreeMode mode)
        {
            return new Costs.Domain.СпособЗакупкиTreeBuilder(new Costs.Infrastructure.Tools.СпособЗакупкиDescriptionProvider(this.moduleSettings.ИспользуемыйЗакон), this.moduleSettings.ИспользуемыйЗакон, this.serviceFactory.GetСпособЗакупкиService()).GetСпособЗакупкиTreeBuilder(mode);
        }

        /// <summary>
        /// Unit-of-measure data source in two layers. A tree combo source works on tree elements
        /// built from the ОКЕИ service list, and a `DataSourceAdapter` converts between tree
        /// elements and `ЕдиницаИзмерения` through the helper. `allowNull` defaults to true.
        /// </summary>
        public Mirivex.UICommon.IDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения> CreateЕдиницаИзмеренияController(Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase> lookupControl, bool allowNull = true)
        {
            // Wrapped in a lambda so the classifier presenter is only built when the dictionary is
            // actually opened.
            System.Func<Mirivex.Presentation.КлассификаторPresenter> func = () => this.CreateЕдиницаИзмеренияИГруппыPresenter();
            // Fetched once and captured by the tree lambda, so each refill calls `GetList` on this
            // same service instance.
            Costs.Domain.ReadonlyСправочники.OkeiService okeiService = this.GetOkeiService();
            // `func()` runs inside the dictionary lambda, so each open gets a new classifier
            // presenter wrapped as a lookup dictionary.
            Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase> source = new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(lookupControl, () => new DictionaryTreeBuilder<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>().GetTreeNodes(okeiService.GetList()), () => new Costs.Tools.КлассификаторToLookupDictionaryAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(func()), allowNull, null, null);
            // The helper shares the captured ОКЕИ service, so conversions in both directions
            // resolve against the same source as the tree.
            Costs.Domain.ЛекарственныеПрепараты.ЕдиницаИзмеренияЛекарстваHelper helper = new Costs.Domain.ЛекарственныеПрепараты.ЕдиницаИзмеренияЛекарстваHelper(okeiService);
            return new Mirivex.UICommon.DataSourceAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase, Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения>(source, new System.Func<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase, Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения>(helper.TreeElementToЕдиницаИзмерения), new System.Func<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения, Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(helper.ЕдиницаИзмеренияToTreeElement));
        }

        /// <summary>
        /// Builds the PVC item search presenter over a new view.
        /// </summary>
        private Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх.IПоискИзделийПвхPresenter CreateПоискИзделийПвхPresenter()
        {
            return new Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх.ПоискИзделийПвхPresenter(new Costs.Presentation.Forms.НМЦК.ПВХ.ПоискИзделийПвх.ПоискИзделийПвхView());
        }

        /// <summary>
        /// Classifier presenter for general units and their groups, built over the ОКЕИ warehouse.
        /// Multi-select is off, so the lookup receives exactly one chosen unit.
        /// </summary>
        private Mirivex.Presentation.КлассификаторPresenter CreateЕдиницаИзмеренияИГруппыPresenter()
        {
            Costs.Tools.ЕдиницаИзмеренияView view = new Costs.Tools.ЕдиницаИзмеренияView(this.GetOkeiWharehouseНсиService().Warehouse)
            {
                Text = Costs.Tools.KnownPresenters.ЕдиницаИзмеренияИГруппы.Title,
                MultiSelect = false
            };
            return new Mirivex.Presentation.КлассификаторPresenter(Costs.Tools.KnownPresenters.ЕдиницаИзмеренияИГруппы.Id, view);
        }

        /// <summary>
        /// Dosage-unit variant of the unit data source. The tree comes from the drug ОКЕИ service
        /// and the classifier presenter from the caller's creator. Conversion uses the drug-unit
        /// helper instead of one built over the general ОКЕИ service.
        /// </summary>
        private Mirivex.UICommon.IDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения> CreateЕдиницаИзмеренияДозировкиController(Mirivex.Controls.TreeComboLookupControls.TreeComboLookupControl<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase> lookupControl, System.Func<Mirivex.Presentation.КлассификаторPresenter> классификаторPresenterCreator, bool allowNull)
        {
            return new Mirivex.UICommon.DataSourceAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase, Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения>(new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(lookupControl, () => new DictionaryTreeBuilder<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>().GetTreeNodes(this.GetDrugOkeiНсиService().GetList()), () => new Costs.Tools.КлассификаторToLookupDictionaryAdapter<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(классификаторPresenterCreator()), allowNull, null, null), new System.Func<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase, Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения>(this.GetЕдиницаИзмеренияЛекарстваHelper().TreeElementToЕдиницаИзмерения), new System.Func<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения, Costs.Domain.ReadonlyСправочники.ЕдиницаИзмеренияTreeElementBase>(this.GetЕдиницаИзмеренияЛекарстваHelper().ЕдиницаИзмеренияToTreeElement));
        }

        /// <summary>
        /// Same as the general unit classifier, but backed by the drug ОКЕИ warehouse and using the
        /// dosage presenter id and title.
        /// </summary>
        private Mirivex.Presentation.КлассификаторPresenter CreateЕдиницаИзмеренияДозировкиPresenter()
        {
            Costs.Tools.ЕдиницаИзмеренияView view = new Costs.Tools.ЕдиницаИзмеренияView(this.GetDrugOkeiНсиWarehouseService().Warehouse)
            {
                Text = Costs.Tools.KnownPresenters.ЕдиницаИзмеренияДозировки.Title,
                MultiSelect = false
            };
            return new Mirivex.Presentation.КлассификаторPresenter(Costs.Tools.KnownPresenters.ЕдиницаИзмеренияДозировки.Id, view);
        }

        /// <summary>
        /// Picks the unit source for a field. Dosage units are used only when both flags are true;
        /// otherwise general units are used. Example: a drug ОКПД with no drug selected (true,
        /// false) gets general units. Both branches allow an empty value.
        /// </summary>
        private Mirivex.UICommon.IDataSource<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения> ЕдиницаИзмеренияDataSourceProvider(bool этоЛекарственныйОкпд, bool выбраноЛекарство, Mirivex.Presentation.DataSources.DataSourceWrapperBad<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения, Mirivex.Controls.TreeComboLookupControls.ЕдиницаИзмеренияLookupControl> единицаИзмеренияDataSourceWrapper)
        {
            if (!этоЛекарственныйОкпд || !выбраноЛекарство)
            {
                return this.CreateЕдиницаИзмеренияController(единицаИзмеренияDataSourceWrapper.View, true);
            }
            return this.CreateЕдиницаИзмеренияДозировкиController(единицаИзмеренияDataSourceWrapper.View, new System.Func<Mirivex.Presentation.КлассификаторPresenter>(this.CreateЕдиницаИзмеренияДозировкиPresenter), true);
        }

        /// <summary>
        /// Loads client settings stored under the key "AdditionalConfig". If nothing is stored yet,
        /// a default instance is created and saved at once, so later loads return a stored object.
        /// The result is not cached, so every call loads again through the persister.
        /// </summary>
        public ClientConfig GetClientConfig()
        {
            Mirivex.Clr.IPersister<ClientConfig> configPersister = this.GetConfigPersister<ClientConfig>("AdditionalConfig");
            ClientConfig clientConfig = configPersister.Load();
            bool flag = clientConfig == null;
            if (flag)
            {
                clientConfig = new ClientConfig();
                configPersister.Save(clientConfig);
            }
            return clientConfig;
        }
    }
}
