/*
 * Exposes the procurement editor view's data sources and events, most of them passed through from
 * the child controls for the notice, contract, conduct and purchase-info pages. It also handles
 * the form logic that lives in the view itself. The упрощеннаяПанельКонтракта flag decides whether
 * contract calls reach контрактEditControl or are skipped and replaced by dummy sources.
 * UpdateСпособыЗакупки stores the tree mode that GetСпособыЗакупкиTreeEmbedder reuses to rebuild
 * the procurement-method tree with an extra node for a method it lacks. Header visibility setters
 * rearrange the table layout, and attached files are saved or previewed by fetching their bytes by
 * hash.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Forms;
using Mirivex.Clr;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation;
using Costs.Presentation.Presenters.DataSources;
using Costs.Presentation.Presenters.Editors;
using Mirivex.Controls.Utility;
using Costs.Presentation.View.ОтправкаНаООС;
using Mirivex.Presentation.DataSources;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Export;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Helpers;
using Costs.Controls;
using Costs.Controls.DataSources;
using Costs.Controls.Editors;
using Costs.Decree;
using Costs.Decree.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Infrastructure.Tools;
using Costs.Models;
using Costs.Presentation.UIMappings;
using Costs.Presentation.Forms.Закупки;
using Mirivex.Domain;


namespace Costs.Forms.Закупки {
	public partial class ЗакупкаEditView : EditorViewBase, IЗакупкаEditView {
		/// <summary>
		/// With the simplified contract panel, each read returns a new dummy data source instead of
		/// the contract control's execution stages.
		/// </summary>
		public IDataSource<ICollection<Costs.Domain.Контракты.ЭтапИсполненияВКонтракте>> ЭтапыИсполненияВКонтракте => упрощеннаяПанельКонтракта ? new DummyDataSource<ICollection<Costs.Domain.Контракты.ЭтапИсполненияВКонтракте>>() : контрактEditControl.ЭтапыИсполненияВКонтракте;
		public DataSourceWrapperBad<ОтветственноеЛицо, DXLookupControlОтветственноеЛицо> ОтветственноеЛицо { get; private set;
		}
		public IDataSource<РезультатПроведения?> РезультатПроведения => ПроведениеЗакупкиControl.DataSources.РезультатПроведения;
		public IDataSource<DateTime?> ДатаПроведения => ПроведениеЗакупкиControl.DataSources.ДатаПроведения;
		/// <summary>
		/// The contract control is told of the new customer only when the full contract panel is
		/// used. The procedure info always receives the customer's ЧасоваяЗонаMsk, or null when the
		/// customer is null.
		/// </summary>
		public void OnЗаказчикChanged(Заказчик заказчик) {
			if (!упрощеннаяПанельКонтракта) {
				контрактEditControl.OnЗаказчикChanged(заказчик);
			}
			UpdateПроцедураЗакупки(заказчик?.ЧасоваяЗонаMsk);
		}

		public void OnПлатежныеРеквизитыЗаказчикаСправочникChanged() {
			извещениеControl1.OnПлатежныеРеквизитыЗаказчикаСправочникChanged();
		}

		public IDataSource<СпособЗакупки> СпособЗакупки { get; private set; }
		public IDataSource<Boolean> РазмещаетсяВЕдинойИнформационнойСистеме { get; private set; }
		public IDataSource<Boolean> ЭтапЗапросаЦен { get; private set; }
		public IDataSource<Boolean> ЗакупкаПланируется { get; private set; }
		public IDataSource<Boolean> ЗакупкаПроводится { get; private set; }
		public IDataSource<Boolean> ЗаключенКонтракт { get; private set; }
		public IDataSource<Boolean> ЗакупкаОтменена { get; private set; }
		public IObservableValueSource<bool> КонтрактTabVisibleValueSource { get; private set; }
		public IObservableValueSource<bool> КонтрактУпрощенныйTabVisibleValueSource { get; private set; }
		public IObservableValueSource<bool> ПроведениеTabVisibleValueSource { get; private set; }
		public IObservableValueSource<bool> ПланированиеTabVisibleValueSource { get; private set; }
		public IObservableValueSource<bool> ЗапросЦенTabVisibleValueSource { get; private set; }
		public DataSourceWrapperBad<ЭлектронноТорговаяПлощадка, ComboBox> ЭлектронноТорговаяПлощадкаWrapper { get; private set; }
		public Costs.Presentation.Presenters.ПреимуществаТребованияЗапретыPresenter ПреимуществаТребованияЗапретыPresenter { get; private set; }
		public DataSourceWrapperBad<ИнформацияОбИнтеграцииСООС, IИнформацияОбИнтеграцииСООСMappingView> ИнформацияОбИнтеграцииСОССWrapper { get; private set; }

		/// <summary>
		/// Created on first access and cached in the field, so later reads return the same view.
		/// </summary>
		public IКонкурентныеПроцедурыЗакупкаMappingView КонкурентныеПроцедурыЗакупкаMappingView {
			get { return _конкурентныеПроцедурыЗакупкаMappingView ?? (_конкурентныеПроцедурыЗакупкаMappingView = CreateКонкурентныеПроцедурыView()); }
		}

		public IBusEventListener<EntityChangedEventArgs<Поставщик>> ЗаявкиListControlПоставщикHandler => ПроведениеЗакупкиControl.DataSources.ЗаявкиListControlПоставщикHandler;

		public IDataSource<ОснованиеЗаключенияКонтрактаЕП> ОснованиеЗаключенияКонтрактаЕПValueSource {
			get { return основаниеЗаключенияКонтрактаЕПComboDataSource; }
		}

		public IDataSource<bool> МноголотоваяЗакупка => инфоОЗакупкеPageControl1.МноголотоваяЗакупка;
		public IDataSource<int?> НомерЛота => инфоОЗакупкеPageControl1.НомерЛота;


		/// <summary>
		/// Adds up the Сумма of every specification row, so an empty list gives 0.
		/// </summary>
		public decimal GetСуммаПоСпецификациям() {
			return извещениеControl1.СпецификацииDataSource.Value.Sum(x => x.Сумма);
		}

		public IИнформацияОПроцедуреЗакупкиView ИнформацияОПроцедуреЗакупки => извещениеControl1.ПроцедураControl;
		public IDataSource<string> СрокиПоставки { get; private set; }
		public IDataSource<int?> СрокиПоставкиВДнях { get; private set; }
		public IDataSource<DateTime?> СрокИсполненияКонтракта { get; private set; }
		public IDataSource<bool> НевозможноОпределитьКоличество => извещениеControl1.НевозможноОпределитьКоличество;
		public IDataSource<bool> УказатьФормулуЦены => извещениеControl1.УказатьФормулуЦены;
		public IDataSource<decimal> ОриентировочнаяНМЦК => извещениеControl1.ОриентировочнаяНМЦК;
		public IDataSource<DateTime?> ВремяПопыткиОтправкиВЕис { get; set; }
		public IDataSource<DateTime?> ВремяПоследнегоСохраненияПриИмпортеИзЕисUtc { get; set; }
		public IDataSource<bool> ОбщественноеОбсуждениеОбязательно { get; private set; }
		public IDataSource<string> ИКЗ => _оЗакупкеMan.ИКЗ;
		public IDataSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ => извещениеControl1.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ;
		public IActivableDataSource<ЗапросЦен> ЗапросЦен => ЗапросЦенWrapper;
		#region Events

		public event EventHandler ЗагрузитьИсполнениеСООСClicked;
		public event EventHandler ВкладкаКонтрактИсполнениеОтправитьВЕисClicked;
		public event EventHandler ValidateClicked;
		public event EventHandler РасчетСроковКонкурентныхПроцедурClicked;
		public event EventHandler<ReferenceInfoArgs> ShowReferenceInfo;
		public event EventHandler ТребуетсяПересчитатьОбеспечение;
		public event EventHandler ЗагрузитьИзЕИСClicked;
		public event PurchasePartEventHandler PurchasePartChanged;
		public event ВыгрузитьВЕисActionChangedEventHandler ВыбраннаяОтправкаChanged;
		public event EventHandler ВерсияНеПрошедшаяКонтрольChanged;
		public event EventHandler SelectedPageChanged;
		public event EventHandler OnПланированиеЗакупкиChecked = delegate { }; // raised while the card is filled, before the editor subscribes
		public event EventHandler РеестровыйНомерИзвещенияLinkClick;
		public event EventHandler РеестровыйНомерКонтрактаLinkClick;
		public event EventHandler КонтрактНеКоличествоChanged;
		public event EventHandler SavePressed;

		#endregion


		/// <summary>
		/// Remembers the mode for later calls to GetСпособыЗакупкиTreeEmbedder. The current method
		/// is captured only when the source is valid, and it is written back after the nodes are
		/// replaced. A null or invalid previous value is left unset.
		/// </summary>
		public void UpdateСпособыЗакупки(СпособыЗакупкиTreeMode mode) {
			текущийСпособыЗакупкиTreeMode = mode;
			var presenter = (СпособЗакупкиDataSource)СпособЗакупки;
			var value = presenter.IsValid ? presenter.Value : null;
			presenter.SetTreeNodes(способыЗакупкиTreeBuilder(mode));
			if (value != null) {
				presenter.Value = value;
			}
		}

		/// <summary>
		/// Builds the tree for the remembered mode and returns it unchanged when the method is null
		/// or already present anywhere in it. Otherwise the method gets its own node, described by
		/// the provider for the module's law, so a purchase whose method is outside the current
		/// tree can still show it.
		/// </summary>
		List<TreeNode<СпособЗакупки>> GetСпособыЗакупкиTreeEmbedder(СпособЗакупки способ) {
			var tree = способыЗакупкиTreeBuilder(текущийСпособыЗакупкиTreeMode);
			if (способ == null || ContainsСпособЗакупки(tree, способ)) {
				return tree;
			}
			var source = new Costs.Infrastructure.Tools.СпособЗакупкиDescriptionProvider(_moduleSettings.ИспользуемыйЗакон);
			var node = TreeNode<СпособЗакупки>.CreateNode(способ, source.GetDescription(способ));
			// A method with the default law has no law group and is added at the root.
			if (способ.Закон == default(Mirivex.Domain.Standard_1_2.Закон)) {
				tree.Add(node);
			} else {
				// Law groups are matched by their display text, so the lookup depends on
				// GetMirivexDescription returning the same text the tree builder used.
				var lawNode = tree.FirstOrDefault(x => x.Text == способ.Закон.GetMirivexDescription());
				if (lawNode == null) {
					lawNode = CreateСпособЗакупкиGroupNode(способ.Закон.GetMirivexDescription(), true);
					tree.Add(lawNode);
				}
				// Current methods are filed under a sub-group named after the placement type,
				// created expanded when missing. Other methods go into a separate collapsed group
				// node under the law.
				if (способ.IsActual()) {
					var purposeNode = lawNode.Childs.FirstOrDefault(x => x.Text == способ.ТипРазмещения.GetMirivexDescription());
					if (purposeNode == null) {
						purposeNode = CreateСпособЗакупкиGroupNode(способ.ТипРазмещения.GetMirivexDescription(), true);
						lawNode.AddChild(purposeNode);
					}
					purposeNode.AddChild(node);
				} else {
					var actualNode = lawNode.Childs.FirstOrDefault(x => x.Text == "Неактуальные");
					if (actualNode == null) {
						actualNode = CreateСпособЗакупкиGroupNode("");
						lawNode.AddChild(actualNode);
					}
					actualNode.AddChild(node);
				}
			}
			return tree;
		}

		/// <summary>
		/// Group nodes are fake nodes with no value, shown in bold and collapsed unless expanded is
		/// true.
		/// </summary>
		static TreeNode<СпособЗакупки> CreateСпособЗакупкиGroupNode(string text, bool expanded = false) {
			var res = TreeNode<СпособЗакупки>.CreateFakeNode(text);
			res.Bold = true;
			res.Expanded = expanded;
			return res;
		}

		/// <summary>
		/// Depth-first search over every level of the tree. It compares with AreEquivalent rather
		/// than by reference, so an equivalent method counts as present.
		/// </summary>
		static bool ContainsСпособЗакупки(IEnumerable<TreeNode<СпособЗакупки>> tree, СпособЗакупки способ) {
			foreach (var node in tree) {
				if (Costs.Domain.СпособЗакупки.AreEquivalent(node.Value, способ)) {
					return true;
				}
				if (ContainsСпособЗакупки(node.Childs, способ)) {
					return true;
				}
			}
			return false;
		}

		public string РеестровыйНомерКонтрактаText => РеестровыйНомерКонтракта.Value;

		public IDataSource<bool?> NewВозможностьОдностороннегоОтказа { get; private set; }

		/// <summary>
		/// The layout item and its label are hidden together, and then the header grid is
		/// rearranged.
		/// </summary>
		void SetОтветственноеЛицоVisible(bool visible) {
			ControlHelper.SetVisible(ответственноеЛицоLayoutItem, visible);
			ControlHelper.SetVisible(layoutControlItemОтветственноеЛицоLabel, visible);
			RelocateHeadControls();
		}

		void SetЗаказчикVisible(bool заказчики) {
			ControlHelper.SetVisible(заказчикLayoutItem, заказчики);
			RelocateHeadControls();
		}

		/// <summary>
		/// Reads the current visibility of the three header items, so the caller must set
		/// visibility before calling. With the customer shown, the method label and editor sit in
		/// columns 2 and 3, and the responsible person is on row 2. The ground goes to row 1 when
		/// the responsible person is visible and to row 2 otherwise. With the customer hidden, the
		/// method editor carries its own caption, spans columns 0 and 1, and is spaced 13 px from
		/// the left.
		/// </summary>
		void RelocateHeadControls() {
			var orgVisible = ControlHelper.GetVisible(заказчикLayoutItem);
			var visible = ControlHelper.GetVisible(ответственноеЛицоLayoutItem);
			var основаниеVisible = ControlHelper.GetVisible(основаниеЗаключенияLayoutItem);
			if (orgVisible) {
				ControlHelper.SetVisible(layoutControlItemСпособLabel, true);
				layoutControlItemСпособLabel.OptionsTableLayoutItem.ColumnIndex = 2;
				layoutControlItemСпособЗакупки.OptionsTableLayoutItem.ColumnIndex = 3;
				layoutControlItemСпособЗакупки.TextVisible = false;
				layoutControlItemСпособЗакупки.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
				layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.ColumnIndex = 2;
				основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.ColumnIndex = 3;
				layoutControlItemОтветственноеЛицоLabel.OptionsTableLayoutItem.RowIndex = 2;
				ответственноеЛицоLayoutItem.OptionsTableLayoutItem.RowIndex = 2;
				if (visible) {
					layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.RowIndex = 1;
					основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.RowIndex = 1;
				} else {
					layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.RowIndex = 2;
					основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.RowIndex = 2;
				}
			} else {
				ControlHelper.SetVisible(layoutControlItemСпособLabel, false);
				layoutControlItemСпособЗакупки.OptionsTableLayoutItem.ColumnIndex = 0;
				layoutControlItemСпособЗакупки.OptionsTableLayoutItem.ColumnSpan = 2;
				layoutControlItemСпособЗакупки.TextVisible = true;
				layoutControlItemСпособЗакупки.TextToControlDistance = 5;
				layoutControlItemСпособЗакупки.Spacing = new DevExpress.XtraLayout.Utils.Padding(13, 0, 0, 0);
				// For example, customer hidden, responsible person visible and ground hidden moves
				// the responsible person up to row 0. With the ground visible, the ground takes
				// row 0 in columns 2 and 3, and the responsible person stays on row 2.
				if (visible) {
					layoutControlItemОтветственноеЛицоLabel.OptionsTableLayoutItem.RowIndex = 2;
					ответственноеЛицоLayoutItem.OptionsTableLayoutItem.RowIndex = 2;
					if (основаниеVisible) {
						layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.ColumnIndex = 2;
						основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.ColumnIndex = 3;
						layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.RowIndex = 0;
						основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.RowIndex = 0;
						layoutControlItemОтветственноеЛицоLabel.OptionsTableLayoutItem.RowIndex = 2;
						ответственноеЛицоLayoutItem.OptionsTableLayoutItem.RowIndex = 2;
					} else {
						layoutControlItemОтветственноеЛицоLabel.OptionsTableLayoutItem.RowIndex = 0;
						ответственноеЛицоLayoutItem.OptionsTableLayoutItem.RowIndex = 0;
					}
				} else {
					layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.ColumnIndex = 2;
					основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.ColumnIndex = 3;
					layoutControlItemОснованиеЗаключенияLabel.OptionsTableLayoutItem.RowIndex = 0;
					основаниеЗаключенияLayoutItem.OptionsTableLayoutItem.RowIndex = 0;
				}
			}
		}

		/// <summary>
		/// The purchase-info page is shown while either the contract or the planning checkbox is
		/// checked.
		/// </summary>
		void ЭтапЗакупкиControl_StateChanged(object sender, EventArgs e) {
			xtraTabPageИнфоОЗакупке.PageVisible = этапЗакупкиControl.КонтрактCheckEdit.Checked || этапЗакупкиControl.ПланируетсяCheckEdit.Checked;
		}

		bool GetСвязьСПгVisible() {
			return ControlHelper.GetVisible(layoutControlGroupСвязьСПг);
		}

		bool GetСвязьСПзVisible() {
			return ControlHelper.GetVisible(layoutControlGroupСвязьСПз);
		}

		bool GetЕИСPageVisible() {
			return xtraTabPageЕИС.PageVisible;
		}

		bool GetОЗакупкеPageVisible() {
			return xtraTabPageИнфоОЗакупке.PageVisible;
		}

		/// <summary>
		/// These binding helpers forward the mapper to the notice control, except the contract one
		/// below, which binds to this view's own sources.
		/// </summary>
		public void AddMoreПланированиеЗакупкиBindings(UIMapper<ПланированиеЗакупки> mapper) {
			извещениеControl1.AddMoreПланированиеЗакупкиBindings(mapper);
		}

		public void AddMoreЗакупкаBindings(UIMapper<Costs.Domain.Закупки.Закупка> mapper) {
			извещениеControl1.AddMoreЗакупкаBindings(mapper);
		}

		public void AddMoreПланированиеЗакупкиТребования223Bindings(UIMapper<Требования223> mapperТребования223) {
			извещениеControl1.AddMoreПланированиеЗакупкиТребования223Bindings(mapperТребования223);
		}

		public void AddMoreЗакупкаКонтрактBindings(UIMapper<Costs.Domain.Контракты.Контракт> m) {
			m.Bind(x => x.РеестровыйНомерКонтракта, РеестровыйНомерКонтракта);
			m.Bind(x => x.EisContractGuid, EisContractGuid);
		}

		/// <summary>
		/// The execution tab needs both the full contract panel and a checked contract box.
		/// </summary>
		void UpdateИсполнениеTabVisibility() {
			xtraTabPageИсполнение.PageVisible = !упрощеннаяПанельКонтракта && этапЗакупкиControl.КонтрактCheckEdit.Checked;
		}

		/// <summary>
		/// Does nothing when there is no file or no FileInfo. The bytes are passed as a function,
		/// so the file service is asked for them only when СохранитьКак invokes it.
		/// </summary>
		void SaveAsПрикрепленныйФайл(ПрикрепленныйФайлВЗакупке file) {
			var info = file?.FileInfo;
			if (info == null) {
				return;
			}
			filePresenterФайлы.СохранитьКак(() => GetFileData(info.Hash), info.Name);
		}

		/// <summary>
		/// Unlike saving, preview fetches the bytes at once and passes the extension taken from the
		/// stored file name.
		/// </summary>
		void PreviewПрикрепленныйФайл(ПрикрепленныйФайлВЗакупке file) {
			var info = file?.FileInfo;
			if (info == null) {
				return;
			}
			filePresenterФайлы.Открыть(GetFileData(info.Hash), Path.GetExtension(info.Name));
		}

		/// <summary>
		/// Attached files are stored and fetched by content hash rather than by name.
		/// </summary>
		byte[] GetFileData(string hash) => fileService.GetFileByHash(hash);

		public Costs.Domain.Контракты.ИнформацияОбИсполнении GetSelectedИИВкладкаИсполнение() {
			return документыИсполненияControl.GetSelectedИИ();
		}

		/// <summary>
		/// Acts only when planning is switched on; switching it off changes nothing. Planning is
		/// derived from the contract only when a contract exists. The publication date becomes
		/// today's local date, and joint bidding is reset to Нет.
		/// </summary>
		void PvdsПланирование_ValueChanged(object sender, ValueEventArgs<bool> e) {
			if (e.ValueState.Value) {
				if (Контракт.Value != null) {
					ПланированиеЗакупки.Value = CreateПланирование(СпособЗакупки.Value, Контракт.Value);
				}
				ДатаПубликации.Value = DateTime.Now.Date;
				СовместныеТорги.Value = Costs.Domain.Закупки.СовместныеТорги.Нет;
			}
		}

		/// <summary>
		/// Returns a planning only for a single-supplier method without a notice or a 44-FZ method.
		/// It copies the contract's quantity flag and uses the contract subject as its name. In any
		/// other case it returns null, which the caller writes into ПланированиеЗакупки.
		/// </summary>
		static ПланированиеЗакупки CreateПланирование(СпособЗакупки способ, Costs.Domain.Контракты.Контракт контракт) {
			if (способ.ЕдинственныйПоставщикБезИзвещения() || способ.Закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_44) {
				return new ПланированиеЗакупки {
					НевозможноОпределитьКоличество = контракт.НевозможноОпределитьКоличество,
					Название = контракт.ПредметКонтракта
				};
			}

			return null;
		}

		public void SetРезультатПроведенияExclusions(IEnumerable<РезультатПроведения> exclusions) {
			ПроведениеЗакупкиControl.SetРезультатПроведенияExclusions(exclusions);
		}

		public void HandleExternalEventПоставщикChanged(EntityChangedEventArgs<Поставщик> e) {
			контрактEditControl.HandleExternalEventПоставщикChanged(e);
		}

		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);
		}

		/// <summary>
		/// Gives the default law when the method source is invalid or its value is null, so callers
		/// always get a value.
		/// </summary>
		private Mirivex.Domain.Standard_1_2.Закон законProvider() {
			if (СпособЗакупки.IsValid) {
				return СпособЗакупки.Value?.Закон ?? default(Mirivex.Domain.Standard_1_2.Закон);
			}
			return default(Mirivex.Domain.Standard_1_2.Закон);
		}
	}

}
