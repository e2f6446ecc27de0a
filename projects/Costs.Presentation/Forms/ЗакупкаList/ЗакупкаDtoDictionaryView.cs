/*
 * Builds the DevExpress-based list form for purchase records (ЗакупкаDto) and fills its toolbar,
 * Add menu and context menu according to the predefined filter type and the law set in module
 * settings. The constructor stores the filter and settings, calls InitButtonsInView, and then
 * adjusts button visibility again, so the filter must be set before any button is created.
 * OnAfterInit runs later: it attaches the perspective persister and initialises the grid with the
 * column set chosen for the filter type. Button clicks are turned into the view's public events
 * for a presenter to handle, and most also report their caption through OnToolbarButtonClicked.
 */
namespace Costs.Presentation.Forms.ЗакупкаList
{
    using Costs.Domain.Закупки;
    using Costs.Domain.ServerInteraction;
    using Costs.Presentation.FormsCommonControls.ReportsUi;
    using Costs.Presentation.Presenters;
    using Costs.Presentation.Presenters.Dictionary;
    using Costs.Presentation.Properties;
    using Costs.Presentation.View;
    using Costs.Presentation.View.Dictionary;
    using Costs.Statistic;
    using DevExpress.Images;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using Mirivex.Clr;
    using Mirivex.Controls;
    using Mirivex.Controls.Config;
    using Mirivex.Controls.DXGrid;
    using Mirivex.Controls.GenericListView;
    using Mirivex.Controls.GroupList;
    using Mirivex.Controls.Perspectives;
    using Mirivex.Controls.Utility;
    using Mirivex.Domain;
    using Mirivex.Domain.Standard_1_2;
    using Mirivex.UICommon;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infrastructure.Настройки;

    public class ЗакупкаDtoDictionaryView : DictionaryPEGridView, IЗакупкаDictionaryView
    {
        /// <summary>
        /// Module settings supply the law in use (ИспользуемыйЗакон), which decides which load,
        /// report and Add buttons exist and which are shown. They are also passed to every column
        /// builder factory call.
        /// </summary>
        private readonly IModuleSettings moduleSettings;
        private readonly IPerspectiveMainMenu perspectiveMainMenu;
        private readonly IUIFactory ui;

        /// <summary>
        /// When true, " simple" is appended to ConfigName, so the simple and full variants of the
        /// same filter type keep separate saved grid layouts.
        /// </summary>
        private readonly bool simple;

        /// <summary>
        /// Toolbar and menu items below are created in the Create… methods and not by the designer.
        /// Each is created only for the filter types and laws that need it, so some of them stay
        /// null for the other types.
        /// </summary>
        private BarButtonItem отчетыButton;
        private BarButtonItem загрузитьПрямыеИзФайлаButton;
        private BarButtonItem загрузитьПрямыеИзФайла44ФЗButton;
        private BarButtonItem загрузитьПрямыеИзФайла223ФЗButton;
        private BarButtonItem создатьИзПг;
        private BarButtonItem загрузитьИзЕисButton;
        private BarButtonItem addПовторноеРазмещениеButton;
        private BarButtonItem addКонтрактДо600Button;
        private BarButtonItem addПрямойПо44Button;
        private BarButtonItem addПрямойПо223Button;
        private BarButtonItem актСверкиButton;
        private BarButtonItem ежемесячныйОтчет223ФЗButton;
        private BarButtonItem постОтчетМалыйОбъемButton;
        private BarButtonItem addНаОсновеППГButton;
        private BarButtonItem вводИсполненияButton;
        private BarButtonItem вводИсполненияБезФайлаButton;
        private BarButtonItem печатнаяФормаButton;
        private BarButtonItem расчетПенейButton;
        /// <summary>
        /// Assigned only in OnAfterInit. GetVisibleColumns dereferences it, so it must not be
        /// called before initialisation.
        /// </summary>
        private IColumnBuilder columnBuilder;
        private System.ComponentModel.IContainer components;
        private ГодЗаказчикFilterControl годЗаказчикFilterView;
        private BarButtonItem загрузитьПрямыеИзПечатнойФормыPdfButton;

        public event EventHandler AddПовторноеРазмещениеClicked;
        public event EventHandler AddКонтрактДо600BClicked;
        /// <summary>
        /// Events with an empty default handler can be raised with a plain Invoke. Removing a
        /// subscriber with -= cannot remove the empty delegate, so these fields never become null.
        /// Events without it are raised through ?. instead.
        /// </summary>
        public event EventHandler AddПрямойПо44Clicked = delegate {};
        public event EventHandler AddПрямойПо223Clicked = delegate {};
        public event EventHandler AddНаОсновеППГClicked = delegate {};
        public event EventHandler ЕжемесячныйОтчет223ФЗClicked = delegate {};
        public event EventHandler ПостОтчетМалыйОбъемClicked = delegate {};
        public event EventHandler ВводИсполненияClicked = delegate {};
        public event EventHandler ВводИсполненияБезФайлаClicked = delegate {};
        public event EventHandler ПечатнаяФормаПланаЗакупокПо223ФзClicked = delegate {};
        public event EventHandler ЗагрузитьПрямыеИзФайла44ФЗClicked = delegate {};
        public event EventHandler ЗагрузитьПрямыеИзПечатнойФормыPdfClicked = delegate {};
        public event EventHandler ЗагрузитьПрямыеИзФайла223ФЗClicked = delegate {};
        public event EventHandler АктСверкиClicked;
        public event EventHandler ЗагрузитьОплатыИзФайлаButtonClicked = delegate { };

        public event EventHandler ЗагрузитьИзЕисButtonClicked = delegate { };

        public event EventHandler FindFilterChanged;

        public event ItemClickEventHandler РасчетПенейClicked = delegate { };

        /// <summary>
        /// Adding or removing a handler here acts directly on pGridView's event. The subscriber
        /// therefore receives whatever sender and arguments the grid passes, not this view.
        /// </summary>
        public event EventHandler ColumnFilterApplied
        {
            add { pGridView.ColumnFilterApplied += value; }
            remove { pGridView.ColumnFilterApplied -= value; }
        }

