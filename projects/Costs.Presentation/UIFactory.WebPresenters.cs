/*
 * Assembles the application's price-calculation, web-tool, import and purchase-creation screens.
 * Each method creates a view, fetches the services it needs from serviceFactory or the local Get
 * helpers, and passes them with a KnownPresenters id into a presenter. Most methods then hand the
 * presenter to RegisterInFormManager and return its result. Collaborating screens are passed as
 * delegates or method groups, so they are created only when the receiving presenter calls them.
 * The web presenters share CreateWebReferencesProvider, the logger, the customer service and, for
 * most of them, GetClientSettingsDetachedWeb().
 */
using System;
using System.Linq;
using Costs.Presentation.Presenters.Editors;
using NLog;
using Mirivex.Clr;
using Mirivex.Controls.EditableDxGrid;
using Costs.Presentation.Forms.Аналитики;
using Costs.Tools;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.Forms.PaperDocsGenerator;
using Costs.Presentation.Forms.WebInstruments.WebView;
using Microsoft.Win32;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System.Windows.Forms;
using Costs.Infrastructure;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК;
using Costs.Domain.РасчетНМЦК.АнализРынка;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Domain.РасчетНМЦК.ПВХ;
using Costs.Domain.ServerInteraction;
using Costs.Presentation.Forms.Аналитики.АналитикаЭкономия;
using Costs.Presentation.View;
using Costs.Presentation.Forms.WebInstruments;
using Costs.Presentation.Forms.WebInstruments.WebНмцкАР;
using Costs.Presentation.Forms.WebInstruments.WebОкпд;
using Costs.Presentation.Forms.НМЦК;
using Costs.Presentation.Forms.НМЦК.Лекарства;
using Costs.Presentation.Forms.НМЦК.ПВХ;
using Costs.Presentation.Presenters;
using Costs.Presentation.Forms.WebInstruments.WebНмцкЛп;
using Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок;
using Costs.Presentation.Forms.WebInstruments.WebПроверкаКонтрагента;
using Costs.Presentation.Forms.WebInstruments.WebСуммаПрописьюИндс;
using Costs.Presentation.Forms.WebInstruments.WebНмцкГсм;
using Costs.Presentation.Forms.WebInstruments.WebНмцкОхрана;
using Costs.Presentation.Forms.WebInstruments.WebИИЭкспертПоЗакону;
using Costs.Presentation.Forms.WebNews;
using Costs.Presentation.Forms.НМЦК.АнализРынка;
using Costs.Presentation.Forms.НМЦК.МедИзделия;
using Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба;
using Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства;
using Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК;
using Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед;
using Costs.Presentation.Forms.ИсторияВыгрузокВЕис;
using IPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IPresenterProvider;
using IРасшифровкаЛимитаPresenterProvider = Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider;

