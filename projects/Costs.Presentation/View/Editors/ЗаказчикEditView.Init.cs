/*
 * Editor view for a customer record. Init pulls four classifier lookup services from the UI
 * factory and binds each classifier wrapper to an adapter that turns a selected element into its
 * Код and a Код back into an element through that service. Init also gives each wrapper's view a
 * factory for its classifier presenter. Two grids are set up the same way: a typed editable list
 * presenter declares the columns and is wrapped in a data source. The rest toggles input groups,
 * forwards link and button clicks with the view as sender, switches tabs and exposes wrappers to
 * the mapping interfaces.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Costs.Controls;
using Costs.Domain;
using Costs.Presentation;
using Costs.Presentation.Presenters;
using Costs.Presentation.UIMappings;
using Costs.Decree.Dictionary.Interfaces;
using Mirivex.Controls;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;
using Costs.Presentation.Presenters.DataSources;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Presentation.DataSources;
using Costs.Presentation.НсиServices;

namespace Costs.Presentation.View.Editors
{
    public partial class ЗаказчикEditView: EditorView, IЗаказчикEditView, IЗаказчикMappingView, IЗаказчикCredentialsMappingView, IКонтактноеЛицоView, IУполномоченныйОрганMappingView
    {
        #region Constructors


        /// <summary>
        /// Fills the service fields first, because the adapter lambdas below read those fields each
        /// time they run.
        /// </summary>
        private void Init(IUIFactory ui)
        {
            типОрганизацииНсиService = ui.GetТипОрганизацииНсиService();
            окатоНсиService = ui.GetОкатоНсиService();
            окфсНсиService = ui.GetОкфсНсиService();
            _оргПравоваяФормаСправочникLookupService = ui.GetОргПравоваяФормаСправочникLookupService();

            // The first lambda maps an element to its Код; the second resolves a string code to an
            // element through the org-legal-form lookup service.
            ОргПравоваяФормаWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(
                ОргПравоваяФормаWrapper.View,
                z => z.Код,
                z => _оргПравоваяФормаСправочникLookupService.GetЭлемент(z));
            ОргПравоваяФормаWrapper.View.CreateУникальныйКлассификаторPresenter = ui.CreateОргПравоваяФормаPresenter;

            ОКАТОWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(
                ОКАТОWrapper.View,
                z => z.Код,
                z => окатоНсиService.GetЭлемент(z));
            ОКАТОWrapper.View.CreateУникальныйКлассификаторPresenter = id => ui.CreateОКАТОPresenter(id);

            ОКФСWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(
                ОКФСWrapper.View,
                z => z.Код,
                z => окфсНсиService.GetЭлемент(z));
            ОКФСWrapper.View.CreateУникальныйКлассификаторPresenter = id => ui.CreateОКФСPresenter(id);

            ТипОрганизацииWrapper.InnerDataSource = new DataSourceAdapter<IЭлементСправочника, string>(
                ТипОрганизацииWrapper.View,
                z => z.Код,
                z => типОрганизацииНсиService.GetЭлемент(z));
            ТипОрганизацииWrapper.View.CreateУникальныйКлассификаторPresenter = id => ui.CreateТипОрганизацииPresenter(id);

            // Passes this view in so the procurement-volume grid is bound to this instance's
            // ОбъемЗакупокПоГодамWrapper.
            PrepareОбъемЗакупокView(this);
        }

        private void PrepareОбъемЗакупокView(ЗаказчикEditView editView)
        {
            // Declares two required columns: an integer Год and a decimal СГОЗ read from Объем.
            var objectListPresenter = new EditableObjectListPresenter<ОбъемЗакупокНаГод>(editView.ОбъемЗакупокПоГодамWrapper.View, null)
                .Int(@"Год", z => z.Год)
                    .NotNull()
                .Decimal("СГОЗ", z => z.Объем)
                    .NotNull();
                

            // The grid presenter is reached only through this data source on the wrapper.
            editView.ОбъемЗакупокПоГодамWrapper.InnerDataSource = new ОбъемЗакупокПоГодамDataSource(objectListPresenter);
        }

        private void PrepareБюджетыЗаказчика()
        {
            var objectListPresenter = new EditableObjectListPresenter<БюджетЗаказчика>(бюджетыЗаказчикаGridView, null)
                .String("Код бюджета", z => z.Код)
                    .NotNull()
                .String("Наименование бюджета", z => z.Название)
                    .NotNull();

            // Creates a new wrapper rather than setting InnerDataSource on an existing one, so
            // бюджетыЗаказчикаWrapper is replaced each time this runs.
            бюджетыЗаказчикаWrapper = new DataSourceWrapper<IList<БюджетЗаказчика>>(
                new EditedGridDataSource<БюджетЗаказчика>(objectListPresenter));
        }

        /// <summary>
        /// INN and KPP boxes are always enabled or disabled together.
        /// </summary>
        public void SetInnKppEnabled(bool enabled)
        {
            иннTextBox.Enabled = enabled;
            кппTextBox.Enabled = enabled;
        }

        public void SetОрганизацияEnabled(bool enabled)
        {
            lcОрганизация.Enabled = enabled;
        }

        /// <summary>
        /// Toggles the login, password and certificate inputs for both the 223 and 44 sets with one
        /// flag.
        /// </summary>
        public void SetLoginsEnabled(bool enabled)
        {
            loginFz223TextBox.Enabled = enabled;
            loginFz44TextBox.Enabled = enabled;
            passwordFz223TextBox.Enabled = enabled;
            passwordFz44TextBox.Enabled = enabled;
            certificateFz223Lookup.Enabled = enabled;
            certificateFz44Lookup.Enabled = enabled;
            
        }
        private void InitActions()
        {
            // Adds a toolbar button with caption and glyph to the procurement-volume grid; a click
            // is passed on to ОпределитьСГОЗClick.
            var btnImport = объемЗакупокПоГодамdxGridView.CreateBarButton("Найти в ЕИС…");
            btnImport.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            btnImport.Glyph = Properties.Resources.import_161;
            // Each handler here replaces the original sender with this view, so listeners receive
            // the view rather than the control.
            btnImport.ItemClick += (sender, args) => ОпределитьСГОЗClick(this, args);

            PasswordManualLink.Click += (sender, args) => PasswordManualClick(this, args);
            Password223Link.Click += (sender, args) => Password223Click(this, args);
        }

        /// <summary>
        /// The wrapper itself serves as the string data source of the selected code for the mapping
        /// interface.
        /// </summary>
        IDataSource<string> IЗаказчикMappingView.ОргПравоваяФормаКод
        {
            get { return ОргПравоваяФормаWrapper; }
        }

        IDataSource<string> IЗаказчикMappingView.ТипОрганизации
        {
            get { return ТипОрганизацииWrapper; }
        }

        public void ActivateTab(ЗаказчикEditViewTab tab)
        {
            // Translates the logical tab value into its tab page through tabMapping.
            информацияОбОрганизацииTabControl.SelectedTabPage = tabMapping[tab];
        }

        #endregion

        #region Overrides

        protected override string EntityName
        {
            get { return "Заказчик"; }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on explicit disposal and only when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