        public event EventHandler FindFilterApplied
        {
            add { pGridView.FindFilterApplied += value; }
            remove { pGridView.FindFilterApplied -= value; }
        }

        public event EventHandler ColumnVisibleChanged
        {
            add { pGridView.ColumnVisibleChanged += value; }
            remove { pGridView.ColumnVisibleChanged -= value; }
        }

        public event ObjectHandler<string> ExcportClicked
        {
            add { pGridView.ExportClicked += value; }
            remove { pGridView.ExportClicked -= value; }
        }

        /// <summary>
        /// The parameterless constructor only builds the designer controls; fields such as
        /// moduleSettings, ui and the filter stay unset.
        /// </summary>
        public ЗакупкаDtoDictionaryView()
        {
            this.InitializeComponent();
        }

        public ЗакупкаDtoDictionaryView(
            string title, IModuleSettings moduleSettings, IPerspectiveMainMenu perspectiveMainMenu, PredefinedЗакупкаDtoFilter filter, IUIFactory ui, bool simple = false)
        {
            // InitializeComponent must run first, because everything below uses pGridView,
            // годЗаказчикFilterView and the toolbar that it creates.
            this.InitializeComponent();

            var gridView = pGridView.GetGridView();
            // The find panel is forced permanently visible without a close button. FindDelay of
            // 2000 ms means the search is applied two seconds after the user stops typing, not on
            // every keystroke.
            gridView.OptionsFind.FindMode = FindMode.Always;
// ReSharper disable UseObjectOrCollectionInitializer
            gridView.OptionsFind.FindDelay = 2000;
// ReSharper restore UseObjectOrCollectionInitializer
            gridView.OptionsFind.ShowCloseButton = false;
            gridView.OptionsFind.AlwaysVisible = true;
            gridView.OptionsFind.AllowFindPanel = true;
            gridView.FindPanelVisible = true;

            // Re-raises the grid's find-text change as this view's own FindFilterChanged event.
            pGridView.FindFilterChanged += (s, e) => FindFilterChanged.InvokeHandler();

            годЗаказчикFilterView.Init(ui);
            // Lets the year/customer filter hold an empty customer.
            годЗаказчикFilterView.AllowNullЗаказчик();
            this.moduleSettings = moduleSettings;
            this.perspectiveMainMenu = perspectiveMainMenu;
            this.ui = ui;
            this.simple = simple;
            Closed += SendStatOnClosed;
            // The filter must be assigned before InitButtonsInView and before the later visibility
            // calls, since all the Is… predicates read PredefinedЗакупкаDtoFilter.Тип.
            PredefinedЗакупкаDtoFilter = filter;
            Text = title;

            ConfigurationRegistry.Register(годЗаказчикFilterView);

            InitButtonsInView();

            // The monthly 223-FZ report is shown only when the law is ФЗ_223 or Оба. For example,
            // with ФЗ_44 the item is hidden even though it is still in the Reports menu.
            ежемесячныйОтчет223ФЗButton.SetVisible(moduleSettings.ИспользуемыйЗакон == Закон.ФЗ_223 || moduleSettings.ИспользуемыйЗакон == Закон.Оба);

            постОтчетМалыйОбъемButton.SetVisible(НадоПоказыватьПостОтчетМалыйОбъем(moduleSettings.ИспользуемыйЗакон));

            // The direct-contract list hides the repeat-placement, from-plan and up-to-600 Add
            // entries. Every other type hides the direct 44/223 Add entries.
            switch (filter.Тип)
            {
                case PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры:
                    addПовторноеРазмещениеButton.SetVisible(false);
                    addНаОсновеППГButton.SetVisible(false);
                    addКонтрактДо600Button.SetVisible(false);
                    break;

                default:
                    addПрямойПо44Button.SetVisible(false);
                    addПрямойПо223Button.SetVisible(false);
                    break;
            }

            // The later calls override the visibility chosen during button creation. For example,
            // the Reports button is shown only if the type is not ПланированиеПо223 and
            // IsОтчетыMenuButtonVisible also agrees.
            печатнаяФормаButton.SetVisible(filter.Тип == PredefinedЗакупкаDtoFilterType.ПланированиеПо223);

            отчетыButton.SetVisible(filter.Тип != PredefinedЗакупкаDtoFilterType.ПланированиеПо223 && IsОтчетыMenuButtonVisible());

            вводИсполненияButton.SetVisible(filter.Тип != PredefinedЗакупкаDtoFilterType.ПланированиеПо223);
        }

        /// <summary>
        /// Public and static so other code can make the same decision without a view instance. It
        /// returns true for ФЗ_44 and Оба and false for ФЗ_223.
        /// </summary>
        public static bool НадоПоказыватьПостОтчетМалыйОбъем(Закон закон)
        {
            return закон == Закон.ФЗ_44 || закон == Закон.Оба;
        }

        /// <summary>
        /// Wraps the typed predicate in a row filter that casts each grid row to ЗакупкаDto. A row
        /// of another type would throw InvalidCastException from the cast.
        /// </summary>
        public void SetCustomRowFilter(Func<ЗакупкаDto, bool?> filter)
	    {
		    pGridView.SetCustomFindRowFilter(r => filter((ЗакупкаDto)r));
	    }
		
	    public void ClearCustomRowFilter()
	    {
		    pGridView.ClearCustomFindRowFilter();
	    }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // The group panel is shown only when the grid is already grouped, for example by a
            // restored layout, rather than always taking space.
            pGridView.ShowGroupPanel = pGridView.IsGrouped;
        }

        /// <summary>
        /// Sends the serialized grid state as a statistics event named after the filter type. The
        /// "G" format yields the enum member name, e.g. GridState_Проведены.
        /// </summary>
        private void SendStatOnClosed(object sender, EventArgs e)
        {
            try
            {
                Statistics.Event(Name, $"GridState_{PredefinedЗакупкаDtoFilter.Тип:G}",
                    pGridView.GetStateSerializerForStat().SerializeState());
            }
            catch { }
        }