namespace Costs.Presentation
{
	internal partial class UIFactory : IUIFactory, IРасшифровкаЛимитаPresenterProvider, IPresenterProvider, IAggregateRootEditorFactory
	{
		/// <summary>
		/// Builds the price-entry screen for one drug calculation row; the returned presenter goes
		/// straight back to the caller without RegisterInFormManager, unlike most presenters here.
		/// </summary>
		public IRunable CreateВводЦенИзКПдляРасчетаНМЦКPresenter(СтрокаРасчетаНМЦКДляЛекарств row,
			НМЦКRowEditHandler onEdited, int выбратьЦенНеБолее, Func<IТочностьРасчетаНМЦК> точностьProvider)
		{
			var editView = new ВводЦенИзКПдляРасчетаНМЦКПоЛекарствамView();
			// The view must exist first because the list presenter is built over the grid view
			// held by its wrapper; assigning it back as InnerDataSource makes the grid and the
			// presenter work on the same list.
			var editableObjectListPresenter = CreateОчисткаСредневзвешеннойЦены_КП_InGridEditedListPresenter(точностьProvider, editView.ЦеныWrapper.View);
			editView.ЦеныWrapper.InnerDataSource = editableObjectListPresenter;
			return new ВводЦенИзКПдляРасчетаНМЦКпоЛекарствамPresenter(KnownPresenters.ВводЦенИзКПдляРасчетаНМЦК.Id, editView, editableObjectListPresenter, row, onEdited, выбратьЦенНеБолее, точностьProvider);
		}
		/// <summary>
		/// isModal defaults to false and is applied to the view before the grid, the OKPD lookup
		/// and the regions are wired, all before the presenter is created and registered.
		/// </summary>
		public IRunable CreateПоискПоставокЛпВЕИСPresenter(РасчетНМЦКДляЛекарств расчет, СтрокаРасчетаНМЦКДляЛекарств editedRow,
			НМЦКRowEditHandler onEdited, int выбратьЦенНеБолее, Func<IТочностьРасчетаНМЦК> точностьProvider, bool isModal = false)
		{
			var view = new ПоискПоставокЛпВЕисView(serviceFactory.GetПоискКТРУService(), GetРегионыНсиService(), GetOkeiService(), ServiceFactory.GetОкпд2Service()) { IsModal = isModal };
			var editableObjectListPresenter = CreateОчисткаСредневзвешеннойЦеныInGridEditedListPresenter(точностьProvider, view.ЦеныWrapper.View);
			view.ЦеныWrapper.InnerDataSource = editableObjectListPresenter;
			var searchView = view.ПоискПоставщиковControl;
			// Stored as a method group, so the search control can open an OKPD picker whenever it
			// needs one instead of receiving a ready instance.
			searchView.ОКПДPresenterCreator = CreateОКПД2_КПЕС2008Presenter;
			
			// Converts between an element and its code: element to its Код, and a code back to an
			// element looked up in the Actual OKPD2 directory, so the wrapper can hold plain
			// codes.
			searchView.ОКПДWrapper.InnerDataSource =
				new DataSourceAdapter<IЭлементСправочника, string>(
					searchView.ОКПДWrapper.View,
					z => z.Код,
					z => ServiceFactory.GetОкпд2Service().Actual.GetЭлемент(z));

			// OfType keeps only РегионКЛАДР entries from the region list. The items have to be
			// loaded before ResetToDefault and SetDefaultRegion, because those pick from what the
			// data source already holds.
			searchView.РегионыDataSource.InitItems(GetРегионыНсиService().GetList().OfType<РегионКЛАДР>());
			searchView.РегионыDataSource.ResetToDefault();
			searchView.SetDefaultRegion(SuggestRegion());
			// CreateРасчетНмцкДляЛекарствPresenter is passed uncalled, so the search presenter can
			// open a calculation editor when it needs one.
			return RegisterInFormManager(new ПоискПоставокЛпВЕисPresenter(KnownPresenters.ПоискПоставщиковДляЛекарств.Id, view, searchView,
				editableObjectListPresenter, new MessageView(), расчет, editedRow, 
				onEdited,
				serviceFactory.GetПоискПоставщиковЛекарствRemoteService(),
				CreateРасчетНмцкДляЛекарствPresenter,
				выбратьЦенНеБолее, точностьProvider, GetOkeiService() ));
		}

		/// <summary>
		/// The add delegate ignores its argument and always opens a new blank calculation
		/// presenter. Being virtual, a subclass can swap the whole dictionary.
		/// </summary>
		public virtual IDictionaryPresenter<РасчетНМЦКДляЛекарств> CreateРасчетНМЦКДляЛекарствDictionary()
		{
			var view = new РасчетНМЦКДляЛекарствDictionaryView();
			var presenter = new РасчетНМЦКДляЛекарствDictionaryPresenter(KnownPresenters.РасчетНМЦКДляЛекарствDictionary.Id, view, GetРасчетНМЦКДляЛекарствRemoteService(),
				add => CreateРасчетНмцкДляЛекарствPresenter(),
				new MessageView(view),
				serviceFactory.GetПоискПредельныхЦенЛекарствRemoteService(),
				serviceFactory.GetЗаказчикService());
			return RegisterInFormManager(presenter);
		}

