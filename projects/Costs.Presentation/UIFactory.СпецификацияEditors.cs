/*
 * Builds the purchase-specification editors and several editable-grid presenters for this partial
 * factory. CreateСпецификацияEditor creates the view, then gives each DataSourceWrapper control an
 * inner data source backed by a dictionary. It then calls Init, binds autocomplete, picks an OKPD2
 * law mode from the procurement method and builds the presenter. Most presenter arguments are
 * delegates that call back into this factory or into the enclosing purchase form. The
 * multi-specification editor follows the same pattern, but reads the method from a data source.
 * The tree helpers load whole dictionaries for the tree combos, and the validator service is
 * created on first use and then kept in a field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi;
using Costs.Decree;
using Costs.Decree.Dictionary;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Services;
using Costs.Domain.Справочники;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Clr;
using Mirivex.Controls.AutoComplete;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.ItemsOrganizers;
using Mirivex.UICommon;

namespace Costs.Presentation
{
	partial class UIFactory : IUIFactory, Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider, Costs.Presentation.Forms.Аналитики.АналитикаЭкономия.IPresenterProvider, Costs.Presentation.Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
	{
		/// <summary>
		/// Each `as DataSourceWrapper&lt;...&gt;` cast assumes the view exposes a wrapper. If the
		/// cast fails it yields null, and the assignment to InnerDataSource then throws
		/// NullReferenceException. The wrappers are filled before Init and before autocomplete
		/// binding, so those steps see views that already have their data sources.
		/// </summary>
		public Mirivex.UICommon.IModalExtendedEditor<Costs.Domain.Закупки.СпецификацияЗакупки> CreateСпецификацияEditor(Costs.Forms.Закупки.ЗакупкаEditView editView, Mirivex.UICommon.IDataSource<bool> невозможноОпределитьКоличествоValueProvider, Mirivex.UICommon.IDataSource<System.DateTime?> датаПубликацииValueProvider, Costs.Domain.СпособЗакупки способЗакупки, Mirivex.Domain.Standard_1_2.ОснованиеЗаключенияКонтрактаЕП? основаниеЕп, Costs.Domain.Закупки.СпецификацияЗакупкиValidationContext спецификацияЗакупкиValidationContext)
		{
			Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.СпецификацияЗакупкиView спецификацияEditView = new Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.СпецификацияЗакупкиView(this.serviceFactory.GetПоискКТРУService(), this.GetOkeiService(), this.ServiceFactory.GetОкпд2Service(), this.GetПП1875Service(), способЗакупки, основаниеЕп);
			(спецификацияEditView.ЕдиницаИзмерения as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения>).InnerDataSource = this.CreateЕдиницаИзмеренияController(спецификацияEditView.ЕдиницаИзмерения.View, true);
			(спецификацияEditView.КатегорияРасходов as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.Справочники.КатегорияРасходов>).InnerDataSource = new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.Справочники.КатегорияРасходов>(спецификацияEditView.КатегорияРасходов.View, new System.Func<System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.Справочники.КатегорияРасходов>>>(this.GetКатегорияРасходовDictionaryTree), new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.КатегорияРасходов>>(this.CreateКатегорияРасходовDictionary), true, null, null);
			(спецификацияEditView.Подразделение as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.Справочники.Подразделение>).InnerDataSource = new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.Справочники.Подразделение>(спецификацияEditView.Подразделение.View, new System.Func<System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.Справочники.Подразделение>>>(this.GetПодразделениеDictionaryTree), new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.Подразделение>>(this.CreateПодразделениеDictionary), true, null, null);
			(спецификацияEditView.ЛекарственныйПрепаратContainerWrapper as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепаратContainer4Извещение>).InnerDataSource = new Mirivex.Presentation.Mapping.ComponentDataSource<Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепаратContainer4Извещение>(new Costs.Presentation.UIMappings.ЛекарственныйПрепаратContainerВИзвещенииUIMapper(спецификацияEditView.ЛекарственныйПрепаратContainerWrapper.View), new Mirivex.Presentation.Mapping.ConstantValueActivator(true));
			// The validation context is worked out from способЗакупки, which is fixed when the
			// editor is created. The presenter below gets a delegate that rebuilds the same
			// context from the purchase currently on the form, so it follows a change of method
			// after the editor opens. The EZT flag passed to Init is null-checked, like the
			// calls next to it.
			спецификацияEditView.Init(this, new System.Func<Costs.Presentation.Forms.Закупки.Лп.ЛекарственныйПрепарат4ЗакупкаEditor>(this.CreateЛекарственныйПрепарат4ЗакупкаEditor), !(способЗакупки != null && способЗакупки.IsEZT2020()), new Costs.Domain.Закупки.СпецификацияЗакупкиValidationContext
			{
				isEzt = способЗакупки != null && способЗакупки.IsEZT2020(),
				isЕППростой = (((способЗакупки != null) ? способЗакупки.IsЕППростой() : (default(bool?)))).GetValueOrDefault()
			});
			// The presenter object is not kept. BindDataSources is called with the concrete view
			// type, so it works against that type and against data sources already attached above.
			new Mirivex.Controls.AutoComplete.AutoCompletePresenter(спецификацияEditView.AutoCompleteControl).BindDataSources<Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.СпецификацияЗакупкиView>(спецификацияEditView);

			// The law mode limits which OKPD2 codes the classifier presenter offers. A null method
			// keeps ВсеЗаконы. A method under ФЗ_223 gives Закон223, and a method under any other
			// law gives Закон44.
			Costs.Tools.Okpd2LawMode lawMode = Costs.Tools.Okpd2LawMode.ВсеЗаконы;
			if (способЗакупки != null)
			{
				lawMode = (способЗакупки.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223 ? Costs.Tools.Okpd2LawMode.Закон223 : Costs.Tools.Okpd2LawMode.Закон44);
			}

			// lawMode is captured once, so the OKPD2 presenter keeps the mode from creation even
			// if the form's method changes later. The IsЕППростой delegate also reads the captured
			// способЗакупки. The last delegate is the one that reads the form again on every call.
			Costs.Presentation.Presenters.Editors.СпецификацияЗакупкиEditor ret = new Costs.Presentation.Presenters.Editors.СпецификацияЗакупкиEditor(спецификацияEditView, new Costs.Presentation.UIMappings.СпецификацияЗакупкиUIMapper(спецификацияEditView), editView.ДатаПубликации, id => CreateОКПД2_КПЕС2008Presenter(id, lawMode), id => CreateПоискКТРУPresenter(id), (x1, x2, x3) => Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепаратОкпд2Helper.ЭтоКодЛекарства(x1, x2, x3), (этоЛекарственныйОкпд, выбраноЛекарство) => ЕдиницаИзмеренияDataSourceProvider(этоЛекарственныйОкпд, выбраноЛекарство, спецификацияEditView.ЕдиницаИзмеренияWrapper), невозможноОпределитьКоличествоValueProvider, () => editView.Presenter.GetEntityFromUI(), способЗакупки, editView.ОснованиеЗаключенияКонтрактаЕПValueSource, moduleSettings, serviceFactory.GetПоискКТРУService(), ServiceFactory.GetОкпд2Service(), () => способЗакупки?.IsЕППростой() ?? false, () =>
			{
				// GetEntityFromUI runs on every call of this delegate. If the form yields no
				// purchase or no method, the null-conditional chain makes both flags false. For
				// example, with a null закупка the result is isEzt = false and isЕППростой =
				// false.
				var закупка = editView.Presenter.GetEntityFromUI();
				return new Costs.Domain.Закупки.СпецификацияЗакупкиValidationContext
				{
					isEzt = закупка?.СпособЗакупки != null ? закупка.СпособЗакупки.IsEZT2020() : false,
					isЕППростой = закупка?.СпособЗакупки?.IsЕППростой() ?? false
				};
			});

			// The view and presenter now refer to each other. The presenter is set only after its
			// constructor has finished.
			спецификацияEditView.Presenter = ret;
			return ret;
		}

		/// <summary>
		/// Each call builds a new view, mapper and editor. CreateСпецификацияEditor passes this
		/// method to Init as a delegate, so every medicine editor opened from a specification gets
		/// a fresh instance. The final lambda turns a DTO returned by the search into a
		/// ЛекарственныйПрепарат4Закупка, and being virtual lets a derived factory supply a
		/// different editor.
		/// </summary>
		public virtual Costs.Presentation.Forms.Закупки.Лп.ЛекарственныйПрепарат4ЗакупкаEditor CreateЛекарственныйПрепарат4ЗакупкаEditor()
		{
			var editView = this.CreateЛекарственныйПрепаратEditView();
			var mapper = new Costs.Presentation.UIMappings.ЛекарственныйПрепарат4ЗакупкаUIMapper(editView);
			return new Costs.Presentation.Forms.Закупки.Лп.ЛекарственныйПрепарат4ЗакупкаEditor(editView, mapper, CreateПоискЛекарственныхПрепаратовВЕИСPresenter, this.serviceFactory.GetПоискЛекарственныхПрепаратовRemoteService(), false, Costs.Statistic.StatisticEvents.UIUsage.CallingForm.ЗаказчикПланЗакупок, dto => new Costs.Domain.ЛекарственныеПрепараты.ЛекарственныйПрепарат4Закупка(dto));
		}

		/// <summary>
		/// The view gets the caller's ui, not this factory. Only the units of measure come from
		/// this factory's controller. The country list is read from embedded data once, when the
		/// editor is created.
		/// </summary>
		public virtual Mirivex.UICommon.IModalExtendedEditor<Costs.Domain.Контракты.MultiСпецификацияЗакупки> CreateСпецификацияЗакупкиMultiEditor(IUIFactory ui, Mirivex.UICommon.IDataSource<Costs.Domain.СпособЗакупки> способЗакупкиProvider)
		{
			Costs.Presentation.View.Editors.СпецификацияЗакупкиMultiEditView editView = new Costs.Presentation.View.Editors.СпецификацияЗакупкиMultiEditView(ui, this.moduleSettings);
			(editView.ПодразделениеWrapper as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.Справочники.Подразделение>).InnerDataSource = new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.Справочники.Подразделение>(editView.ПодразделениеWrapper.View, new System.Func<System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.Справочники.Подразделение>>>(this.GetПодразделениеDictionaryTree), new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.Подразделение>>(this.CreateПодразделениеDictionary), true, null, null);
			(editView.ЕдиницаИзмеренияWrapper as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения>).InnerDataSource = this.CreateЕдиницаИзмеренияController(editView.ЕдиницаИзмеренияWrapper.View, true);
			(editView.КатегорияРасходовWrapper as Mirivex.Presentation.DataSources.DataSourceWrapper<Costs.Domain.Справочники.КатегорияРасходов>).InnerDataSource = new Costs.Presentation.Presenters.DataSources.TreeComboLookupDataSource<Costs.Domain.Справочники.КатегорияРасходов>(editView.КатегорияРасходовWrapper.View, new System.Func<System.Collections.Generic.List<Mirivex.Clr.TreeNode<Costs.Domain.Справочники.КатегорияРасходов>>>(this.GetКатегорияРасходовDictionaryTree), new System.Func<Mirivex.UICommon.ILookupDictionary<Costs.Domain.Справочники.КатегорияРасходов>>(this.CreateКатегорияРасходовDictionary), true, null, null);

			Costs.Tools.Okpd2LawMode lawMode = Costs.Tools.Okpd2LawMode.ВсеЗаконы;
			// IsValid is checked before Value is read. The law mode is computed once from the
			// provider's value at this moment, so a later change of method does not update the
			// OKPD2 presenter.
			if (способЗакупкиProvider.IsValid && способЗакупкиProvider.Value != null)
			{
				lawMode = (способЗакупкиProvider.Value.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223 ? Costs.Tools.Okpd2LawMode.Закон223 : Costs.Tools.Okpd2LawMode.Закон44);
			}
			
			return new Costs.Presentation.Presenters.Editors.СпецификацияЗакупкиMultiEditor(editView, new Costs.Presentation.UIMappings.MultiСпецификацияЗакупкиUIMapper(editView), id => CreateОКПД2_КПЕС2008Presenter(id, lawMode), id => CreateПоискКТРУPresenter(id), this._embeddedDataReader.ReadСтраны());
		}

		/// <summary>
		/// The service is cast to IEntityDictionaryService, which throws InvalidCastException if it
		/// does not implement that interface. The full list from GetAll is handed to
		/// DictionaryTreeBuilder to shape into nodes. The method is passed as a Func to the tree
		/// combos, so every invocation reloads the entire dictionary.
		/// </summary>
		public virtual List<TreeNode<Costs.Domain.Справочники.Подразделение>> GetПодразделениеDictionaryTree()
		{
			Costs.Domain.IEntityService<Costs.Domain.Справочники.Подразделение> entityService = serviceFactory.GetПодразделениеService();
			return new DictionaryTreeBuilder<Costs.Domain.Справочники.Подразделение>().GetTreeNodes(((IEntityDictionaryService<Costs.Domain.Справочники.Подразделение>)entityService).GetAll());
		}

		/// <summary>
		/// Same steps as the Подразделение tree, but for expense categories. This method is
		/// private, while the Подразделение one is public virtual.
		/// </summary>
		private List<TreeNode<Costs.Domain.Справочники.КатегорияРасходов>> GetКатегорияРасходовDictionaryTree()
		{
			Costs.Domain.IEntityService<Costs.Domain.Справочники.КатегорияРасходов> entityService = serviceFactory.GetКатегорияРасходовService();
			return new DictionaryTreeBuilder<Costs.Domain.Справочники.КатегорияРасходов>().GetTreeNodes(((IEntityDictionaryService<Costs.Domain.Справочники.КатегорияРасходов>)entityService).GetAll());
		}

		/// <summary>
		/// The lookup list is built from the НПАПоСтатье14 classifier and sorted by
		/// SimpleItemsOrganizer. реестровыйНомерProvider is evaluated inside Where for each item.
		/// An empty or null registry number keeps only items with Актуален set, and any non-empty
		/// number keeps every item, including outdated ones. For example, the same classifier list
		/// gives fewer items before a registry number is assigned than after.
		/// </summary>
		public Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Costs.Domain.НпаПоСтатье14.НпаПоСтатье14Base> CreateНпаПоСтатье14InGridEditedListPresenter(Mirivex.Controls.EditableDxGrid.EditableDXGridView gridView, Func<string> реестровыйНомерProvider)
		{
			return new Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Costs.Domain.НпаПоСтатье14.НпаПоСтатье14Base>(gridView).Lookup("НПА по статье 14", x => x.НПАПоСтатье14, () => new SimpleItemsOrganizer<Costs.Decree.Dictionary.НПАПоСтатье14>().Sort(Costs.Decree.Dictionary.КлассификаторStandard.НПАПоСтатье14.GetList().OfType<Costs.Decree.Dictionary.НПАПоСтатье14>().Where(x => !string.IsNullOrEmpty(реестровыйНомерProvider()) || x.Актуален).ToList()), null).WidthByDefault(400)
				.Check("Присутствуют обстоятельства, допускающие исключение из установленных запретов или ограничений", x => x.ДопускаютсяИсключения, false).WidthByDefault(250)
				.MultilineString("Обоснование невозможности соблюдения запрета, ограничения допуска", x => x.ПричинаДопускаИсключений).WidthByDefault(300)
				.MultilineString("Примечание", x => x.Примечание).WidthByDefault(300);
		}

		/// <summary>
		/// The light grey (238,238,238) marks cells that are always painted, since the predicate `x
		/// =&gt; true` accepts every row. Here those are the name, unit price and calculated price
		/// columns. точность() is called while the columns are built, so the price decimals and the
		/// format are fixed at that time. The calculated price instead rounds each row with that
		/// row's own ТочностьРасчета, using AwayFromZero. For example, 12.345 at two decimals shows
		/// 12.35, where banker's rounding would give 12.34.
		/// </summary>
		public Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Costs.Domain.РасчетНМЦК.ОчисткаЦенДляНМЦК> CreateОчисткаСредневзвешеннойЦеныInGridEditedListPresenter(Func<Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦК> точность, Mirivex.Controls.EditableDxGrid.EditableDXGridView gridView)
		{
			Color color = System.Drawing.Color.FromArgb(238, 238, 238);
			return new Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Costs.Domain.РасчетНМЦК.ОчисткаЦенДляНМЦК>(gridView).String("Наименование", x => x.Наименование).NoSort().CellBackColorIf(color, x => true).WidthByDefault(200)
				.Decimal("Цена за единицу", x => x.ЦенаЗаЕдиницуИзмерения, точность().ЗнаковПослеЗапятойВЦене).ReadOnly().CellBackColorIf(color, x => true)
				.Decimal("НДС, %", x => x.НДС, 2)
				.Decimal("Оптовая надбавка, %", x => x.ОптоваяНадбавка, 2)
				.Decimal("Количество единиц в упаковке", x => x.КоличествоЕдиницВУпаковке, null).WidthByDefault(170)
				.CalcDecimal("Цена для расчета", x => x.ЦенаДляРасчета.HasValue ? new decimal?(Math.Round(x.ЦенаДляРасчета.Value, x.ТочностьРасчета.ЗнаковПослеЗапятойВЦене, MidpointRounding.AwayFromZero)) : default, null, точность().GetFormatPlaceholder()).CellBackColorIf(color, x => true).WidthByDefault(150);
		}

		/// <summary>
		/// This is the commercial-offer variant. The name column has no background, and the price
		/// is editable because ReadOnly is not applied. Only the calculated price is grey. The
		/// rounding and the timing of точность() are the same as in the averaged-price grid.
		/// </summary>
		public Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Costs.Domain.РасчетНМЦК.ОчисткаЦенДляНМЦК> CreateОчисткаСредневзвешеннойЦены_КП_InGridEditedListPresenter(Func<Costs.Domain.РасчетНМЦК.Лекарства.IТочностьРасчетаНМЦК> точность, Mirivex.Controls.EditableDxGrid.EditableDXGridView gridView)
		{
			Color color = System.Drawing.Color.FromArgb(238, 238, 238);
			return new Mirivex.Controls.EditableDxGrid.EditableObjectListPresenter<Costs.Domain.РасчетНМЦК.ОчисткаЦенДляНМЦК>(gridView).String("Коммерческое предложение", x => x.Наименование).NoSort().WidthByDefault(200)
				.Decimal("Цена", x => x.ЦенаЗаЕдиницуИзмерения, точность().ЗнаковПослеЗапятойВЦене)
				.Decimal("НДС, %", x => x.НДС, 2)
				.Decimal("Оптовая надбавка, %", x => x.ОптоваяНадбавка, 2)
				.Decimal("Количество единиц в упаковке", x => x.КоличествоЕдиницВУпаковке, null).WidthByDefault(170)
				.CalcDecimal("Цена для расчета", x => x.ЦенаДляРасчета.HasValue ? new decimal?(Math.Round(x.ЦенаДляРасчета.Value, x.ТочностьРасчета.ЗнаковПослеЗапятойВЦене, MidpointRounding.AwayFromZero)) : default, null, точность().GetFormatPlaceholder()).CellBackColorIf(color, x => true);
		}

		/// <summary>
		/// On the first call the service is built from the KTRU lookup and OKPD2 services and
		/// stored in постановленияValidatorService. Every later call returns that same instance.
		/// </summary>
		private Costs.DecreeValidation.IПостановленияValidatorService GetПостановленияValidatorService()
		{
			if(постановленияValidatorService == null)
				постановленияValidatorService = new Costs.ПостановленияValidators.Standard.ПостановленияValidatorService(serviceFactory.GetКтруLookupService(), serviceFactory.GetОкпд2Service());
			return постановленияValidatorService;
		}
	}

}