        protected override void OnAfterInit()
        {
            // ConfigPersister is set before base.OnAfterInit so that the base initialisation uses
            // this filter-specific perspective, whose identifier comes from the filter.
            ConfigPersister = new PerspectiveManager(this, ЗакупкиPerspectivesMapper.GetGuid(PredefinedЗакупкаDtoFilter),
                                                     perspectiveMainMenu);
            base.OnAfterInit();


            var newColumnBuilder = CreateFullColumnBuilder();
            // Rows are keyed by Id; a null row maps to key 0.
            pGridView.Init(newColumnBuilder, x => x?.Id ?? 0, false, false, false);

            // The builder is kept so GetVisibleColumns can map grid columns back to their
            // definitions.
            columnBuilder = newColumnBuilder;
        }

        public IEnumerable<Column> GetVisibleColumns()
        {
            // Visible grid columns are matched to builder columns by caption. A lookup is used so
            // duplicate captions do not throw. The result follows the builder's column order, not
            // the grid's display order.
            var gridVisibleColumns = pGridView.Columns.Where(x => x.Visible).ToLookup(x => x.Caption);
            return columnBuilder.Columns.Where(x => gridVisibleColumns.Contains(x.Caption)).ToArray();
        }

        public sealed override IList<IEntity> RequestItemsForDeleting()
        {
            // A factory method is passed rather than a builder, so the dialog gets its own fresh
            // column set instead of sharing the grid's.
            return ShowDeleteDialog(CreateFullColumnBuilder);
        }

        /// <summary>
        /// Returns the entities the user picked, or null when the dialog is closed without OK. The
        /// caller must treat null as "nothing to delete", not as an empty list.
        /// </summary>
        private IList<IEntity> ShowDeleteDialog(Func<ColumnBuilder<ЗакупкаDto>> createColumnBuilder)
        {
            using (var objectSelector = new GenericListView<ЗакупкаDto>())
            {
                objectSelector.ShowCaption = true;
                objectSelector.Caption = "Выберите объекты для удаления:";
                objectSelector.ViewTitle = "Удалить несколько";
                objectSelector.OkButtonCaption = "Удалить";
                objectSelector.SaveGridConfiguration = false;

                objectSelector.Setup(createColumnBuilder(), x => x.Id, true);

                // Only rows passing the grid's current filters are offered for deletion, not the
                // whole data set.
                objectSelector.Fill(pGridView.GetFilteredItems<ЗакупкаDto>());

                objectSelector.ShowColumnsPanel(true);

                return objectSelector.ShowDialog() == DialogResult.OK
                    ? objectSelector.Result.Cast<IEntity>().ToList()
                    : null;
            }
        }

        /// <summary>
        /// Chooses a column set by filter type. ЗаключеныКонтракты and НаИсполнении share the
        /// contract columns, and every type not listed here, including Все, gets the general set.
        /// </summary>
        private ColumnBuilder<ЗакупкаDto> CreateFullColumnBuilder()
        {
            switch (PredefinedЗакупкаDtoFilter.Тип)
            {
                case PredefinedЗакупкаDtoFilterType.ЗаключеныКонтракты:
                case PredefinedЗакупкаDtoFilterType.НаИсполнении:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXСКонтрактами(moduleSettings);

                case PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXПрямыеДоговоры(moduleSettings);

                case PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXПланируемые(moduleSettings);

                case PredefinedЗакупкаDtoFilterType.Проведены:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXПроведенные(moduleSettings);

                case PredefinedЗакупкаDtoFilterType.ПланированиеПо223:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXПланируемыеПо223(moduleSettings);

                case PredefinedЗакупкаDtoFilterType.ЗапросЦен:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXЗапросЦен(moduleSettings);
                    
                default:
                    return ЗакупкаColumnBuilderFactory.CreateЗакупкаDtoColumnBuilderForDXВсе(moduleSettings);
            }
        }

        /// <summary>
        /// The creation order matters. Later steps read fields set by earlier ones, and the
        /// from-plan button is inserted at toolbar position 1, so it lands relative to what already
        /// exists there.
        /// </summary>
        private void InitButtonsInView()
        {
            if (IsПланированиеПо223())
            {
                CreateПечатнаяФормаButton();
            }

            if (IsПрямыеДоговоры())
            {
                CreateAddПрямойДоговорButtons();
                CreateЗагрузитьПрямыеИзФайлаButtons();
            }

            // For ЗапросЦен none of the three Add extensions are created, so their fields stay
            // null. SetContextButtonsEnabling checks for null for this reason.
            if (!IsЗапросЦен())
            {
                CreateAddНаОсновеППГButton(IsAddНаОсновеППГButtonVisible());
                CreateAddПовторноеРазмещениеButtons(true);
                CreateAddКонтрактДо600Button();
            }

            // The Исполнение menu is always created so that its buttons and the
            // penalty-calculation context item exist. Only its visibility depends on the filter
            // type.
            CreateMenusButtonsИсполнение(IsMenuButtonsИсполнениеVisible());

            if (IsЗагрузитьИзЕисButtonVisible())
            {
                CreateЗагрузитьИзЕисButton();
            }

            // The dependencies button from the base toolbar is hidden for every filter type.
            SetDependenciesButtonVisible(false);

            CreateОтчетыMenuButton(IsОтчетыMenuButtonVisible());

            // Overview-style lists (Все, ПланированиеПо223, ЗапланированыКПроведению, Проведены)
            // get plainer captions for the export and column-chooser buttons.
            if (IsSimpleExportCaptionsRequired())
            {
                pGridView.SetCaptionToExportToExcelButton("Выгрузить в Excel");
                pGridView.SetCaptionToColumnsCustimizationShowItemButton("Добавить/скрыть столбцы");
            }
        }

        private bool IsПланированиеПо223()
        {
            return PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.ПланированиеПо223;
        }

        private bool IsПрямыеДоговоры()
        {
            return PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры;
        }

        private bool IsЗапросЦен()
        {
            return PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.ЗапросЦен;
        }