		/// <summary>
		/// The dictionary is passed as a lambda, so it is created and registered only when the web
		/// page asks for it, and again on every such request.
		/// </summary>
		public WebНмцкЛпPresenter CreateWebНмцкЛпPresenter()
		{
			var view = new WebНмцкЛпView { IsModal = false };

			return RegisterInFormManager(new WebНмцкЛпPresenter(
				KnownPresenters.WebНмцкЛп.Id,
				view,
				() => CreateРасчетНМЦКДляЛекарствDictionary(), new MessageView(view),
				CreateWebReferencesProvider(),
				logger, serviceFactory.GetЗакупкаService(), serviceFactory.GetЗаказчикService(),
				GetClientSettingsDetachedWeb()));
		}
		/// <summary>
		/// Same pattern as the drug dictionary: the add delegate discards its argument and starts a
		/// new calculation presenter.
		/// </summary>
		public virtual IDictionaryPresenter<РасчетНМЦКПвх> CreateРасчетНМЦКПвхDictionary()
		{
			var view = new РасчетНМЦКПвхDictionaryView();
			var presenter = new РасчетНМЦКПвхDictionaryPresenter(KnownPresenters.РасчетНМЦКПвхDictionary.Id, view, serviceFactory.GetРасчетНМЦКПвхRemoteService(),
				add => CreateРасчетНмцкПвхPresenter());
			return RegisterInFormManager(presenter);
		}
		/// <summary>
		/// Besides the add delegate, it receives CreateWebНмцкАнализРынкаPresenter, so the
		/// dictionary can open the matching web tool.
		/// </summary>
		public virtual IDictionaryPresenter<РасчетНМЦКАнализРынка> CreateРасчетНМЦКАнализРынкаDictionary()
		{
			var view = new РасчетНМЦКАнализРынкаDictionaryView();
			var presenter = new РасчетНМЦКАнализРынкаDictionaryPresenter(KnownPresenters.РасчетНМЦКАнализРынкаDictionary.Id, view, serviceFactory.GetРасчетНМЦКАнализРынкаRemoteService(),
				add => CreateРасчетНмцкАнализРынкаPresenter(), CreateWebНмцкАнализРынкаPresenter, new MessageView());
			return RegisterInFormManager(presenter);
		}
		/// <summary>
		/// Same dictionary pattern, with the add delegate again discarding its argument.
		/// </summary>
		public virtual IDictionaryPresenter<РасчетНМЦКМедИзделия> CreateРасчетНМЦКМедИзделияDictionary()
		{
			var view = new РасчетНМЦКМедИзделияDictionaryView();
			var presenter = new РасчетНМЦКМедИзделияDictionaryPresenter(KnownPresenters.РасчетНМЦКМедИзделияDictionary.Id, view, serviceFactory.GetРасчетНМЦКМедИзделияRemoteService(),
				add => CreateРасчетНмцкМедИзделияPresenter());
			return RegisterInFormManager(presenter);
		}
		/// <summary>
		/// Returned without form-manager registration. The view comes from the Rebranding namespace
		/// instead of the usual form folders.
		/// </summary>
		public virtual LicenseRequestPresenter CreateЛицензияPresenter()
		{
			return new LicenseRequestPresenter(
				KnownPresenters.LicenseRequest.Id,
				new Rebranding.View.LicenseRequestForm(),
				serviceFactory.GetUtilityService(),
				new MessageView());
		}
		/// <summary>
		/// GetLicenseInfo() runs once here, at construction, so the presenter keeps the licence
		/// data read at that moment.
		/// </summary>
		public PaperDocsGeneratorPresenter CreatePaperDocsGeneratorPresenter()
		{
			return new PaperDocsGeneratorPresenter(
				new PaperDocsGeneratorForm(),
				serviceFactory.GetPaperDocsGeneratorService(),
				serviceFactory.GetLeadsService(),
				serviceFactory.GetUtilityService().GetLicenseInfo(),
				GetMessageView());
		}
		/// <summary>
		/// The window title comes from the rebranding resource manager. The customer and purchase
		/// dictionaries are passed as method groups, and the whole serviceFactory is passed along
		/// as well.
		/// </summary>
		public IFirstRunImportPresenter CreateFirstRunImportPresenter()
		{
			return new FirstRunImportPresenter(
				new FirstRunImportForm(Rebranding.RebrandingConfiguration.GetRebrandingFactory().ResourceManager.ImportWizardForm_Title),
					CreateReadOnlyЗаказчикDictionary,
					serviceFactory.GetЗагрузкаЗакупокИзЕисService(),
					CreateЗакупкаDictionary,
					serviceFactory,
					moduleSettings,
					GetOkeiService());
		}

