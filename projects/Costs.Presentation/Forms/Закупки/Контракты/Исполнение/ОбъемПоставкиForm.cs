/*
 * Runs a modal editor for one delivered-goods volume record against a contract's specification
 * lines. The form builds a mapper that moves values between the record and the embedded control, a
 * calculator that recomputes derived amounts, and a visibility manager that decides which fields
 * apply to the selected line. A Start method loads the record, limits the line list to lines not
 * yet used in the current delivery document, saves a digest of the loaded state and shows the
 * editor. OnShown then fills in defaults, and a change of line repeats the dependent refresh.
 * Saving copies the control values back into the record.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    using Mirivex.Controls;
    using Mirivex.Domain.Standard_1_2;
    using Mirivex.UICommon;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Costs.Domain;
    using Contract = Domain.Контракты;
    using Costs.Controls;
    using Costs.Domain.Закупки;
    using Costs.Domain.ReadonlyСправочники;
    using Mirivex.Domain;
    using Mirivex.Clr;
    using Costs.Statistic;

    /// <summary>
    /// Start methods return the edited record only after OK has set filled; cancelling or closing
    /// returns null.
    /// </summary>
    public class ОбъемПоставкиForm : EditorView, IModalExtendedEditor<Contract.ОбъемПоставленногоТовара>
    {
        private readonly ОбъемПоставкиControlMapper объемПоставкиControlMapper;
        private readonly ОбъемПоставкиControlCalculator объемПоставкиControlCalculator;
        private readonly ОбъемПоставкиVisibilityManager visibilityManager;
        private Contract.ОбъемПоставленногоТовара editedObject;
        private bool filled;
        private ISet<string> guidСпецификацийНаКоторыеЗаведеныОбъемыВТекущемДокументеПоставки;
        private IList<Contract.СпецификацияКонтракта> спецПоКоторымМожноЗадатьПоставку;
        private СпособЗакупки способЗакупки;
        private ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП;
        private readonly IMessageView messageView;
        private string originalDigest;
        private bool объектЗакупкиПоДокументуOriginalEmpty;
        private IList<Страна> всеСтраны;
        private System.ComponentModel.IContainer components = null;
        private ОбъемПоставкиControl объемПоставкиControl;

        /// <summary>
        /// Statistics event types are raised from StatEventДок when a save fills the previously
        /// blank document field. Each type passes its fixed event path to StatisticsEventBase.
        /// </summary>
        public static class ForStatistics
        {
            public static class ИнформацияИзДокументаОПриемке
            {
                public class ВыборИзАвтокомплита : StatisticsEventBase
                {
                    public ВыборИзАвтокомплита()
                        : base("Контракть/Объем поставки/информация из документа о приемке/выбор из автокомплита", new Entity.Basic.Impl())
                    {
                    }
                }

                public class ЗаполнилиВручную : StatisticsEventBase
                {
                    public ЗаполнилиВручную()
                        : base("Контракть/Объем поставки/информация из документа о приемке/не выбрав из автокомплита, заполнили вручную", new Entity.Basic.Impl())
                    {
                    }
                }
            }
        }

        public ОбъемПоставкиForm(
            Func<IEnumerable<Contract.СпецификацияКонтракта>> спецификацииКонтрактаProvider,
            Func<ICollection<Contract.ОбъемПоставленногоТовара>> поставкиProvider,
            СпособЗакупки способЗакупки,
            ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтрактаЕП,
            Func<ICollection<Contract.ИнформацияОбИсполнении>> информацияОбИсполненииDataSource,
            IEnumerable<Contract.ДокументОПоставке> документыОПоставке,
            bool неколичество,
            IMessageView messageView,
            OkeiService okeiService,
            IList<Страна> всеСтраны)
        {
            InitializeComponent();
            AutoSize = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = false;
            visibilityManager = new ОбъемПоставкиVisibilityManager(объемПоставкиControl);
            OkCaption = OkButtonCaption.Сохранить;
            // FillObject writes the control values into editedObject before closing. The
            // statistics event fires only when the document field was blank at load and is now
            // non-blank, so records that already had this field produce no event.
            OkClicked += (_, __) =>
                {
                    объемПоставкиControlMapper.FillObject(editedObject);
                    объемПоставкиControlMapper.ObjectIsEmpty(editedObject);
                    if (!string.IsNullOrWhiteSpace(editedObject.ОбъектЗакупкиПоДокументу) && объектЗакупкиПоДокументуOriginalEmpty)
                    {
                        StatEventДок(объемПоставкиControl.Elements.ДокSugestionUsed);
                    }
                    filled = true;
                    Close();
                };
            // Confirmation is asked only when cancel comes with KeyEventArgs and the digest
            // differs from the one saved at load; if the user declines, the form stays open with
            // filled unchanged.
            CancelClicked += (_, e) =>
                {
                    if (e is KeyEventArgs && IsEntityChanged() && !AskClose())
                    {
                        return;
                    }
                    filled = false;
                    Close();
                };
            объемПоставкиControl.Elements.УказатьКоличествоВУпаковкахCheckedChanged += (s, e) =>
                {
                    RefreshVisibilities();
                };
            this.messageView = messageView;
            this.способЗакупки = способЗакупки;
            this.основаниеЗаключенияКонтрактаЕП = основаниеЗаключенияКонтрактаЕП;
            объемПоставкиControl.Init(okeiService);
            this.всеСтраны = всеСтраны;
            // The lookup lambdas take a GUID and return a property of that line, or the type's
            // default when the GUID matches no line. They read the mapper field when called, so
            // they must not run before this assignment completes.
            объемПоставкиControlMapper = new ОбъемПоставкиControlMapper(
                объемПоставкиControl,
                guid => GetСпецификацияProperty(guid, s => s.SID),
                guid => GetСпецификацияProperty(guid, s => s.ИспользоватьКоличествоТекстом),
                guid =>
                    {
                        var спец = объемПоставкиControlMapper.GetСпецификацияByGuid(guid);
                        var цена = Forms.Закупки.Исполнение.ДокументыEditors.Поставка.VmEditors.Editors.Объемы.ОбъемПоставки.ЦенаЛпCalculator.CalcЦенаЗаУпаковку(спец, спец.GetЛекарственныйПрепарат());
                        return цена;
                    },
                guid => GetСпецификацияProperty(guid, s => s.ЦенаЗаЕдиницу),
                guid => GetСпецификацияProperty(guid, s => s.GetFinalPackagingQuantity()),
                спецификацииКонтрактаProvider);
            // GetOriginalEditedEntity is passed as a delegate, so the calculator sees whichever
            // record the latest Start method set, not the (null) value at construction.
            объемПоставкиControlCalculator = new ОбъемПоставкиControlCalculator(
                объемПоставкиControlMapper,
                информацияОбИсполненииDataSource,
                документыОПоставке,
                неколичество,
                GetOriginalEditedEntity,
                объемПоставкиControlMapper.GetCurrentСпецификация,
                объемПоставкиControl);
            // Read once, when the form is built: GUIDs of lines that already have volumes in the
            // current delivery document, with null or empty GUIDs dropped and duplicates merged.
            // СпецПоКоторымМожноЗадатьПоставку subtracts this set.
            guidСпецификацийНаКоторыеЗаведеныОбъемыВТекущемДокументеПоставки = поставкиProvider().Select(z => z.GuidСпецификации).Where(x => !string.IsNullOrEmpty(x)).Distinct().ToSet();

            объемПоставкиControl.Elements.СпецификацияChanged += ОбъемПоставкиControl_СпецификацияChanged;
            // Events are bound last, after the mapper, calculator and line-change handler all
            // exist.
            объемПоставкиControlCalculator.BindEvents();
        }

        public Mirivex.UICommon.EditorAddMode AddMode { get; private set; }

        public EditorMode Mode { get; private set; }

        /// <summary>
        /// A new blank record has a null line GUID, so no line is added back to the available list.
        /// </summary>
        public Contract.ОбъемПоставленногоТовара StartAdd()
        {
            Mode = EditorMode.Add;
            AddMode = EditorAddMode.Add;
            editedObject = new Contract.ОбъемПоставленногоТовара();
            StartEditor();
            return filled ? editedObject : null;
        }

        /// <summary>
        /// Edits a copy made by CreateCopy, so the source record is not changed by this editor.
        /// </summary>
        public Contract.ОбъемПоставленногоТовара StartAddOnBase(Domain.Контракты.ОбъемПоставленногоТовара entity)
        {
            Mode = EditorMode.Add;
            AddMode = EditorAddMode.Copy;
            editedObject = entity.CreateCopy();
            StartEditor();
            return filled ? editedObject : null;
        }

        /// <summary>
        /// The caller's record is edited in place: on OK, FillObject writes into obj itself and the
        /// same reference is returned.
        /// </summary>
        public Contract.ОбъемПоставленногоТовара StartEdit(Contract.ОбъемПоставленногоТовара obj)
        {
            Mode = EditorMode.Edit;
            editedObject = obj;
            StartEditor();
            return filled ? editedObject : null;
        }

        /// <summary>
        /// View mode is recorded but never shown; the call always throws.
        /// </summary>
        public void StartView(Contract.ОбъемПоставленногоТовара obj)
        {
            Mode = EditorMode.View;
            throw new NotSupportedException();
        }

        protected override string EntityName => "Объем поставленного товара";

        /// <summary>
        /// Order matters: the line is auto-chosen first because every later step reads the current
        /// line, and the full recalculation runs after defaults for country and packaging are set.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            ChooseСпецификация();
            RefreshVisibilities();
            RefreshСпецификацияЗависимые();
            ChooseСтрана();
            ChooseВУпаковках();
            объемПоставкиControlCalculator.RecalculateAll();
        }

        private void StatEventДок(bool докSugestionUsed)
        {
            if (докSugestionUsed)
            {
                Statistics.Event(new ForStatistics.ИнформацияИзДокументаОПриемке.ВыборИзАвтокомплита());
            }
            else
            {
                Statistics.Event(new ForStatistics.ИнформацияИзДокументаОПриемке.ЗаполнилиВручную());
            }
        }

        /// <summary>
        /// Compares the mapper's digest of current control values with the one taken at load; only
        /// used to decide whether cancelling needs confirmation.
        /// </summary>
        private bool IsEntityChanged()
        {
            return originalDigest != объемПоставкиControlMapper.GetDigest();
        }

        private void SaveDigest()
        {
            originalDigest = объемПоставкиControlMapper.GetDigest();
        }

        private bool AskClose()
        {
            return messageView.Question("Выйти без сохранения?", "Выход", true);
        }

        /// <summary>
        /// Returns default(T) when the GUID matches no line, e.g. null for a string property or
        /// false for a bool.
        /// </summary>
        private T GetСпецификацияProperty<T>(string guid, Func<Contract.СпецификацияКонтракта, T> getter)
        {
            var спецификация = объемПоставкиControlMapper.GetСпецификацияByGuid(guid);
            return спецификация == null ? default(T) : getter(спецификация);
        }

        /// <summary>
        /// In Add mode with no lines left, an info message is shown and the editor never opens, so
        /// the Start method returns null. In Edit mode the form opens even then, since the record's
        /// own line is added back when found. Line values are set before FillPresentation so the
        /// saved line can be selected, and the digest is taken after filling, so the loaded state
        /// counts as unchanged.
        /// </summary>
        private void StartEditor()
        {
            объектЗакупкиПоДокументуOriginalEmpty = string.IsNullOrWhiteSpace(editedObject.ОбъектЗакупкиПоДокументу);
            спецПоКоторымМожноЗадатьПоставку = СпецПоКоторымМожноЗадатьПоставку(editedObject.GuidСпецификации);
            if (спецПоКоторымМожноЗадатьПоставку.Count == 0 && Mode == EditorMode.Add)
            {
                messageView.Info("На все спецификации контракта уже заведены поставки в рамках этого исполнения.", null);
                return;
            }
            объемПоставкиControl.SetСпецификацияValues(спецПоКоторымМожноЗадатьПоставку);

            var спецификация = объемПоставкиControlMapper.GetСпецификацияByGuid(editedObject.GuidСпецификации);
            объемПоставкиControl.SetЛпValues(спецификация?.ЛекарственныеПрепараты);
            FillСтраны(спецификация);
            объемПоставкиControlMapper.FillPresentation(editedObject);
            SaveDigest();
            RefreshVisibilities();
            // For an existing record, a missing delivered sum is computed once on load; new
            // records get theirs from the calculator's recalculation.
            if (Mode != EditorMode.Add)
            {
                объемПоставкиControlCalculator.UpdateПоставленоСуммаIfEmpty();
            }
            ShowEditor(Mode);
        }

        /// <summary>
        /// The chosen drug belongs to the old line, so it is cleared before the new line's drug
        /// list is loaded.
        /// </summary>
        private void ОбъемПоставкиControl_СпецификацияChanged(object sender, EventArgs e)
        {
            ClearЛп();
            RefreshСпецификацияЗависимые();
            ChooseСтрана();
            ChooseВУпаковках();
            RefreshVisibilities();
        }

        private void ClearЛп()
        {
            объемПоставкиControl.Elements.ЛпVM = null;
        }

        /// <summary>
        /// Reloads every field that comes from the current line: line-derived presentation,
        /// countries, shelf life, text-quantity mode and the drug list. A null line leaves text
        /// quantity off and clears the countries.
        /// </summary>
        private void RefreshСпецификацияЗависимые()
        {
            var спецификация = объемПоставкиControlMapper.GetCurrentСпецификация();
            объемПоставкиControlMapper.FillPresentationByСпецификация(спецификация);
            FillСтраны(спецификация);
            UpdateDrugInfo(спецификация);
            объемПоставкиControl.Elements.SetupКоличествоТекстом(спецификация?.ИспользоватьКоличествоТекстом ?? false);
            объемПоставкиControl.SetЛпValues(спецификация?.ЛекарственныеПрепараты);
        }

        /// <summary>
        /// Copies the line's shelf life only when adding, when no shelf life is entered yet, and
        /// when the line is a medicinal one with a value; user input is never overwritten.
        /// </summary>
        private void UpdateDrugInfo(Contract.СпецификацияКонтракта s)
        {
            if (Mode != EditorMode.Add) return;
            if (объемПоставкиControlMapper.GetСрокГодности().HasValue) return;
            if (s?.СпецификацияСЛекарственнымПрепаратом() != true) return;
            if (s.СрокГодности.HasValue) объемПоставкиControlMapper.SetСрокГодности(s.СрокГодности.Value);
        }

        private EntityImpl GetOriginalEditedEntity()
        {
            return editedObject;
        }

        /// <summary>
        /// A missing line or a line whose country list is null clears the country choices instead
        /// of offering the whole registry.
        /// </summary>
        private void FillСтраны(Contract.СпецификацияКонтракта s)
        {
            if (s?.СтраныПроизводителяТовара == null)
            {
                объемПоставкиControl.ClearСтраны();
                return;
            }
            var страныVM = GetСтраныVM(s);
            объемПоставкиControl.SetСтраны(страныVM);
        }

        /// <summary>
        /// The line's own countries come first, sorted by name, then every other registry country,
        /// matched by code and sorted by name. Example: line countries {Z}, registry {A, Z, M}
        /// gives Z, A, M.
        /// </summary>
        private List<СтранаForОбъемViewModel> GetСтраныVM(Contract.СпецификацияКонтракта s)
        {
            if (s == null)
            {
                return new List<СтранаForОбъемViewModel>();
            }
            var страныПроизводителяТовара = s.СтраныПроизводителяТовара.OrderBy(x => x.Наименование);
            var страныИзРеестра = всеСтраны.Where(x => !страныПроизводителяТовара.Any(xx => xx.Код == x.Код)).OrderBy(x => x.Наименование).Select(x => СтранаПроизводителяТовара.FromСтрана(x));
            return CreateСтранаVMs(страныПроизводителяТовара.Concat(страныИзРеестра));
        }

        private static List<СтранаForОбъемViewModel> CreateСтранаVMs(IEnumerable<СтранаПроизводителяТовара> страныПроизводителяТовара)
        {
            return страныПроизводителяТовара.Select(x => new СтранаForОбъемViewModel
                                                          {
                                                              Код = x.Код,
                                                              Наименование = x.Наименование
                                                          })
                                                     .ToList();
        }

        /// <summary>
        /// Except yields distinct GUIDs, so repeated line GUIDs appear once. When editing, the
        /// record's own line is in the used set and would vanish from the list, so it is looked up
        /// and appended back.
        /// </summary>
        private IList<Domain.Контракты.СпецификацияКонтракта> СпецПоКоторымМожноЗадатьПоставку(string guidВыбраннойСпец)
        {
            var доступныеСпецификации = объемПоставкиControlMapper.GetAllСпецGuids()
                                                                   .Except(guidСпецификацийНаКоторыеЗаведеныОбъемыВТекущемДокументеПоставки)
                                                                   .Select(x => объемПоставкиControlMapper.GetСпецификацияByGuid(x))
                                                                   .ToList();
            // A null GUID, which is what a new blank object has, has no line to add back.
            if (guidВыбраннойСпец == null)
            {
                return доступныеСпецификации;
            }
            var выбраннаяСпецификация = объемПоставкиControlMapper.GetСпецификацияByGuid(guidВыбраннойСпец);
            if (выбраннаяСпецификация != null)
            {
                доступныеСпецификации.Add(выбраннаяСпецификация);
            }
            return доступныеСпецификации;
        }

        /// <summary>
        /// Selects a line automatically only when none is selected and exactly one line is
        /// available.
        /// </summary>
        private void ChooseСпецификация()
        {
            if (string.IsNullOrEmpty(объемПоставкиControlMapper.GetGuidСпецификации()) && спецПоКоторымМожноЗадатьПоставку.Count == 1)
            {
                объемПоставкиControlMapper.SetGuidСпецификации(спецПоКоторымМожноЗадатьПоставку.Single().GUID);
            }
        }

        /// <summary>
        /// Pre-selects the country only for a new record with no country chosen, and only when the
        /// line lists exactly one country.
        /// </summary>
        private void ChooseСтрана()
        {
            if (Mode == EditorMode.Add && объемПоставкиControlMapper.GetСтранаVM() == null)
            {
                var спецификация = объемПоставкиControlMapper.GetCurrentСпецификация();
                if (спецификация != null)
                {
                    if (спецификация.СтраныПроизводителяТовара?.Count == 1)
                    {
                        объемПоставкиControlMapper.SetСтранаVM(CreateСтранаVMs(спецификация.СтраныПроизводителяТовара).Single());
                    }
                }
            }
        }

        /// <summary>
        /// For a new record, whenever the packaging checkbox is visible it starts checked.
        /// </summary>
        private void ChooseВУпаковках()
        {
            if (Mode == EditorMode.Add && объемПоставкиControlMapper.GetКоличествоВУпаковкахCheckVisible())
            {
                объемПоставкиControlMapper.SetКоличествоУказаноВУпаковкахChecked(true);
            }
        }

        /// <summary>
        /// The temporary record holds unsaved control values so visibility follows current input
        /// without touching editedObject; the loaded record is passed too for rules that depend on
        /// the saved state.
        /// </summary>
        private void RefreshVisibilities()
        {
            var currentСпец = объемПоставкиControlMapper.GetCurrentСпецификация();

            var объемПоставленногоТовараEdited = new Contract.ОбъемПоставленногоТовара();
            объемПоставкиControlMapper.FillObject(объемПоставленногоТовараEdited);
            visibilityManager.AdjustLook(currentСпец, editedObject, объемПоставленногоТовараEdited, способЗакупки, основаниеЗаключенияКонтрактаЕП);
            ResizeToOptimal();
        }

        /// <summary>
        /// Pads the control's optimal size for the frame and buttons: for an optimal 600x500 and a
        /// 45-pixel button panel, 45 * 2.5 = 112.5 truncates to 112, giving 650x612. Setting
        /// MinimumSize as well prevents shrinking below it.
        /// </summary>
        private void ResizeToOptimal()
        {
            var optSize = объемПоставкиControl.GetOptimalSize();
            optSize.Width += 50;
            optSize.Height += (int)(buttonPanel.Height * 2.5);
            MinimumSize = optSize;
            Size = optSize;
            объемПоставкиControl.PerformLayout();
        }

        /// <summary>
        /// components is never assigned in this class, so it stays null here and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            объемПоставкиControl = new ОбъемПоставкиControl();
            ((System.ComponentModel.ISupportInitialize)buttonPanel).BeginInit();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            // 
            // buttonPanel
            // 
            buttonPanel.Location = new System.Drawing.Point(0, 637);
            buttonPanel.Size = new System.Drawing.Size(627, 45);
            // 
            // объемПоставкиControl
            // 
            объемПоставкиControl.Dock = DockStyle.Fill;
            объемПоставкиControl.Location = new System.Drawing.Point(0, 0);
            объемПоставкиControl.Margin = new Padding(0);
            объемПоставкиControl.MinimumSize = new System.Drawing.Size(600, 0);
            объемПоставкиControl.Name = "объемПоставкиControl";
            объемПоставкиControl.Size = new System.Drawing.Size(627, 637);
            объемПоставкиControl.TabIndex = 1000;
            объемПоставкиControl.КоличествоКакКоличествоУпаковок = true;
            объемПоставкиControl.ЦенаКакЦенаЗаУпаковку = true;
            // 
            // ОбъемПоставкиForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(627, 682);
            Controls.Add(объемПоставкиControl);
            Name = "ОбъемПоставкиForm";
            Text = "";
            Controls.SetChildIndex(buttonPanel, 0);
            Controls.SetChildIndex(объемПоставкиControl, 0);
            ((System.ComponentModel.ISupportInitialize)buttonPanel).EndInit();
            buttonPanel.ResumeLayout(false);
            buttonPanel.PerformLayout();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Holds no state beyond the control; every flag is recomputed from its arguments on each
    /// AdjustLook call.
    /// </summary>
    internal class ОбъемПоставкиVisibilityManager
    {
        private readonly ОбъемПоставкиControl объемПоставкиControl;

        public ОбъемПоставкиVisibilityManager(ОбъемПоставкиControl объемПоставкиControl)
        {
            this.объемПоставкиControl = объемПоставкиControl;
        }

        /// <summary>
        /// The checkbox's visibility is judged from the saved record, while the packaging-quantity
        /// mode is judged from the edited values. The quantity and price modes always share one
        /// flag, so quantity in packages also means price per package.
        /// </summary>
        internal void AdjustLook(
            Domain.Контракты.СпецификацияКонтракта s,
            Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовараOriginal,
            Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовараEdited,
            СпособЗакупки способЗакупки,
            ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтракта)
        {
            объемПоставкиControl.StartAdjustLook();
            var лп = IsЛп(s);
            объемПоставкиControl.СтранаVisible = CalcСтранаVisible(лп, s);
            объемПоставкиControl.ЦенаЗаЕдиницуLabelFull = CalcЦенаЗаЕдиницуLabelFull(лп);
            объемПоставкиControl.УказатьКоличествоВУпаковкахVisible = CalcCheckBoxВУпаковкахVisible(лп, s, объемПоставленногоТовараOriginal);
            var количествоКакКоличествоВУпаковках = CalcКоличествоКакКоличествоВУпаковках(лп, s, объемПоставленногоТовараEdited);
            объемПоставкиControl.КоличествоКакКоличествоУпаковок = количествоКакКоличествоВУпаковках;
            объемПоставкиControl.ЦенаКакЦенаЗаУпаковку = количествоКакКоличествоВУпаковках;
            объемПоставкиControl.Elements.ПараметрыУпаковкиText = s?.GetЛекарственныйПрепарат()?.GetУпаковкаInfo(", ");
            объемПоставкиControl.НдсVisible = CalcНдсVisible(лп);
            объемПоставкиControl.ИнфоИзДокVisible = CalcИнфоИзДокVisible(лп, способЗакупки, основаниеЗаключенияКонтракта);
            объемПоставкиControl.ЦенаЗаУпаковкуVisible = CalcЦенаЗаУпаковкуVisible(лп, s);
            объемПоставкиControl.ЛПиЖнвлпVisible = CalcЛПиЖнвлпVisible(лп);
            объемПоставкиControl.ЖнвлпVisible = CalcЖнвлпVisible(лп, s);
            // The drug picker appears only when the medicinal line has more than one drug; with
            // one drug there is nothing to choose.
            объемПоставкиControl.ЛпVisible = s != null && s.СпецификацияСЛекарственнымПрепаратом() && s.ЛекарственныеПрепараты.Count > 1; // установить видимость в зависимости от типа номенклатуры и количества выбранных ЛП
            объемПоставкиControl.FinishAgjustLook();
        }

        /// <summary>
        /// A null line counts as non-medicinal, which hides every medicinal-only field.
        /// </summary>
        private static bool IsЛп(Domain.Контракты.СпецификацияКонтракта s)
        {
            if (s == null)
            {
                return false;
            }
            return s.СпецификацияСЛекарственнымПрепаратом();
        }

        /// <summary>
        /// Requires all three: the edited flag set, a line unit that is not the package unit, and a
        /// medicinal line. Example: a medicinal line measured in packages gives false even when the
        /// box is checked.
        /// </summary>
        private static bool CalcКоличествоКакКоличествоВУпаковках(bool лп, Domain.Контракты.СпецификацияКонтракта спецификация, Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовара)
        {
            return объемПоставленногоТовара != null && объемПоставленногоТовара.КоличествоВУпаковках && !ЕдиницаИзмерения.Упаковка.Equals(спецификация?.ЕдиницаИзмерения) && лп;
        }

        /// <summary>
        /// VAT is shown for medicinal lines only.
        /// </summary>
        private static bool CalcНдсVisible(bool лп)
        {
            return лп;
        }

        /// <summary>
        /// The medicinal-products-and-vital-drugs block follows the same medicinal test.
        /// </summary>
        private static bool CalcЛПиЖнвлпVisible(bool лп)
        {
            return лп;
        }

        /// <summary>
        /// The vital-drug field needs the line's drug flagged as vital; a line without a drug
        /// object gives false.
        /// </summary>
        private static bool CalcЖнвлпVisible(bool лп, Domain.Контракты.СпецификацияКонтракта s)
        {
            return лп && s?.GetЛекарственныйПрепарат()?.ЯвляетсяЖНВЛП == true;
        }

        /// <summary>
        /// Shown only for non-medicinal lines bought under law 223 when the helper does not
        /// classify the basis as a direct contract; a null procurement method hides it.
        /// </summary>
        private static bool CalcИнфоИзДокVisible(bool лп, Domain.СпособЗакупки способЗакупки, ОснованиеЗаключенияКонтрактаЕП основаниеЗаключенияКонтракта)
        {
            return !лп
                   && способЗакупки != null
                   && способЗакупки.Закон == Закон.ФЗ_223
                   && !ЕдинственныйПоставщикHelper.IsПрямойДоговор(основаниеЗаключенияКонтракта);
        }

        /// <summary>
        /// For medicinal lines the checkbox shows when the unit is not the package unit, or when
        /// the saved record already had the flag, so a saved packaging quantity stays editable
        /// after the unit becomes package.
        /// </summary>
        private static bool CalcCheckBoxВУпаковкахVisible(bool лп, Domain.Контракты.СпецификацияКонтракта спецификация, Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовараOriginal)
        {
            if (!лп)
            {
                return false;
            }
            var ук = !ЕдиницаИзмерения.Упаковка.Equals(спецификация?.ЕдиницаИзмерения);
            var кв = объемПоставленногоТовараOriginal.КоличествоВУпаковках;
            return ук || кв;
        }

        /// <summary>
        /// The per-package price is hidden when the line is already measured in packages, since it
        /// would equal the unit price.
        /// </summary>
        private static bool CalcЦенаЗаУпаковкуVisible(bool лп, Domain.Контракты.СпецификацияКонтракта спецификация)
        {
            if (!лп)
            {
                return false;
            }
            return !ЕдиницаИзмерения.Упаковка.Equals(спецификация?.ЕдиницаИзмерения);
        }

        /// <summary>
        /// Countries appear only for goods lines that list at least one country, and never for
        /// medicinal lines.
        /// </summary>
        private static bool CalcСтранаVisible(bool лп, Domain.Контракты.СпецификацияКонтракта currentСпец)
        {
            return (currentСпец != null && currentСпец.ТипОбъектаЗакупки == Domain.Контракты.ТипОбъектаЗакупки.Товар && currentСпец.СтраныПроизводителяТовара?.Count > 0)
                   && !лп;
        }

        /// <summary>
        /// The full unit-price label is used for medicinal lines.
        /// </summary>
        private static bool CalcЦенаЗаЕдиницуLabelFull(bool лп)
        {
            return лп;
        }
    }
}