        /// <summary>
        /// True for every type except Все, ПланированиеПо223, ЗапланированыКПроведению and
        /// Проведены. ЗапросЦен is not excluded here because InitButtonsInView never reaches this
        /// call for it.
        /// </summary>
        private bool IsAddНаОсновеППГButtonVisible()
        {
            return (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Все) &&
                   (!IsПланированиеПо223()) && 
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению) && 
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Проведены);
        }

        /// <summary>
        /// Leaves the menu visible only for the types not listed, such as ЗаключеныКонтракты and
        /// НаИсполнении.
        /// </summary>
        private bool IsMenuButtonsИсполнениеVisible()
        {
            return (!IsПрямыеДоговоры()) &&
                   (!IsПланированиеПо223()) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Проведены) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Все) &&
                   (!IsЗапросЦен());
        }

        /// <summary>
        /// Matches IsMenuButtonsИсполнениеVisible except that Все is allowed. The "all purchases"
        /// list therefore shows the ЕИС load button but hides the Исполнение menu.
        /// </summary>
        private bool IsЗагрузитьИзЕисButtonVisible()
        {
            return (!IsПрямыеДоговоры()) &&
                   (!IsПланированиеПо223()) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Проведены) &&
                   (!IsЗапросЦен());
        }

        /// <summary>
        /// Unlike the ЕИС and Исполнение checks, ПрямыеДоговоры is not excluded, so the
        /// direct-contract list keeps the Reports menu.
        /// </summary>
        private bool IsОтчетыMenuButtonVisible()
        {
            return (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Все) &&
                   (!IsПланированиеПо223()) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению) &&
                   (!IsЗапросЦен()) &&
                   (PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.Проведены);
        }

        /// <summary>
        /// True exactly for the four overview types that also hide the Reports menu, with the
        /// exception of ЗапросЦен.
        /// </summary>
        private bool IsSimpleExportCaptionsRequired()
        {
            return (PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.Все) ||
                   (IsПланированиеПо223()) || (PredefinedЗакупкаDtoFilter.Тип ==
                                               PredefinedЗакупкаDtoFilterType.ЗапланированыКПроведению) ||
                                               (PredefinedЗакупкаDtoFilter.Тип ==
                                                PredefinedЗакупкаDtoFilterType.Проведены);
        }

        private void CreateПечатнаяФормаButton()
        {
            печатнаяФормаButton = ToolStrip.Manager.Items.CreateButton("Печатная форма");
            печатнаяФормаButton.Name = "печатнаяФормаButton";
            печатнаяФормаButton.Glyph = Resources.calendar_16x16;
            печатнаяФормаButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // The first handler raises the plan print-form event. The second records the click by
            // caption, as most toolbar buttons here do.
            печатнаяФормаButton.ItemClick += (s, a) =>
            {
                ПечатнаяФорма223Clicked(this, EventArgs.Empty);
            };
            печатнаяФормаButton.ItemClick += (s, e) => OnToolbarButtonClicked(печатнаяФормаButton.Caption);
            печатнаяФормаButton.SuperTip = CreateПечатнаяФорма223ToolTip();
            // The second argument of LinkPersistInfo starts a new group, which draws a separator
            // before the button.
            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(печатнаяФормаButton, true));
        }

        /// <summary>
        /// Both parameters are ignored; the event is always raised with this view as sender.
        /// </summary>
        private void ПечатнаяФорма223Clicked(ЗакупкаDtoDictionaryView закупкаDtoDictionaryView, EventArgs empty)
        {
            ПечатнаяФормаПланаЗакупокПо223ФзClicked?.Invoke(this, new EventArgs());
        }

        public override string ConfigName
        {
            get
            {
                // Example: with base name "N" the Все list saves under "N", or "N simple"; the
                // Проведены list saves under "N Проведены". Each filter type and variant thus
                // keeps its own layout.
                return (PredefinedЗакупкаDtoFilter.Тип == PredefinedЗакупкаDtoFilterType.Все
                            ? ConfigNameWithSimple(base.ConfigName)
                            : ConfigNameWithSimple(base.ConfigName + " " + PredefinedЗакупкаDtoFilter.Тип));
            }
        }

        private string ConfigNameWithSimple(string baseConfigName)
        {
            return simple ? baseConfigName + " simple" : baseConfigName;
        }

        public IГодЗаказчикFilter ГодЗаказчикFilter => годЗаказчикFilterView;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The hiding is deferred to the Shown event, so it runs after the form's own setup instead
        /// of at this call. Each call adds one more handler.
        /// </summary>
        public void SetReadOnlyMode()
        {
            Shown += (sender, args) =>
            {
                SetModifyButtonVisibility(false);
                SetAddButtonVisible(false);
                SetDeleteButtonVisibility(false);
                SetОтчетыVisible(false);
                SetВводИсполненияVisible(false);
            };
        }

        private void SetОтчетыVisible(bool visible)
        {
            отчетыButton.SetVisible(visible);
        }

        private void SetВводИсполненияVisible(bool visible)
        {
            вводИсполненияButton.SetVisible(visible);
        }

        /// <summary>
        /// Checks the button for null before changing it, so the call is a no-op while the penalty
        /// button does not exist.
        /// </summary>
        public void SetРасчетПенейEnabled(bool enabled)
        {
            if (расчетПенейButton != null)
            {
                расчетПенейButton.Enabled = enabled;
            }
        }

        public void SetОтчетАктСверкиActionAccess(bool enabled)
        {
            актСверкиButton.Enabled = enabled;
        }

        /// <summary>
        /// Example: with ФЗ_44 the 44-FZ and PDF load buttons are shown, and the combined drop-down
        /// and the 223-FZ button are hidden. With Оба all four are shown. The from-plan Add entry
        /// is shown only when enabled is false.
        /// </summary>
        public void InitButtonsДляФормыПрямыхДоговоров(bool enabled, Закон закон)
        {
            addНаОсновеППГButton.SetVisible(!enabled);
            загрузитьПрямыеИзФайлаButton.SetVisible(закон == Закон.Оба);
            загрузитьПрямыеИзФайла44ФЗButton.SetVisible(закон == Закон.Оба || закон == Закон.ФЗ_44);
            загрузитьПрямыеИзФайла223ФЗButton.SetVisible(закон == Закон.Оба || закон == Закон.ФЗ_223);
            загрузитьПрямыеИзПечатнойФормыPdfButton.SetVisible(закон == Закон.Оба || закон == Закон.ФЗ_44);
        }

        public void SetОблегченныйВводИсполненияHint(string hint)
        {
            // A new tooltip replaces the previous one on each call, so only the latest hint is
            // shown.
            var setHintToButtonSuperToolTip = new SuperToolTip();

            setHintToButtonSuperToolTip.Items.Add(hint);

            вводИсполненияButton.SuperTip = setHintToButtonSuperToolTip;
        }

        /// <summary>
        /// Resolved from the UI factory on each read, not cached.
        /// </summary>
        public IОтчетыNpoiService ОтчетыNpoiService => ui.GetОтчетыNpoiService();

        public PredefinedЗакупкаDtoFilter PredefinedЗакупкаDtoFilter { get; private set; }

        public override void SetModifyButtonVisibility(bool visible)
        {
            base.SetModifyButtonVisibility(visible);

            // Besides the base modify button, the repeat-placement and up-to-600 Add entries
            // follow the requested visibility. They stay hidden on the direct-contract list even
            // when visible is true.
            addПовторноеРазмещениеButton.SetVisible(visible && PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры);
            addКонтрактДо600Button.SetVisible(visible && PredefinedЗакупкаDtoFilter.Тип != PredefinedЗакупкаDtoFilterType.ПрямыеДоговоры);
        }

        public override void SetContextButtonsEnabling(bool enabled)
        {
            base.SetContextButtonsEnabling(enabled);

            // These entries are null for ЗапросЦен, where InitButtonsInView does not create them.
            if (addПовторноеРазмещениеButton != null)
            {
                addПовторноеРазмещениеButton.Enabled = enabled;
            }

            if (addКонтрактДо600Button != null)
            {
                addКонтрактДо600Button.Enabled = enabled;
            }
        }

        private void CreateMenusButtonsИсполнение(bool visible)
        {
            BarLinkContainerItem menusButtonsИсполнения = new BarLinkContainerItem();
            menusButtonsИсполнения.Caption = "Исполнение";
            menusButtonsИсполнения.ImageOptions.Image = Resources.buy16x16;
            menusButtonsИсполнения.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // Visibility decides whether the whole Исполнение menu shows; its items are created
            // either way.
            menusButtonsИсполнения.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;

            var загрузитьОплатыИзФайлаButton = ToolStrip.Manager.Items.CreateButton("Загрузить из Excel");
            загрузитьОплатыИзФайлаButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            загрузитьОплатыИзФайлаButton.Name = "загрузитьОплатыИзФайлаButton";
            загрузитьОплатыИзФайлаButton.Glyph = importFromExcel_16x16;
            загрузитьОплатыИзФайлаButton.ItemClick += (s, e) => ЗагрузитьОплатыИзФайлаButtonClicked.InvokeHandler(this);
            загрузитьОплатыИзФайлаButton.ItemClick += (s, e) => OnToolbarButtonClicked(загрузитьОплатыИзФайлаButton.Caption);
            menusButtonsИсполнения.AddItem(загрузитьОплатыИзФайлаButton);

            вводИсполненияButton = ToolStrip.Manager.Items.CreateButton("Считать с документов об оплате/поставке");
            вводИсполненияButton.Name = "вводИсполненияButton";
            вводИсполненияButton.Glyph = сканироватьImage;
            вводИсполненияButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // Invoke without a null check relies on the empty default handler of
            // ВводИсполненияClicked.
            вводИсполненияButton.ItemClick += (s, a) => ВводИсполненияClicked.Invoke(this, EventArgs.Empty);
            вводИсполненияButton.ItemClick += (s, e) => OnToolbarButtonClicked(вводИсполненияButton.Caption);
            menusButtonsИсполнения.AddItem(вводИсполненияButton);

            вводИсполненияБезФайлаButton = ToolStrip.Manager.Items.CreateButton("Занести исполнение без файла");
            вводИсполненияБезФайлаButton.Name = "вводИсполненияБезФайлаButton";
            вводИсполненияБезФайлаButton.Glyph = Resources.report_16x16;
            вводИсполненияБезФайлаButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            вводИсполненияБезФайлаButton.ItemClick += (s, a) => ВводИсполненияБезФайлаClicked.Invoke(this, EventArgs.Empty);
            вводИсполненияБезФайлаButton.ItemClick += (s, e) => OnToolbarButtonClicked(вводИсполненияБезФайлаButton.Caption);
            menusButtonsИсполнения.AddItem(вводИсполненияБезФайлаButton);

            расчетПенейButton = ToolStrip.Manager.Items.CreateButton("Расчет пеней");
            расчетПенейButton.Name = "расчетПенейButton";
            расчетПенейButton.Glyph = Resources.calculatenow_16x16;
            расчетПенейButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            расчетПенейButton.ItemClick += (s, a) =>
                                                {
                                                    // Raised with a new ItemClickEventArgs naming the
                                                    // penalty button itself, not the arguments of the
                                                    // click that triggered it.
                                                    РасчетПенейClicked.Invoke(this, new ItemClickEventArgs(расчетПенейButton, null));
                                                };
            расчетПенейButton.ItemClick += (s, e) => OnToolbarButtonClicked(расчетПенейButton.Caption);
            menusButtonsИсполнения.AddItem(расчетПенейButton);

            ToolStrip.LinksPersistInfo.Add(new LinkPersistInfo(menusButtonsИсполнения));
            
            // The penalty calculation is also placed in the row context menu as a new group,
            // independent of whether the Исполнение menu is visible.
            contextMenuStrip.LinksPersistInfo.AddRange(new LinkPersistInfo[]
            {
                new LinkPersistInfo(расчетПенейButton, true), 
            });
        }

        private void CreateЗагрузитьИзЕисButton()
        {
            загрузитьИзЕисButton = ToolStrip.Manager.Items.CreateButton("Загрузить из ЕИС");
            загрузитьИзЕисButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            загрузитьИзЕисButton.Name = "загрузитьИзЕисButton";
            загрузитьИзЕисButton.Glyph = загрузитьИзЕисImage;
            загрузитьИзЕисButton.ItemClick += (s, e) => ЗагрузитьИзЕисButtonClicked.InvokeHandler(this);
            var загрузитьИзЕисButtonSuportTip = new SuperToolTip();
            загрузитьИзЕисButtonSuportTip.Items.Add("Загрузить извещения и контракты из ЕИС");
            загрузитьИзЕисButton.SuperTip = загрузитьИзЕисButtonSuportTip;
            ToolStrip.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(загрузитьИзЕисButton)
            });
        }

        /// <summary>
        /// Builds the load-from-file entry for direct contracts according to the law. ФЗ_44 and
        /// ФЗ_223 show a single button, and any other value gets a drop-down with all variants.
        /// </summary>
        private void CreateЗагрузитьПрямыеИзФайлаButtons()
        {
            загрузитьПрямыеИзФайла44ФЗButton = ToolStrip.Manager.Items.CreateButton("44-ФЗ");
            загрузитьПрямыеИзФайла44ФЗButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            загрузитьПрямыеИзФайла44ФЗButton.Name = "загрузитьПрямыеИзФайла44ФЗButton";

            загрузитьПрямыеИзФайла223ФЗButton = ToolStrip.Manager.Items.CreateButton("223-ФЗ");
            загрузитьПрямыеИзФайла223ФЗButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            загрузитьПрямыеИзФайла223ФЗButton.Name = "загрузитьПрямыеИзФайла223ФЗButton";


            // These handlers read Caption at click time. With a single law the caption is changed
            // below to "Загрузить из файла", so that is the text reported.
            загрузитьПрямыеИзФайла44ФЗButton.ItemClick += (s, e) => OnToolbarButtonClicked(загрузитьПрямыеИзФайла44ФЗButton.Caption);
            загрузитьПрямыеИзФайла223ФЗButton.ItemClick += (s, e) => OnToolbarButtonClicked(загрузитьПрямыеИзФайла223ФЗButton.Caption);

            var parentCaption = "Загрузить из файла";
            var superTip = new SuperToolTip();
            superTip.Items.Add("Загрузить договоры из файла");
            switch (moduleSettings.ИспользуемыйЗакон)
            {
                case Закон.ФЗ_44:
                    загрузитьПрямыеИзФайла44ФЗButton.Caption = parentCaption;
                    загрузитьПрямыеИзФайла44ФЗButton.Glyph = excel_download_16x16;
                    загрузитьПрямыеИзФайла44ФЗButton.SuperTip = superTip;

                    // For 44-FZ the 44 button is shown directly, renamed, followed by the PDF
                    // button created in InitializeComponent. The 223 button is created but never
                    // placed on the toolbar.
                    загрузитьПрямыеИзФайла44ФЗButton.ItemClick += OnЗагрузитьПрямыеИзФайла44ФЗ;
                    ToolStrip.LinksPersistInfo.AddRange(new[]
                    {
                        new LinkPersistInfo(загрузитьПрямыеИзФайла44ФЗButton)
                    });
                    ToolStrip.LinksPersistInfo.AddRange(new[]
                    {
                        new LinkPersistInfo(загрузитьПрямыеИзПечатнойФормыPdfButton)
                    });
                    break;

                case Закон.ФЗ_223:
                    загрузитьПрямыеИзФайла223ФЗButton.Caption = parentCaption;
                    загрузитьПрямыеИзФайла223ФЗButton.Glyph = excel_download_16x16;
                    загрузитьПрямыеИзФайла223ФЗButton.SuperTip = superTip;

                    загрузитьПрямыеИзФайла223ФЗButton.ItemClick += OnЗагрузитьПрямыеИзФайла223ФЗ;
    	            ToolStrip.LinksPersistInfo.AddRange(new[]
                            {
                                new LinkPersistInfo(загрузитьПрямыеИзФайла223ФЗButton)
                            });
                    break;
                    
                default:                    
                    // For Оба, or any other value, the three load buttons go into a popup behind
                    // one drop-down button. Clicking the main button only opens the popup because
                    // ActAsDropDown is set.
                    загрузитьПрямыеИзФайла44ФЗButton.ItemClick += OnЗагрузитьПрямыеИзФайла44ФЗ;
                    загрузитьПрямыеИзФайла223ФЗButton.ItemClick += OnЗагрузитьПрямыеИзФайла223ФЗ;

                    var popupMenu = new PopupMenu();
                    popupMenu.Name = "menu";
                    popupMenu.ItemLinks.Add(загрузитьПрямыеИзФайла44ФЗButton);
                    popupMenu.ItemLinks.Add(загрузитьПрямыеИзФайла223ФЗButton);
                    popupMenu.ItemLinks.Add(загрузитьПрямыеИзПечатнойФормыPdfButton);
                    popupMenu.MenuDrawMode = MenuDrawMode.Default;

                    загрузитьПрямыеИзФайлаButton = ToolStrip.Manager.Items.CreateButton(parentCaption);
                    загрузитьПрямыеИзФайлаButton.Glyph = excel_download_16x16;
                    загрузитьПрямыеИзФайлаButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                    загрузитьПрямыеИзФайлаButton.Name = "загрузитьПрямыеИзФайлаButton";
                    загрузитьПрямыеИзФайлаButton.ButtonStyle = BarButtonStyle.DropDown;
                    загрузитьПрямыеИзФайлаButton.DropDownControl = popupMenu;
                    загрузитьПрямыеИзФайлаButton.ActAsDropDown = true;
                    загрузитьПрямыеИзФайлаButton.SuperTip = superTip;
    	            ToolStrip.LinksPersistInfo.AddRange(new[]
                            {
                                new LinkPersistInfo(загрузитьПрямыеИзФайлаButton)
                            });
                    break;
            }


        }

        
		private void CreateОтчетыMenuButton(bool visible)
		{
            // Needed so the tooltips of items inside the Reports popup are shown.
            ToolStrip.Manager.ShowScreenTipsInMenus = true;
            // The menu is built first because the Reports button refers to it as its drop-down.
            PopupMenu menu = CreateОтчетыMenu();

            отчетыButton = ToolStrip.Manager.Items.CreateButton("Отчеты");
            отчетыButton.Glyph = checklist_32x32;
            отчетыButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            отчетыButton.Name = "отчетыButton";
            отчетыButton.ButtonStyle = BarButtonStyle.DropDown;
            отчетыButton.DropDownControl = menu;
            отчетыButton.ActAsDropDown = true;
		    отчетыButton.ItemClick += (s, e) => OnToolbarButtonClicked(отчетыButton.Caption);
            отчетыButton.Visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;

            ToolStrip.LinksPersistInfo.AddRange(new[]
            {
                new LinkPersistInfo(отчетыButton)
            });
            
        }

        private PopupMenu CreateОтчетыMenu()
        {
            // The reconciliation-report item starts enabled. SetОтчетАктСверкиActionAccess can
            // later disable it.
            актСверкиButton = ToolStrip.Manager.Items.CreateButton("Акт сверки исполнения");
            актСверкиButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            актСверкиButton.Name = "отчетАктСверкиButton";
            актСверкиButton.ItemClick += OnАктСверкиButtonClick;
            актСверкиButton.ItemClick += (s, e) => OnToolbarButtonClicked(актСверкиButton.Caption);
            актСверкиButton.Enabled = true;


            ежемесячныйОтчет223ФЗButton = ToolStrip.Manager.Items.CreateButton("Ежемесячный отчет по 223-ФЗ");
            ежемесячныйОтчет223ФЗButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            ежемесячныйОтчет223ФЗButton.Name = "ежемесячныйОтчет223ФЗButton";
            ежемесячныйОтчет223ФЗButton.ItemClick += (s, e) => ЕжемесячныйОтчет223ФЗClicked.Invoke(this, EventArgs.Empty);
            ежемесячныйОтчет223ФЗButton.ItemClick += (s, e) => OnToolbarButtonClicked(ежемесячныйОтчет223ФЗButton.Caption);


            постОтчетМалыйОбъемButton = ToolStrip.Manager.Items.CreateButton("Пост-отчет по закупкам малого объема");
            постОтчетМалыйОбъемButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            постОтчетМалыйОбъемButton.Name = "постОтчетМалыйОбъемButton";
            постОтчетМалыйОбъемButton.ItemClick += (s, e) => ПостОтчетМалыйОбъемClicked.Invoke(this, EventArgs.Empty);
            постОтчетМалыйОбъемButton.ItemClick += (s, e) => OnToolbarButtonClicked(постОтчетМалыйОбъемButton.Caption);


            var menu = new PopupMenu();
            menu.Name = "menu";
            menu.ItemLinks.Add(актСверкиButton);
            menu.ItemLinks.Add(ежемесячныйОтчет223ФЗButton);
            menu.ItemLinks.Add(постОтчетМалыйОбъемButton);

            menu.MenuDrawMode = MenuDrawMode.Default;
            return menu;
        }

        /// <summary>
        /// Builds a tooltip for the single-supplier report with HTML formatting allowed in its
        /// text.
        /// </summary>
        private SuperToolTip CreateОтчетЕПSuperTip()
        {
            var toolTip = new SuperToolTip();

            var toolTipArgs = new SuperToolTipSetupArgs();
            toolTipArgs.AllowHtmlText = DefaultBoolean.True;
            toolTipArgs.Contents.Text = "Отчет не требуется формировать для закупок по пунктам 1, 2, 4, 5, 7, 8, 15, 16, 19 - 21, 24 - 26, 28, 29, 33, 36, 42, 44, 45, 47 - 48, 50 - 54 части 1 статьи 93, согласно части 3 ст. 93 44-ФЗ";
            toolTipArgs.ShowFooterSeparator = true;

            toolTip.Setup(toolTipArgs);

            return toolTip;
        }

        private SuperToolTip CreateПечатнаяФорма223ToolTip()
        {
            var superToolTip = new SuperToolTip();

            var superToolTiArgs = new SuperToolTipSetupArgs();
            superToolTiArgs.Contents.Text = "Сформируйте печатную форму плана закупок по 223-ФЗ и выгрузите ее в Excel";
            superToolTiArgs.ShowFooterSeparator = true;
            superToolTiArgs.AllowHtmlText = DefaultBoolean.True;
            superToolTip.Setup(superToolTiArgs);

            return superToolTip;
        }

        private void OnАктСверкиButtonClick(object sender, EventArgs eventArgs)
        {
            АктСверкиClicked?.Invoke(this,
                                               new EventArgs());
        }

        /// <summary>
        /// The two load handlers and the PDF handler raise their events with this view as sender,
        /// whatever item raised the click.
        /// </summary>
        private void OnЗагрузитьПрямыеИзФайла44ФЗ(object sender, EventArgs eventArgs)
        {
            ЗагрузитьПрямыеИзФайла44ФЗClicked?.Invoke(this, new EventArgs());
        }

        private void OnЗагрузитьПрямыеИзФайла223ФЗ(object sender, EventArgs eventArgs)
        {
            ЗагрузитьПрямыеИзФайла223ФЗClicked?.Invoke(this, new EventArgs());
        }

        private void OnЗагрузитьПрямыеИзПечатнойФормыPdf(object sender, EventArgs eventArgs)
        {
            ЗагрузитьПрямыеИзПечатнойФормыPdfClicked?.Invoke(this, EventArgs.Empty);
        }

        private void CreateAddПовторноеРазмещениеButtons(bool visible)
        {
            addПовторноеРазмещениеButton = ExtendAddButton("Повторное размещение", AddПовторноеРазмещениеClick);
        }

        /// <summary>
        /// The direct-contract Add entries exist only when both laws are in use. With a single law
        /// these fields stay null.
        /// </summary>
        private void CreateAddПрямойДоговорButtons()
        {
            if (moduleSettings.ИспользуемыйЗакон == Закон.Оба)
            {
                addПрямойПо44Button = ExtendAddButton("44-ФЗ", AddПрямойДоговорПо44Click);
                addПрямойПо223Button = ExtendAddButton("223-ФЗ", AddПрямойДоговорПо223Click);
            }
        }

        /// <summary>
        /// Creates two entry points for the same action: a standalone toolbar button, inserted
        /// second only when visible is true, and an entry under the Add button that is always
        /// added.
        /// </summary>
        private void CreateAddНаОсновеППГButton(bool visible)
        {
            создатьИзПг = ToolStrip.Manager.Items.CreateButton("Создать из ПГ");
            создатьИзПг.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            создатьИзПг.Name = "создатьИзПгButton";
            создатьИзПг.Glyph = создатьИзПгImage;
            // Passes the toolbar click's sender and arguments through, while the Add-menu entry
            // below raises the event with this view as sender.
            создатьИзПг.ItemClick += (s, e) => AddНаОсновеППГClicked(s, e);
            var создатьИзПгSuperTip = new SuperToolTip();
            создатьИзПгSuperTip.Items.Add("Создать из ПГ");
            создатьИзПг.SuperTip = создатьИзПгSuperTip;
            if (visible)
            {
                ToolStrip.LinksPersistInfo.Insert(1, new LinkPersistInfo(создатьИзПг));
            }

            addНаОсновеППГButton = ExtendAddButton("Создать из ПГ", (s, a) => AddНаОсновеППГClicked?.Invoke(this, EventArgs.Empty));
        }

        private void AddПовторноеРазмещениеClick(object sender, EventArgs eventArgs)
        {
            // Unlike most handlers here, the original sender and arguments are forwarded
            // unchanged.
            AddПовторноеРазмещениеClicked?.Invoke(sender, eventArgs);
        }

        private void CreateAddКонтрактДо600Button()
        {
            addКонтрактДо600Button = ExtendAddButton("Контракт до 600 тыс.", AddКонтрактДо600Click);
        }

        private void AddКонтрактДо600Click(object sender, EventArgs eventArgs)
        {
            AddКонтрактДо600BClicked?.Invoke(sender, eventArgs);
        }

        private void AddПрямойДоговорПо44Click(object sender, EventArgs eventArgs)
        {
            AddПрямойПо44Clicked?.Invoke(sender, eventArgs);
        }

        private void AddПрямойДоговорПо223Click(object sender, EventArgs eventArgs)
        {
            AddПрямойПо223Clicked?.Invoke(sender, eventArgs);
        }

        public string GetFindText()
        {
            // Returns the text currently typed in the grid's find panel.
            return pGridView.GetGridView().FindFilterText;
        }

        /// <summary>
        /// Adds the year/customer filter docked at the top with a fixed height of 30. The grid is
        /// placed at y = 30 below it. The PDF load button is created here and not in a Create…
        /// method, so it exists for every filter type.
        /// </summary>
        private void InitializeComponent()
        {
            this.годЗаказчикFilterView = new ГодЗаказчикFilterControl();
            this.загрузитьПрямыеИзПечатнойФормыPdfButton = new BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).BeginInit();
            this.SuspendLayout();
            // 
            // pGridView
            // 
            this.pGridView.Location = new Point(0, 30);
            this.pGridView.ShowBottomPanel = true;
            this.pGridView.Size = new Size(808, 377);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.годЗаказчикFilterView);
            this.panelControl1.Size = new Size(808, 407);
            this.panelControl1.Controls.SetChildIndex(this.годЗаказчикFilterView, 0);
            this.panelControl1.Controls.SetChildIndex(this.pGridView, 0);
            // 
            // годЗаказчикFilterView
            // 
            this.годЗаказчикFilterView.Dock = DockStyle.Top;
            this.годЗаказчикFilterView.Location = new Point(0, 0);
            this.годЗаказчикFilterView.MaximumSize = new Size(99999, 30);
            this.годЗаказчикFilterView.MinimumSize = new Size(0, 30);
            this.годЗаказчикFilterView.Name = "годЗаказчикFilterView";
            this.годЗаказчикFilterView.Size = new Size(808, 30);
            this.годЗаказчикFilterView.TabIndex = 49;
            // 
            // загрузитьПрямыеИзПечатнойФормыPdfButton
            // 
            this.загрузитьПрямыеИзПечатнойФормыPdfButton.Caption = "Загрузить из печатной формы PDF";
            this.загрузитьПрямыеИзПечатнойФормыPdfButton.Glyph = сканироватьImage;
            this.загрузитьПрямыеИзПечатнойФормыPdfButton.Name = "загрузитьПрямыеИзПечатнойФормыPdfButton";
            this.загрузитьПрямыеИзПечатнойФормыPdfButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this.загрузитьПрямыеИзПечатнойФормыPdfButton.ItemClick += new ItemClickEventHandler(this.OnЗагрузитьПрямыеИзПечатнойФормыPdf);
            this.ToolStrip.Manager.Items.Add(this.загрузитьПрямыеИзПечатнойФормыPdfButton);
            // 
            // ЗакупкаDtoDictionaryView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(812, 486);
            this.MinimumSize = new Size(828, 524);
            this.Name = "ЗакупкаDtoDictionaryView";
            this.Text = "Извещения и контракты";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuStrip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Toolbar images are held in static fields, so they are loaded once and shared by all
        /// instances of the view.
        /// </summary>
        private static Bitmap checklist_32x32 = Resources.checklist_32x32;
        private static Bitmap excel_download_16x16 = Resources.excel_download_16x16;
        private static Bitmap importFromExcel_16x16 = Resources.ExportToXLS_16x16;
        private static readonly Image загрузитьИзЕисImage = ImageResourceCache.Default.GetImage("images/mail/inbox_16x16.png");
        private static readonly Image сканироватьImage = ImageResourceCache.Default.GetImage("images/print/preview_16x16.png");
        private static readonly Image создатьИзПгImage = ImageResourceCache.Default.GetImage("images/actions/insert_16x16.png");
    }
}