		/// <summary>
		/// The news view is created non-modal and the presenter only needs the utility service.
		/// </summary>
		public WebNewsPresenter CreateNewsPresenter()
		{
			var view = new WebNewsView() { IsModal = false };
			return RegisterInFormManager(new WebNewsPresenter(KnownPresenters.News.Id, view,serviceFactory.GetUtilityService()));
		}

		/// <summary>
		/// Only this OKPD entry point takes detachedWeb from its caller; the two private variants
		/// below always pass false. The view receives both variant factories, so a page can open
		/// further OKPD tabs, and an activate callback that forwards to formManager.
		/// </summary>
		public WebОкпдPresenter CreateWebОкпдPresenter(bool detachedWeb)
		{
			var view = new WebОкпдView(
				CreateWebОкпдPresenterForDeferredLoad,
				CreateWebОкпдPresenterForActiveNewTab,
				(p) => formManager.Activate(p),
				CreateWebПоискДокументацииPresenter, logger)
			{ IsModal = false };

			return RegisterInFormManager(new WebОкпдPresenter(
				KnownPresenters.WebОкпд.Id,
				view,
				() => CreateПоискКТРУPresenter(null), () => CreateОКПД2_КПЕС2008Presenter(null),
				CreateWebReferencesProvider(),
				logger, ServiceFactory.GetЗаказчикService(),
				detachedWeb));
		}

		/// <summary>
		/// Wires the view exactly as in CreateWebОкпдPresenter, but registers through
		/// RegisterForDeferredLoadInFormManager. The view references both factories only as method
		/// groups, so building one view does not recurse into building another.
		/// </summary>
		private WebОкпдPresenter CreateWebОкпдPresenterForDeferredLoad()
		{
			var view = new WebОкпдView(
				CreateWebОкпдPresenterForDeferredLoad,
				CreateWebОкпдPresenterForActiveNewTab,
				(p) => formManager.Activate(p),
				CreateWebПоискДокументацииPresenter, logger)
			{ IsModal = false };

			return RegisterForDeferredLoadInFormManager(new WebОкпдPresenter(
				KnownPresenters.WebОкпд.Id,
				view,
				() => CreateПоискКТРУPresenter(null), () => CreateОКПД2_КПЕС2008Presenter(null), 
				CreateWebReferencesProvider(),
				logger, ServiceFactory.GetЗаказчикService(),
				false));
		}

