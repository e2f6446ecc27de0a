/*
 * Builds the tree rows and the window for browsing the ОКПД2 classifier, where each row shows
 * which decrees its code falls under. ОКПД2View creates one ОКПД2Row per classifier element
 * through CreateRow and hands it a КТРУ lookup wrapper and a decree checker. Both are built once
 * in the view's constructor and shared by all rows. Each row works out its decree columns and
 * typical-contract links once, inside its constructor. For codes without a dash, the decree
 * results are kept in a static cache that is shared by every row and cleared once a day. The view
 * also keeps a breadcrumb of the selected code's ancestors and a closable notice pointing to the
 * newer web form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using DevExpress.Utils;
using System.Threading;
using System.Threading.Tasks;
using Mirivex.Clr;
using Costs.Tools.Core;
using Mirivex.Presentation;

namespace Costs.Tools
{
    /// <summary>
    /// Row of the ОКПД2 tree whose text columns are all filled once at construction. Later changes
    /// to the services it holds do not refresh these values.
    /// </summary>
    public class ОКПД2Row : ОКПДRow
    {
        /// <summary>
        /// Used only on the КТРУ path, where it supplies the full ОКПД2 list to the КТРУ-to-decree
        /// mapping.
        /// </summary>
        private Costs.Domain.ReadonlyСправочники.IОкпд2Service _окпд2Service;
        private Costs.Decree.KtruService.IKtruServiceWrapper _ktruServiceWrapper;
        private readonly Costs.Decree.IDecreeCheckerServiceAsync _decreeCheckerService;

        /// <summary>
        /// Hypertext for the КТРУ column. It is an "Открыть" link whose target is the row's own
        /// code, or empty when neither the code nor any of its ancestors is linked with КТРУ.
        /// </summary>
        public string LinkedWithKtru { get; private set; }
        public string ПопадаетПодПоставновление3500ОИ { get; private set; }
        public string ПопадаетПодПоставновление3500УИС { get; private set; }
        public string ПопадаетПодРаспоряжение471АукционныйПеречень { get; private set; }
        public string ПопадаетПод21рЗапретАвансовыхПлатежей { get; private set; }
        public string ПопадаетПодПостановление1292 { get; private set; }
        public string ПопадаетПодPostanovlenie2563odso5 { get; private set; }
        public string ТиповойКонтрактURL { get; private set; }
        public string ПопадаетПодПостановление616эл { get; private set; }
        public string ПопадаетПодПостановление1221 { get; private set; }
        public string ПопадаетПодПостановление1875Квотирование { get; private set; }

        /// <summary>
        /// Turns a decree lookup into cell text. A missing key gives the empty string, and a
        /// present key gives "Да " followed by the stored comment, so a comment "X" becomes "Да X".
        /// </summary>
        private static string ПопадаетЛиString(Dictionary<Costs.Decree.КодПостановления, Decree.КодСПостановлением> comments, Costs.Decree.КодПостановления кодПостановления)
        {
            if (!comments.ContainsKey(кодПостановления))
            {
                return "";
            }
            return "Да " + comments[кодПостановления].Комментарий;
        }

        /// <summary>
        /// Same as ПопадаетЛиString, but when the plain code equals the literal "27.51.13" the
        /// exception note is appended. This happens even when the result is empty, giving just the
        /// note with a leading space.
        /// </summary>
        private static string ПопадаетЛиString1221(Dictionary<Costs.Decree.КодПостановления, Decree.КодСПостановлением> comments, string код, Costs.Decree.КодПостановления кодПостановления)
        {
            var result = ПопадаетЛиString(comments, кодПостановления);
            if (код == "27.51.13")
                result += " (за исключением 27.51.21.111)";

            return result;
        }

        /// <summary>
        /// Virtual and called from the constructor, so an override runs before a subclass
        /// constructor body and must not depend on subclass fields.
        /// </summary>
        protected virtual string GetОКПД2()
        {
            return Элемент?.Код;
        }

        /// <summary>
        /// The code used for the decree checks and the first typical-contract lookup. A dash in it
        /// selects the КТРУ path in Init.
        /// </summary>
        protected virtual string GetОкпдИлиКтру()
        {
            return Элемент?.Код;
        }

        /// <summary>
        /// The three service fields must be set before Init, because Init and the methods it calls
        /// read them.
        /// </summary>
        public ОКПД2Row(string id, string parentId, Costs.Decree.Dictionary.Interfaces.IЭлементСправочника окпд, bool linkedWithKtru, string searchText, Decree.KtruService.IKtruServiceWrapper ktruServiceWrapper, Domain.ReadonlyСправочники.IТиповойКонтрактAggregator типовойКонтрактAggregator, Decree.IDecreeCheckerServiceAsync decreeCheckerService, Costs.Domain.ReadonlyСправочники.IОкпд2Service окпд2Service)
            : base(id, parentId, окпд, searchText)
        {
            _окпд2Service = окпд2Service;
            _ktruServiceWrapper = ktruServiceWrapper;
            _decreeCheckerService = decreeCheckerService;
            Init(GetОкпдИлиКтру(), GetОКПД2(), типовойКонтрактAggregator);
            LinkedWithKtru = linkedWithKtru ? "<href="+GetОКПД2()+">Открыть</href>" : "";
        }

        /// <summary>
        /// Does nothing for a null or empty code, which leaves every decree column and the contract
        /// URL null. Otherwise it fills one column per decree code from a single comments
        /// dictionary. Only the 1221 column also looks at the plain ОКПД2 code.
        /// </summary>
        private void Init(string окпдИлиКтру, string окпд, Domain.ReadonlyСправочники.IТиповойКонтрактAggregator типовойКонтрактAggregator)
        {
            if (string.IsNullOrEmpty(окпдИлиКтру))
            {
                return;
            }
            Dictionary<Decree.КодПостановления,Decree. КодСПостановлением> comments;
            // A dash in the code marks a КТРУ position, which is checked uncached through the КТРУ
            // lookup. Any other code goes through the daily ОКПД2 cache.
            if (окпдИлиКтру?.Contains("-") == true)
            {
                comments = GetCommentsForKtru(окпдИлиКтру);
            }
            else
            {
                comments = GetCommentsForOkpd2(окпдИлиКтру);
            }
            ПопадаетПодПоставновление3500ОИ = ПопадаетЛиString(comments, Decree.КодПостановления._3500ОИ);
            ПопадаетПодПоставновление3500УИС = ПопадаетЛиString(comments, Decree.КодПостановления._3500УИС);
            ПопадаетПодРаспоряжение471АукционныйПеречень = ПопадаетЛиString(comments, Decree.КодПостановления._471);
            ПопадаетПод21рЗапретАвансовыхПлатежей = ПопадаетЛиString(comments, Decree.КодПостановления._21);
            ПопадаетПодПостановление1292 = ПопадаетЛиString(comments, Costs.Decree.КодПостановления._1292);
            ПопадаетПодPostanovlenie2563odso5 = ПопадаетЛиString(comments, Costs.Decree.КодПостановления._2563);
            ПопадаетПодПостановление616эл = ПопадаетЛиString(comments, Costs.Decree.КодПостановления._616эл);
            ПопадаетПодПостановление1221 = ПопадаетЛиString1221(comments, окпд, Costs.Decree.КодПостановления._1221);
            ПопадаетПодПостановление1875Квотирование = ПопадаетЛиString(comments, Costs.Decree.КодПостановления._1875Квотирование);
            // Contracts found for both codes are merged and deduplicated by Number. When the two
            // codes are equal, the same items are found twice and collapse into one.
            var типовойКонтракт = типовойКонтрактAggregator.FindItems(окпдИлиКтру).Concat(типовойКонтрактAggregator.FindItems(окпд)).Distinct(x=>x.Number);
            if (типовойКонтракт != null && типовойКонтракт.Any())
            {
                // Links are ordered by Number and joined with single spaces. With no matches the
                // URL keeps its null default.
                ТиповойКонтрактURL = string.Join(" ",
                    типовойКонтракт.OrderBy(x => x.Number).Select(x => "<href=" + x.GetSearchUrl() + ">" + x.Number + "</href>"));
            }
        }

        /// <summary>
        /// Cache layer over GetCommentsForOkpd2_. The expiry field starts at DateTime's default, so
        /// the first call always creates a fresh cache and sets the expiry to one day ahead. Any
        /// later call past that moment discards all entries. Cached dictionaries are handed out as
        /// the same instances on each hit.
        /// </summary>
        private Dictionary<Decree.КодПостановления, Decree.КодСПостановлением> GetCommentsForOkpd2(string окпд)
        {
            var utcNow = DateTime.UtcNow;
            if (_commentsForOkpd2CacheObsoleteUtcTime <= utcNow)
            {
                _commentsForOkpd2CacheObsoleteUtcTime = utcNow.AddDays(1);
                _commentsForOkpd2Cache = new Dictionary<string, Dictionary<Decree.КодПостановления, Decree.КодСПостановлением>>();
            }
            if (!_commentsForOkpd2Cache.TryGetValue(окпд, out var result))
            {
                result = GetCommentsForOkpd2_(окпд);
                _commentsForOkpd2Cache[окпд] = result;
            }
            return result;
        }

        /// <summary>
        /// Runs every decree check for the code and keeps only results that are under decree.
        /// Several results with the same conditional code are merged into one entry. For example, a
        /// second match with comment "B" turns the existing Комментарий "A" into "A B". The
        /// national quota check is added afterwards under _1875Квотирование.
        /// </summary>
        private Dictionary<Decree.КодПостановления, Decree.КодСПостановлением> GetCommentsForOkpd2_(string окпдИлиКтру)
        {
            var coms = new Dictionary<Decree.КодПостановления, Decree.КодСПостановлением>();
            // Blocks the calling thread on the async checker by reading Result. No cancellation is
            // possible here.
            var isUnderNationalDecreeQuota = _decreeCheckerService.CheckDecrees(new Costs.Decree.Постановления.КодОкпд2(окпдИлиКтру), CancellationToken.None).Result.
                Where(x => x.CheckResult.UnderDecree).ToList();

            foreach (var row in isUnderNationalDecreeQuota)
            {
                // All matched comment texts of one result are joined with spaces. The joined text
                // is used only when merging into an existing entry, because a new entry comes from
                // the mapper.
                var comment = String.Join(" ", row.CheckResult.MatchedComments.Select(x => x.Comment.Text));
                if (coms.ContainsKey(row.CheckResult.DecreeInfo.УсловныйКод))
                {
                    var com = coms[row.CheckResult.DecreeInfo.УсловныйКод];
                    com.Комментарий = com.Комментарий + " " + comment;
                }
                else
                {
                    coms.Add(row.CheckResult.DecreeInfo.УсловныйКод, Costs.Tools.Mappers.КодСПостановлениемMapper.Map(row.CheckResult));
                }
            }
            var result4 = _decreeCheckerService.CheckNationalDecreeQuota((string)new Decree.Постановления.КодОкпд2(окпдИлиКтру), false, CancellationToken.None).Result;
            if (result4.UnderDecree)
            {
                coms.Add(Costs.Decree.КодПостановления._1875Квотирование, Costs.Tools.Mappers.КодСПостановлениемMapper.Map(result4));
            }

            return coms;
        }

        /// <summary>
        /// An unknown КТРУ code returns an empty dictionary, which leaves every decree column
        /// empty. A found code is mapped to the decree model together with the full ОКПД2 list and
        /// then checked against its original code.
        /// </summary>
        private Dictionary<Decree.КодПостановления, Decree.КодСПостановлением> GetCommentsForKtru(string окпдИлиКтру)
        {
            var ktru = _ktruServiceWrapper.FindByCode(окпдИлиКтру).Result;

            if (ktru == null)
            {
                return new Dictionary<Decree.КодПостановления, Decree.КодСПостановлением>();
            }

            var comments = new Dictionary<Decree.КодПостановления, Decree.КодСПостановлением>();

            var decreeKtru = Decree.KtruToDecreeKtruMapper.Map(ktru, _окпд2Service.All);

            var decreesList = _decreeCheckerService.CheckDecrees(decreeKtru, (string)decreeKtru.OriginalCode, CancellationToken.None).Result.
                Where(x => x.CheckResult.UnderDecree).ToList();

            foreach (var row in decreesList)
            {
                var comment = String.Join(" ", row.CheckResult.MatchedComments.Select(x => x.Comment.Text));
                if (comments.ContainsKey(row.CheckResult.DecreeInfo.УсловныйКод))
                {
                    var com = comments[row.CheckResult.DecreeInfo.УсловныйКод];
                    com.Комментарий = com.Комментарий + " " + comment;
                }
                else
                {
                    // New entries are built inline rather than through the mapper. They carry the
                    // decree name, the joined comment text, the validity period, and Актуален,
                    // which is the inverse of NotActualYet.
                    comments.Add(row.CheckResult.DecreeInfo.УсловныйКод, new Decree.КодСПостановлением(row.CheckResult.DecreeInfo.ИмяПостановления,
                        row.CheckResult.DecreeInfo.УсловныйКод, comment)
                    {
                        Актуален = !row.CheckResult.NotActualYet,
                        ДействуетПо = row.CheckResult.To,
                        ДействуетС = row.CheckResult.RevisionInfo.From
                    });
                }
            }

            return comments;
        }


        /// <summary>
        /// Static, so one cache is shared by all rows of all views in the process. It is keyed by
        /// the ОКПД2 code string.
        /// </summary>
        private static Dictionary<string, Dictionary<Costs.Decree.КодПостановления, Costs.Decree.КодСПостановлением>> _commentsForOkpd2Cache = new Dictionary<string, Dictionary<Costs.Decree.КодПостановления, Costs.Decree.КодСПостановлением>>();
        /// <summary>
        /// Moment after which the cache is rebuilt. It is compared against DateTime.UtcNow.
        /// </summary>
        private static DateTime _commentsForOkpd2CacheObsoleteUtcTime;
    }


    public partial class ОКПД2View : ОКПДViewBase<ОКПД2Row>
    {
        /// <summary>
        /// Column caption. It is also added to DisabledTooltipColumnNames so that this column shows
        /// no tooltip.
        /// </summary>
        private const string КТРУColumnName = "КТРУ";

        private readonly Costs.Domain.ReadonlyСправочники.IТиповойКонтрактAggregator _типовойКонтрактAggregator;
        private readonly Func<Costs.Presentation.Forms.WebInstruments.WebОкпд.WebОкпдPresenter> _webОкпдPresenterProvider;
        private bool isModal;
        private Decree.KtruService.KtruServiceWrapper ktruServiceWrapper;
        private Decree.IDecreeCheckerServiceAsync decreeCheckerService;
        private readonly Costs.Domain.ReadonlyСправочники.IОкпд2Service _окпд2Service;

        public event EventHandler<OpenКлассификаторEventArgs> OpenКлассификаторClicked;
        /// <summary>
        /// Used as a set of ОКПД2 codes linked with КТРУ, where each key maps to itself. It stays
        /// empty if loading fails.
        /// </summary>
        private Dictionary<string, string> okpd2LinkedWithKtru = new Dictionary<string, string>();


        /// <summary>
        /// Builds the shared КТРУ wrapper and decree checker before any row is created, then loads
        /// the linked-codes set and wires breadcrumb clicks. A null типовойКонтрактAggregator or
        /// окпд2Service throws ArgumentNullException.
        /// </summary>
        public ОКПД2View(
            ОКПДViewOptions viewOptions,
            Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider,
            Domain.ReadonlyСправочники.IТиповойКонтрактAggregator типовойКонтрактAggregator,
            Domain.ReadonlyСправочники.IОкпд2Service окпд2Service,
            Core.ReadonlyСправочники.ISearchableСправочник warehouse,
            Func<Costs.Presentation.Forms.WebInstruments.WebОкпд.WebОкпдPresenter> webОкпдPresenterProvider)
            : base(viewOptions, рекомендацияPresenterProvider, окпд2Service, warehouse)
        {
            _окпд2Service = окпд2Service;
            _типовойКонтрактAggregator = типовойКонтрактAggregator ?? throw new ArgumentNullException(nameof(типовойКонтрактAggregator));
            _webОкпдPresenterProvider = webОкпдPresenterProvider;

            InitializeComponent();
            findButton.Visible = false;
            searchTextBox.Properties.NullValuePrompt = "Введите код или наименование товара";
            searchTextBox.Properties.NullValuePromptShowForEmptyValue = true;
            FirstColumnTooltip = "Код ОКПД2 (с изменениями 78/2023)";
           
            // Wraps the synchronous LookupКтруWoChars in an already completed Task, so the rows'
            // Result calls return at once.
            ktruServiceWrapper = new Decree.KtruService.KtruServiceWrapper(code =>
                Task.FromResult<Costs.Decree.Dictionary.Interfaces.IКТРУ>(_viewOptions.ПоискКТРУService.LookupКтруWoChars(code)));

            // One checker instance is shared by every row of this view. It is assembled from
            // adapters over the same КТРУ search and ОКПД2 services, plus the listed
            // national-regime and СЗЛС checks.
            decreeCheckerService = new Decree.DecreeCheckerService(new Presentation.Adapters.KtruServiceAdapter(_viewOptions.ПоискКТРУService, окпд2Service),
                new DecreeClock(), new Decree.DecreeCheckersCollection(), new Presentation.Adapters.Okpd2ServiceAdapter(окпд2Service),
                new Costs.Decree.Постановления.НацРежимЗапрет.NationalDecreeBansCheck(),
                new Costs.Decree.Постановления.НацРежимОграничение.NationalDecreeRestrictionsCheck(),
                new Costs.Decree.Постановления.НацРежимКвотирование.NationalDecreeQuotaCheck(),
                new Costs.Decree.Постановления.Implementations.НацРежимСовместимость.NationalDecreeCompatibilityCheck(),
                new Costs.Decree.Постановления.НацРежимПреимущество.NationalDecreePreferenceCheck(),
                new Costs.Decree.Постановления.СЗЛС.SZLSCheck());

            try
            {
                // Any exception here is swallowed. The set then stays empty, and no row gets a
                // КТРУ link.
                okpd2LinkedWithKtru = _viewOptions.ПоискКТРУService.GetOkpdsLinkedWithKtruCodes().ToDictionary(x => x, x => x);
            }
            catch (Exception)
            {
            }

            // Clicking a breadcrumb link searches for the code carried in the link's src. The root
            // link has an empty src.
            breabcrumbLabel.HyperlinkClick += (s, e) =>
            {
                this.SearchText = e.Link;
            };

            this.DisabledTooltipColumnNames.Add(КТРУColumnName);
            _окпд2Service = окпд2Service ?? throw new ArgumentNullException(nameof(окпд2Service));
        }

        /// <summary>
        /// In a non-modal window the notice offers a button that opens the web ОКПД2 presenter. A
        /// modal window hides the notice instead.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            if (!Modal)
            {
                предупреждениеControl.Init("В новой форме окпд2/ктру добавлены новые проверки на ПП",
                    "Открыть", () =>
                    {
                        var presenter = _webОкпдPresenterProvider.Invoke();
                        presenter.Run();
                    });
                предупреждениеControl.CloseClicked += OnПредупреждениеControlCloseClicked;
            }
            else
            {
                предупреждениеControl.Visible = false;
            }

            base.OnShown(e);
        }

        private void OnПредупреждениеControlCloseClicked(object sender, EventArgs e)
        {
            предупреждениеControl.Visible = false;
        }


        /// <summary>
        /// Sets a fixed header height, opens the 44-ФЗ band, and adds the КТРУ column only when the
        /// options ask for it. Clicking a link there raises the open-classifier request with the
        /// link value, which is the row's code. All remaining columns come from the helper
        /// according to Okpd2LawMode.
        /// </summary>
        protected override void DesignColumnBuilder(
            TreeListColumnBuilder<ОКПД2Row> columnsBuilder,
            Func<РекомендацияПоПостановлениюPresenter> рекомендацияPresenterProvider)
        {
            treeList.ColumnPanelRowHeight = 65;
            columnsBuilder.ActivateBand("Общая информация (44-ФЗ)");
            if (_viewOptions.ПоказыватьКолонкуКТРУ)
            {
                columnsBuilder
                    .AddHypertextLabel(КТРУColumnName, x => x.LinkedWithKtru,
                        hyperLinkValue => OnOpenКлассификаторClicked(КлассификаторTypeEnum.ПоискКтру, hyperLinkValue))
                    .Width(70);
            }
            ОКПД2LawColumnBuilderHelper.SetupColumnBuilder(columnsBuilder, this._viewOptions.Okpd2LawMode, рекомендацияPresenterProvider);
        }

        /// <summary>
        /// The flag passed to the row is the КТРУ-link result from IsLinkedWithKTRU. The current
        /// SearchText is also passed along.
        /// </summary>
        protected override ОКПД2Row CreateRow(string id, string parentId, Costs.Decree.Dictionary.Interfaces.IЭлементСправочника element)
        {
            var isUnderNationalDecreeQuota = IsLinkedWithKTRU(element.Код);

            var item = new ОКПД2Row(id, parentId, element, isUnderNationalDecreeQuota, this.SearchText, ktruServiceWrapper, _типовойКонтрактAggregator, decreeCheckerService, _окпд2Service);
            return item;
        }

        /// <summary>
        /// Walks from the code up through its parents in the actual ОКПД2 directory. It returns
        /// true at the first code found in the linked set. For example, if only the parent of code
        /// C is linked, the first pass misses C, the second pass hits the parent, and the result is
        /// true. The walk ends with false once a parent code is not in the directory.
        /// </summary>
        private bool IsLinkedWithKTRU(string okpd2Code)
        {
            var actual = _окпд2Service.Actual;
            //Сначала конкретный ОКПД2
            string currentCode = okpd2Code;
            do
            {
                if (okpd2LinkedWithKtru.ContainsKey(currentCode))
                {
                    return true;
                }
                currentCode = actual.GetЭлемент(currentCode).КодРодителя;
            } while (actual.Contains(currentCode));
            return false;
        }

        /// <summary>
        /// The breadcrumb lists the selected code's hierarchy with the selected code itself
        /// removed. Clearing the selection leaves only the root link.
        /// </summary>
        protected override void AfterSelectedItemChanged(Costs.Decree.Dictionary.Interfaces.IЭлементСправочника selected)
        {
            if (selected != null)
            {
                var selectedOkpc = selected.Код;
                var hie = _окпд2Service.Actual.GetИерархия(selectedOkpc);
                var excludedSelected = hie.Where(x => x != selectedOkpc).ToList();
                SetBreadcrumb(excludedSelected);
            }
            else
            {
                SetBreadcrumb(new List<string>());
            }
        }

        /// <summary>
        /// Produces hypertext such as "ОКПД2 &gt; A &gt; B", with every part clickable. The root
        /// link has an empty src, and each code's link carries that code.
        /// </summary>
        private void SetBreadcrumb(List<string> коды)
        {
            if (коды.Count > 0)
            {
                breabcrumbLabel.Text = "<href src=>ОКПД2</href> > " + String.Join(" > ", коды.Select(x => "<href src=" + x + ">" + x + "</href>").ToArray());
            }
            else
            {
                breabcrumbLabel.Text = "<href src=>ОКПД2</href>";
            }
        }

        /// <summary>
        /// Disposes the designer container before the base class releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl breabcrumbLabel;
        private Presentation.Forms.Предупреждения.ПредупреждениеControl предупреждениеControl;
        
        /// <summary>
        /// Creates the breadcrumb label and the notice control and places them in the inherited
        /// search panel. It then sets the sizes of the inherited panels. A child index of 0 brings
        /// a control to the front of the panel's z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Costs.Tools.ОКПД2View));
this.breabcrumbLabel = new DevExpress.XtraEditors.LabelControl();
this.предупреждениеControl = new Costs.Presentation.Forms.Предупреждения.ПредупреждениеControl();
((System.ComponentModel.ISupportInitialize)(this.searchPanel)).BeginInit();
this.searchPanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).BeginInit();
this.panel1.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.statusPanel)).BeginInit();
this.statusPanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).BeginInit();
this.SuspendLayout();
// 
// searchPanel
// 
this.searchPanel.Controls.Add(this.breabcrumbLabel);
this.searchPanel.Size = new System.Drawing.Size(868, 73);
this.searchPanel.Controls.SetChildIndex(this.findButton, 0);
this.searchPanel.Controls.SetChildIndex(this.searchTextBox, 0);
this.searchPanel.Controls.Add(this.предупреждениеControl);
this.searchPanel.Controls.SetChildIndex(this.breabcrumbLabel, 0);
this.searchPanel.Controls.SetChildIndex(this.предупреждениеControl, 0);
// 
// detailedInfoPanel
// 
this.detailedInfoPanel.Location = new System.Drawing.Point(741, 73);
this.detailedInfoPanel.Size = new System.Drawing.Size(127, 410);
// 
// panel1
// 
this.panel1.Size = new System.Drawing.Size(868, 483);
// 
// statusPanel
// 
this.statusPanel.Size = new System.Drawing.Size(868, 33);
// 
// textBoxТекстКлассификатора
// 
this.textBoxТекстКлассификатора.Size = new System.Drawing.Size(740, 21);
// 
// findButton
// 
this.findButton.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("findButton.ImageOptions.Image")));
// 
// searchTextBox
// 
this.searchTextBox.Size = new System.Drawing.Size(286, 20);
// 
// breabcrumbLabel
// 
this.breabcrumbLabel.AllowHtmlString = true;
this.breabcrumbLabel.Cursor = System.Windows.Forms.Cursors.Hand;
this.breabcrumbLabel.Location = new System.Drawing.Point(5, 53);
this.breabcrumbLabel.Name = "breabcrumbLabel";
this.breabcrumbLabel.Size = new System.Drawing.Size(36, 13);
this.breabcrumbLabel.TabIndex = 2;
this.breabcrumbLabel.Text = "<href src=\'\'>ОКПД2</href>";
// 
// предупреждениеControl
// 
this.предупреждениеControl.Dock = System.Windows.Forms.DockStyle.Right;
this.предупреждениеControl.Size = new System.Drawing.Size(400, 40);
this.предупреждениеControl.MaximumSize = new System.Drawing.Size(400, 40);
this.предупреждениеControl.MinimumSize = new System.Drawing.Size(400, 40);
// 
// ОКПД2View
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.ClientSize = new System.Drawing.Size(1268, 556);
this.MinimumSize = new System.Drawing.Size(1206, 507);
this.Name = "ОКПД2View";
((System.ComponentModel.ISupportInitialize)(this.searchPanel)).EndInit();
this.searchPanel.ResumeLayout(false);
this.searchPanel.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.detailedInfoPanel)).EndInit();
this.panel1.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.statusPanel)).EndInit();
this.statusPanel.ResumeLayout(false);
this.statusPanel.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.searchTextBox.Properties)).EndInit();
this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Common base for classifier rows. It adds only a settable frequency value to the classifier
    /// row.
    /// </summary>
    public class ОКПДRow : КлассификаторView.КлассификаторRow
    {
        public int Частота { get; set; }
        /// <summary>
        /// Protected, so only subclasses such as ОКПД2Row create instances. It simply forwards to
        /// the classifier row constructor.
        /// </summary>
        protected ОКПДRow(string id, string parentId, Costs.Decree.Dictionary.Interfaces.IЭлементСправочника элементКлассификатора, string searchText) : base(id, parentId, элементКлассификатора, searchText)
        {
        }
    }
}