		/// <summary>
		/// Identical to the deferred variant except that it uses plain RegisterInFormManager, which
		/// is what separates a tab opened in the foreground from a deferred one.
		/// </summary>
		private WebОкпдPresenter CreateWebОкпдPresenterForActiveNewTab()
		{
			var view = new WebОкпдView(
				CreateWebОкпдPresenterForDeferredLoad,
				CreateWebОкпдPresenterForActiveNewTab,
				(p) => formManager.Activate(p),
				CreateWebПоискДокументацииPresenter, logger)
			{ IsModal = false };

			return RegisterInFormManager(new WebОкпдPresenter(
				KnownPresenters.WebОкпд.Id,
				view,
				() => CreateПоискКТРУPresenter(null), () => CreateОКПД2_КПЕС2008Presenter(null),
				CreateWebReferencesProvider(),
				logger, ServiceFactory.GetЗаказчикService(),
				false));
		}

		/// <summary>
		/// The dictionary lambda returns a fresh, registered market-analysis dictionary on each
		/// call. Detached-web mode is read from client settings, not passed in.
		/// </summary>
		public WebНмцкАнализРынкаPresenter CreateWebНмцкАнализРынкаPresenter()
		{
			var view = new WebНмцкАнализРынкаView() { IsModal = false };
			return RegisterInFormManager(new WebНмцкАнализРынкаPresenter(
				KnownPresenters.WebНмцк.Id,
				view,
				() => CreateРасчетНМЦКАнализРынкаDictionary(),
				CreateWebReferencesProvider(),
				CreateWebПоискДокументацииPresenter, logger, ServiceFactory.GetЗаказчикService(),
				GetClientSettingsDetachedWeb()));
		}
		/// <summary>
		/// Unlike the market-analysis tool, it gets no dictionary delegate, only the references
		/// provider, the document-search factory, the logger and the customer service.
		/// </summary>
		public WebНмцкГсмPresenter CreateWebНмцкГсмPresenter()
		{
			var view = new WebНмцкГсмView() { IsModal = false };
			return RegisterInFormManager(new WebНмцкГсмPresenter(
				KnownPresenters.WebНмцкГсм.Id,
				view,
				CreateWebReferencesProvider(),
				CreateWebПоискДокументацииPresenter, logger, ServiceFactory.GetЗаказчикService(), GetClientSettingsDetachedWeb()));
		}
		
		/// <summary>
		/// Receives neither a dictionary nor the document-search factory.
		/// </summary>
		public WebНмцкОхранаPresenter CreateWebНмцкОхранаPresenter()
		{
			var view = new WebНмцкОхранаView() { IsModal = false };
			return RegisterInFormManager(new WebНмцкОхранаPresenter(
				KnownPresenters.WebНмцкОхрана.Id,
				view,
				CreateWebReferencesProvider(),
				logger, ServiceFactory.GetЗаказчикService(), GetClientSettingsDetachedWeb()));
		}
		/// <summary>
		/// The document-search factory goes both to the view and to the presenter, so either side
		/// can open a document search.
		/// </summary>
		public WebФормированиеЗакупокPresenter CreateWebФормированиеЗакупокPresenter()
		{
			var view = new WebФормированиеЗакупокView(CreateWebПоискДокументацииPresenter, logger) { IsModal = false };
			return RegisterInFormManager(new WebФормированиеЗакупокPresenter(
				KnownPresenters.WebПланированиеЗакупок.Id,
				view,
				CreateWebReferencesProvider(),
				CreateWebПоискДокументацииPresenter, logger, ServiceFactory.GetЗаказчикService(), GetClientSettingsDetachedWeb()));
		}
		/// <summary>
		/// The view receives the logger directly, and the presenter gets the same set of
		/// collaborators as the purchase-planning tool.
		/// </summary>
		public WebИИЭкспертПоЗаконуPresenter CreateWebИИЭкспертПоЗаконуPresenter()
		{
			var view = new WebИИЭкспертПоЗаконуView(logger) { IsModal = false };
			return RegisterInFormManager(new WebИИЭкспертПоЗаконуPresenter(
				KnownPresenters.WebИИЭкспертПоЗакону.Id,
				view,
				CreateWebReferencesProvider(),
				CreateWebПоискДокументацииPresenter, logger, ServiceFactory.GetЗаказчикService(), GetClientSettingsDetachedWeb()));
		}

		/// <summary>
		/// Same collaborator set as the other web tools, with the detached-web flag taken from
		/// client settings.
		/// </summary>
		public WebПроверкаКонтрагентаPresenter CreateПроверкаКонтрагентаPresenter()
		{
			var view = new WebПроверкаКонтрагентаView { IsModal = false };
			return RegisterInFormManager(new WebПроверкаКонтрагентаPresenter(
				KnownPresenters.WebПроверкаКонтрагента.Id,
				view,
				CreateWebReferencesProvider(),
				CreateWebПоискДокументацииPresenter, logger, ServiceFactory.GetЗаказчикService(),
				GetClientSettingsDetachedWeb()));
		}
		/// <summary>
		/// Like the security tool, it does not receive the document-search factory.
		/// </summary>
		public WebСуммаПрописьюИндсPresenter CreateWebСуммаПрописьюИндсPresenter()
		{
			var view = new WebСуммаПрописьюИндсView() { IsModal = false };
			return RegisterInFormManager(new WebСуммаПрописьюИндсPresenter(
				KnownPresenters.WebСуммаПрописьюИндс.Id,
				view,
				CreateWebReferencesProvider(),
				logger, ServiceFactory.GetЗаказчикService(),
				GetClientSettingsDetachedWeb()));
		}
		/// <summary>
		/// A new drug provider is created on every call. The editor lambda opens a purchase editor
		/// with false and the Все filter only when the handler invokes it.
		/// </summary>
		public IЗакупкаИзНМЦКЛекарстваВебаHandler CreateЗакупкаИзНМЦКЛекарстваВебаHandler()
		{
			IЗакупкаИзНМЦКЛекарстваProvider закупкаИзНМЦКЛекарстваProvider = new ЗакупкаИзНМЦКЛекарстваНовыйProvider();
			return new ЗакупкаИзНМЦКЛекарстваВебаHandler(
				() => CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все),
				GetЗакупкаИзНМЦКЛекарстваCreator(закупкаИзНМЦКЛекарстваProvider),
				GetMessageView());
		}
	    /// <summary>
	    /// A single ЗакупкаИзНМЦКНовыйProvider instance is shared by the justification-report
	    /// creator and the purchase creator, so both read from the same provider; the
	    /// medical-device provider is used only by the report creator.
	    /// </summary>
	    public IЗакупкаИзНМЦКВебаHandler CreateЗакупкаИзНМЦКВебаHandler()
	    {
	        IЗакупкаИзНМЦКProvider закупкаИзНМЦКProvider = new ЗакупкаИзНМЦКНовыйProvider();
	        IЗакупкаИзНМЦКМедProvider закупкаИзНМЦКMedProvider = new ЗакупкаИзНМЦКМедНовыйProvider();
	        IОтчетОбоснованияCreator отчетОбоснованияCreator = new ОтчетОбоснованияCreator(закупкаИзНМЦКProvider, закупкаИзНМЦКMedProvider);
	        return new ЗакупкаИзНМЦКВебаHandler(
	            () => CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все),
	            GetЗакупкаИзНМЦКCreator(отчетОбоснованияCreator, закупкаИзНМЦКProvider));
	    }

		/// <summary>
		/// Uses the same lazily created purchase editor as the other handlers, paired with the
		/// creator for purchases produced by the planning tool.
		/// </summary>
		public IЗакупкаИзФормированиеЗакупкиHandler CreateЗакупкаИзФормированиеЗакупкиHandler()
		{
			return new ЗакупкаИзФормированиеЗакупкиHandler(
				() => CreateЗакупкаEditor(false, PredefinedЗакупкаDtoFilter.Все),
				GetЗакупкаИзПланированияЗакупкиCreator());
		}
	}
}
