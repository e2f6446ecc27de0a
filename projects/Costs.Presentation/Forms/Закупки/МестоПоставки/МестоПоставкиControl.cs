/*
 * Edits one place of delivery as a row: a free-text address, a code field captioned КЛАДР or
 * ОКТМО, a ГАР GUID with its own address, and, for delivery outside the RF, one country picked
 * from a lookup. Each editor is wrapped in a data source that validates its text, and the row
 * reads and writes a МестоПоставкиИКодКладр through those data sources. The constructor builds
 * editors and validators with the КЛАДР layout shown. Init must run next to supply the country
 * dictionary and choose which code rows are visible. Ticking the non-RF checkbox swaps the code
 * rows for the country row, and unticking restores the Init layout and clears the country.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.KeyValueLib;
using Costs.NetUtils;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Закупки.МестоПоставки
{
    public class МестоПоставкиControl : XtraUserControl
    {
        /// <summary>
        /// Flags stored by Init so that unticking the non-RF checkbox can bring back the same
        /// code-row layout.
        /// </summary>
        private bool _useГар;
        private bool _useОктмо;

        /// <summary>
        /// These expose the raw editors, while the data sources below carry the validated values
        /// used for reading and writing.
        /// </summary>
        public MemoEdit МестоПоставкиMemoEdit { get { return местоПоставкиMemoEdit; } }
        public TextEdit КодКладрTextEdit { get { return кодКладрTextEdit; } }
        public TextEdit КодГарTextEdit { get { return textEditГАР; } }

        public IDataSource<string> МестоПоставки { get { return _местоПоставкиStringDataSourceEx; } }
        public IDataSource<string> КодКладр { get { return _кладрDs; } }
        public IDataSource<string> GALLAVOGuid { get { return _гарDs; } }
        public IDataSource<string> GALLAVOAddress { get { return _местоПоставкиГарStringDataSourceEx; } }
        /// <summary>
        /// This stays null until Init creates the data source, which is why readers use the
        /// null-conditional operator on it.
        /// </summary>
        public IDataSource<string> КодСтраныНеРФ { get { return _кодСтраныНеРФDataSource; } }

        /// <summary>
        /// A single list is reused for the country selection: it is cleared and refilled on each
        /// set, then handed to the lookup data source.
        /// </summary>
        private readonly List<Страна> _выбранныеСтраны = new List<Страна>();
        private IDataSource<string> _местоПоставкиStringDataSourceEx;
        private StringDataSourceEx _кладрDs;
        private StringDataSourceEx _гарDs;
        private StringDataSourceEx _местоПоставкиГарStringDataSourceEx;
        private MultiselectSearchableLookupDataSource<Страна> _multiselectSearchableLookupDataSourceСтрана;
        private LambdaDataSource<string> _кодСтраныНеРФDataSource;
        /// <summary>
        /// Maps a country code to its Страна. Set by Init and looked up by SetВыбранныеСтраны, so
        /// that method needs Init to have run.
        /// </summary>
        private Dictionary<string, Страна> _кодСтранаDictionary;

        private IContainer components;
        private LayoutControl layoutControl1;
        private TextEdit кодКладрTextEdit;
        private MemoEdit местоПоставкиMemoEdit;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItemКодКладр;
        private HyperlinkLabelControl hyperlinkLabelControl;
        private LayoutControlItem hyperlinkLayoutControlItemКладрСсылка;
        private TextEdit textEditГАР;
        private LayoutControlItem layoutControlItemГАРКод;
        private HyperlinkLabelControl hyperlinkLabelControlГар;
        private LayoutControlItem layoutControlItemГАРсайт;
        private HintButton hintButtonГАР;
        private LayoutControlItem layoutControlItemГАРHint;
        private CheckEdit checkEditПоставкаНеВРФ;
        private LayoutControlItem layoutControlItemПоставкаНеВРФ;
        private MultiselectSearchableLookup multiselectSearchableLookupСтрана;
        private LayoutControlItem layoutControlItemСтрана;
        private MemoEdit местоПоставкиГарMemoEdit;
        private LayoutControlItem layoutControlItemГАРМестоПоставки;

        /// <summary>
        /// Created here rather than in InitializeComponent and added to Controls by the
        /// constructor, docked to the right edge of the row.
        /// </summary>
        private readonly SimpleButton deleteButton = new SimpleButton { Text = "Удалить", Dock = DockStyle.Right, Width = 70 };
        /// <summary>
        /// The object last passed to SetМестоПоставкиИКодКладр. The getter writes editor values
        /// back into it, so it keeps any fields the editors do not touch.
        /// </summary>
        private МестоПоставкиИКодКладр _местоПоставкиИКодКладр;

        /// <summary>
        /// Raised by the row's delete button; the list removes the row.
        /// </summary>
        public event EventHandler DeleteClicked;

        public МестоПоставкиControl()
        {
            // Must run first, because every data source below wraps an editor that
            // InitializeComponent creates.
            InitializeComponent();
            Controls.Add(deleteButton);
            deleteButton.Click += (s, e) => DeleteClicked?.Invoke(this, EventArgs.Empty);
            // The free-text address may be empty but must be no longer than 2000 characters.
            _местоПоставкиStringDataSourceEx = new StringDataSourceEx(местоПоставкиMemoEdit)
                .CanBeEmpty().ValidateMaxLength(2000, "Место поставки должно содержать не более 2000 символов");
            кодКладрTextEdit.TextChanged += (s, e) =>
                {
                    var value = кодКладрTextEdit.Text;
                };

            _кладрDs = new StringDataSourceEx(кодКладрTextEdit);
            // An empty value passes. A non-empty value must be 11 to 20 digits, so a 12-digit code
            // passes and a 10-digit code fails.
            _кладрDs.CanBeEmpty().ValidateByRegex("^[0-9]*$", "Код КЛАДР должен состоять только из цифр")
                .ValidateMinLength(11, "Код КЛАДР должен быть от 11 до 20 цифр").ValidateMaxLength(20, "Код КЛАДР должен быть от 11 до 20 цифр");
            // Validation uses this to see whether the row is visible, so a hidden КЛАДР field does
            // not block saving.
            _кладрDs.SetVisibilityInfo(() => layoutControlItemКодКладр.GetVisible());

            _гарDs = new StringDataSourceEx(textEditГАР);
            // Input is capped at 36 characters. The regex below checks only the allowed
            // characters, so any mix of hex digits and hyphens up to that length passes.
            textEditГАР.Properties.MaxLength = 36;
            // The ГАР address memo gets a data source but no validation rules, so any text is
            // accepted.
            _местоПоставкиГарStringDataSourceEx = new StringDataSourceEx(местоПоставкиГарMemoEdit);

            _гарDs.CanBeEmpty().ValidateByRegex("^[0-9a-fA-F\\-]*$", "Неверный формат");
            // Same visibility hook as for КЛАДР, so a hidden ГАР field does not block saving.
            _гарDs.SetVisibilityInfo(() => layoutControlItemГАРКод.GetVisible());

            // Both hyperlink labels open the same site when clicked.
            hyperlinkLabelControlГар.Click += (a, b) => UrlHelper.OpenUrl("https://fias.nalog.ru");
            hyperlinkLabelControl.Click += (a, b) => UrlHelper.OpenUrl("https://fias.nalog.ru");

            // Shows the КЛАДР layout until Init decides otherwise.
            SetГарInsteadOfКладрVisible(false);

            // Wraps the country lookup. Its Value is a sequence of Страна, read back by
            // GetКодСтраныНеРФ.
            _multiselectSearchableLookupDataSourceСтрана = new MultiselectSearchableLookupDataSource<Страна>(multiselectSearchableLookupСтрана);
            // Ticking shows the country row and hides the КЛАДР and ГАР rows. Unticking restores
            // them and clears the chosen country.
            checkEditПоставкаНеВРФ.CheckedChanged += (s, e) =>
                {
                    SetСтранаInsteadOfГарКладрVisible(checkEditПоставкаНеВРФ.Checked);
                };

            // Starts with the country row hidden and any selected country cleared.
            SetСтранаInsteadOfГарКладрVisible(false);
        }

        /// <summary>
        /// Call this once after construction and before any country code is read or written. It
        /// fills the country list from the dictionary values and sets which address fields are
        /// shown.
        /// </summary>
        public void Init(Dictionary<string, Страна> кодСтранаDictionary, bool useГар, bool useПоставкаНеВРФ, bool useОктмо)
        {
            _кодСтранаDictionary = кодСтранаDictionary;
            // The grid shows the dictionary values in their enumeration order, and typing searches
            // on the Наименование field.
            multiselectSearchableLookupСтрана.GridControl.DataSource = кодСтранаDictionary.Values.ToList();
            multiselectSearchableLookupСтрана.LocateFieldName = "Наименование";
            multiselectSearchableLookupСтрана.MultiselectDisabled = true;
            // The designer leaves selection-change events off and turns multiselect on. Init
            // reverses both, so that only one country can be chosen.
            multiselectSearchableLookupСтрана.SelectionChangedEventEnabled = true;

            // This data source exists only after Init, so КодСтраныНеРФ returns null until Init
            // has run.
            _кодСтраныНеРФDataSource = new LambdaDataSource<string>(GetКодСтраныНеРФ, SetКодСтраныНеРФ);
            _useГар = useГар;
            _useОктмо = useОктмо;

            // With ОКТМО both code rows are shown together. Otherwise exactly one of КЛАДР or ГАР
            // is visible.
            if (useОктмо)
            {
                SetГарAndКладрVisible();
            }
            else
            {
                SetГарInsteadOfКладрVisible(useГар);
            }

            SetПоставкаНеВРФVisible(useПоставкаНеВРФ);
            // Only the caption changes. The digit-only 11 to 20 character rule on that field still
            // applies under the ОКТМО caption.
            SetLayoutControlItemКодКладрText(useОктмо);
        }

        /// <summary>
        /// With visible true only the ГАР rows show, and with false only the КЛАДР rows show.
        /// </summary>
        public void SetГарInsteadOfКладрVisible(bool visible)
        {
            // While the non-RF checkbox is ticked, the КЛАДР and ГАР rows stay hidden, and this
            // call leaves them that way. Unticking the box runs SetСтранаInsteadOfГарКладрVisible,
            // which restores them.
            if (checkEditПоставкаНеВРФ.Checked)
            {
                return;
            }

            SetКодКладрVisible(!visible);
            SetГАРVisible(visible);
        }

        /// <summary>
        /// Shows both code rows at once for the ОКТМО mode, and, like SetГарInsteadOfКладрVisible,
        /// does nothing while the non-RF box is ticked.
        /// </summary>
        private void SetГарAndКладрVisible()
        {
            if (checkEditПоставкаНеВРФ.Checked)
            {
                return;
            }
            
            SetКодКладрVisible(true);
            SetГАРVisible(true);
        }

        /// <summary>
        /// This only shows or hides the checkbox; it does not change whether it is ticked.
        /// </summary>
        public void SetПоставкаНеВРФVisible(bool visible)
        {
            layoutControlItemПоставкаНеВРФ.SetVisible(visible);
        }

        /// <summary>
        /// A list may hide this, for example on a row that must not be removed.
        /// </summary>
        public void SetDeleteButtonVisible(bool visible)
        {
            deleteButton.Visible = visible;
        }

        /// <summary>
        /// True when any address field of the row is filled in.
        /// </summary>
        public bool IsNotEmpty =>
            !string.IsNullOrWhiteSpace(МестоПоставки.Value)
            || !string.IsNullOrWhiteSpace(КодКладр.Value)
            || !string.IsNullOrWhiteSpace(GALLAVOGuid.Value)
            || !string.IsNullOrWhiteSpace(GALLAVOAddress.Value)
            || !string.IsNullOrWhiteSpace(КодСтраныНеРФ?.Value);

        /// <summary>
        /// Shows a place of delivery in the row; the object is kept, so reading the row back
        /// returns the same object (with its Id) filled from the editors.
        /// </summary>
        public void SetМестоПоставкиИКодКладр(МестоПоставкиИКодКладр место)
        {
            // Passing null clears every field. The country is written last, and a null or unknown
            // code unticks the non-RF box.
            _местоПоставкиИКодКладр = место;
            МестоПоставки.Value = место?.МестоПоставки;
            КодКладр.Value = место?.КодКладр;
            GALLAVOGuid.Value = место?.GALLAVOGuid;
            GALLAVOAddress.Value = место?.GALLAVOAddress;
            if (КодСтраныНеРФ != null)
                КодСтраныНеРФ.Value = место?.КодСтраныНеРФ;
        }

        /// <summary>
        /// Each read copies the editor values into the stored object, creating and keeping a new
        /// one on the first read if none was set, so repeated reads return the same instance.
        /// </summary>
        public МестоПоставкиИКодКладр МестоПоставкиИКодКладр
        {
            get
            {
                var место = _местоПоставкиИКодКладр ?? (_местоПоставкиИКодКладр = new МестоПоставкиИКодКладр());
                место.МестоПоставки = МестоПоставки.Value;
                место.КодКладр = КодКладр.Value;
                место.GALLAVOGuid = GALLAVOGuid.Value;
                место.GALLAVOAddress = GALLAVOAddress.Value;
                место.КодСтраныНеРФ = КодСтраныНеРФ?.Value;
                return место;
            }
        }

        /// <summary>
        /// Getter for the country-code data source; it yields the Код of the selected Страна.
        /// </summary>
        private string GetКодСтраныНеРФ()
        {
            var страна = _multiselectSearchableLookupDataSourceСтрана.Value;
            // Returns null when nothing is selected. Only the first country is read, because Init
            // turns multiselect off.
            return страна == null ? null: страна.FirstOrDefault()?.Код;
        }

        /// <summary>
        /// Selects the country for the code, then ticks the box to match. For example, a code found
        /// in the dictionary gives a count of 1 and ticks it.
        /// </summary>
        private void SetКодСтраныНеРФ(string кодСтраныНеРФ)
        {
            SetВыбранныеСтраны(кодСтраныНеРФ);
            // The box is ticked only when exactly one country was resolved. An unknown or empty
            // code unticks it, and CheckedChanged then clears the selection and shows the domestic
            // fields again.
            checkEditПоставкаНеВРФ.Checked = _multiselectSearchableLookupDataSourceСтрана.Value?.Count() == 1;
        }

        /// <summary>
        /// The КЛАДР code field and its site link are always shown or hidden together.
        /// </summary>
        private void SetКодКладрVisible(bool visible)
        {
            layoutControlItemКодКладр.SetVisible(visible);
            hyperlinkLayoutControlItemКладрСсылка.SetVisible(visible);
        }

        /// <summary>
        /// Hides or shows all four ГАР items together, including the separate ГАР address memo.
        /// </summary>
        private void SetГАРVisible(bool visible)
        {
            layoutControlItemГАРHint.SetVisible(visible);
            layoutControlItemГАРКод.SetVisible(visible);
            layoutControlItemГАРсайт.SetVisible(visible);
            layoutControlItemГАРМестоПоставки.SetVisible(visible);

        }

        private void SetСтранаVisible(bool visible)
        {
            layoutControlItemСтрана.SetVisible(visible);
        }

        /// <summary>
        /// Country row on the one hand, КЛАДР and ГАР rows on the other. Only one side is shown at
        /// a time.
        /// </summary>
        private void SetСтранаInsteadOfГарКладрVisible(bool visible)
        {
            SetСтранаVisible(visible);
            if (visible)
            {
                SetКодКладрVisible(false);
                SetГАРVisible(false);
            }
            else
            {
                // Brings back the layout chosen from _useОктмо and _useГар in Init.
                if (_useОктмо)
                    SetГарAndКладрVisible();
                else
                    SetГарInsteadOfКладрVisible(_useГар);
            }

            if (!visible)
            {
                // Clears the country once the box is unticked, so a domestic delivery reports a
                // null country code.
                SetВыбранныеСтраны(null);
            }
        }

        /// <summary>
        /// The lookup receives the same list instance each time, so its contents are replaced
        /// rather than a new list being created.
        /// </summary>
        private void SetВыбранныеСтраны(string кодСтраныНеРФ)
        {
            _выбранныеСтраны.Clear();
            // A code that is null, empty or missing from the dictionary leaves the selection empty
            // instead of throwing. This needs Init to have set _кодСтранаДictionary first.
            if (!string.IsNullOrEmpty(кодСтраныНеРФ) && _кодСтранаDictionary.ContainsKey(кодСтраныНеРФ))
                _выбранныеСтраны.Add(_кодСтранаDictionary[кодСтраныНеРФ]);
            _multiselectSearchableLookupDataSourceСтрана.Value = _выбранныеСтраны;
        }

        /// <summary>
        /// Only the label text changes; the field stays bound to КодКладр.
        /// </summary>
        private void SetLayoutControlItemКодКладрText(bool useОктмо)
        {
            // Produces, for example, "Место поставки (код ОКТМО)" when useОктмо is true.
            layoutControlItemКодКладр.Text = "Место поставки (код " + (useОктмо ? "ОКТМО" : "КЛАДР") + ")";
        }

        /// <summary>
        /// Standard designer dispose that releases the components container before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout on a fixed 600 by 300 grid. From the top it holds the address memo, the
        /// ГАР address memo, the non-RF checkbox, the КЛАДР row with its link, the ГАР code row
        /// with its link and hint button, and the country row. The minimum and maximum sizes pin
        /// the height at 300 and leave the width free from 600 up. Items are only hidden later,
        /// never removed, so the others keep these positions.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(МестоПоставкиControl));
            var superToolTip = new SuperToolTip();
            var toolTipItem = new ToolTipItem();
            layoutControl1 = new LayoutControl();
            местоПоставкиГарMemoEdit = new MemoEdit();
            multiselectSearchableLookupСтрана = new MultiselectSearchableLookup();
            checkEditПоставкаНеВРФ = new CheckEdit();
            hintButtonГАР = new HintButton();
            hyperlinkLabelControlГар = new HyperlinkLabelControl();
            textEditГАР = new TextEdit();
            hyperlinkLabelControl = new HyperlinkLabelControl();
            кодКладрTextEdit = new TextEdit();
            местоПоставкиMemoEdit = new MemoEdit();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItemКодКладр = new LayoutControlItem();
            hyperlinkLayoutControlItemКладрСсылка = new LayoutControlItem();
            layoutControlItemГАРКод = new LayoutControlItem();
            layoutControlItemГАРсайт = new LayoutControlItem();
            layoutControlItemГАРHint = new LayoutControlItem();
            layoutControlItemПоставкаНеВРФ = new LayoutControlItem();
            layoutControlItemСтрана = new LayoutControlItem();
            layoutControlItemГАРМестоПоставки = new LayoutControlItem();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)местоПоставкиГарMemoEdit.Properties).BeginInit();
            ((ISupportInitialize)multiselectSearchableLookupСтрана.Properties).BeginInit();
            ((ISupportInitialize)checkEditПоставкаНеВРФ.Properties).BeginInit();
            ((ISupportInitialize)textEditГАР.Properties).BeginInit();
            ((ISupportInitialize)кодКладрTextEdit.Properties).BeginInit();
            ((ISupportInitialize)местоПоставкиMemoEdit.Properties).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItemКодКладр).BeginInit();
            ((ISupportInitialize)hyperlinkLayoutControlItemКладрСсылка).BeginInit();
            ((ISupportInitialize)layoutControlItemГАРКод).BeginInit();
            ((ISupportInitialize)layoutControlItemГАРсайт).BeginInit();
            ((ISupportInitialize)layoutControlItemГАРHint).BeginInit();
            ((ISupportInitialize)layoutControlItemПоставкаНеВРФ).BeginInit();
            ((ISupportInitialize)layoutControlItemСтрана).BeginInit();
            ((ISupportInitialize)layoutControlItemГАРМестоПоставки).BeginInit();
            SuspendLayout();

            layoutControl1.BackColor = SystemColors.Control;
            layoutControl1.Controls.Add(местоПоставкиГарMemoEdit);
            layoutControl1.Controls.Add(multiselectSearchableLookupСтрана);
            layoutControl1.Controls.Add(checkEditПоставкаНеВРФ);
            layoutControl1.Controls.Add(hintButtonГАР);
            layoutControl1.Controls.Add(hyperlinkLabelControlГар);
            layoutControl1.Controls.Add(textEditГАР);
            layoutControl1.Controls.Add(hyperlinkLabelControl);
            layoutControl1.Controls.Add(кодКладрTextEdit);
            layoutControl1.Controls.Add(местоПоставкиMemoEdit);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(600, 300);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";

            местоПоставкиГарMemoEdit.Location = new Point(198, 112);
            местоПоставкиГарMemoEdit.Name = "местоПоставкиГарMemoEdit";
            местоПоставкиГарMemoEdit.Size = new Size(390, 79);
            местоПоставкиГарMemoEdit.StyleController = layoutControl1;
            местоПоставкиГарMemoEdit.TabIndex = 13;

            multiselectSearchableLookupСтрана.SelectionChangedEventEnabled = false;
            multiselectSearchableLookupСтрана.LocateFieldName = "";
            multiselectSearchableLookupСтрана.Location = new Point(198, 268);
            multiselectSearchableLookupСтрана.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            multiselectSearchableLookupСтрана.MultiselectDisabled = false;
            multiselectSearchableLookupСтрана.Name = "multiselectSearchableLookupСтрана";
            multiselectSearchableLookupСтрана.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            multiselectSearchableLookupСтрана.Size = new Size(390, 20);
            multiselectSearchableLookupСтрана.StyleController = layoutControl1;
            multiselectSearchableLookupСтрана.TabIndex = 12;

            checkEditПоставкаНеВРФ.Location = new Point(3, 195);
            checkEditПоставкаНеВРФ.Name = "checkEditПоставкаНеВРФ";
            checkEditПоставкаНеВРФ.Properties.Caption = "Поставка не в РФ";
            checkEditПоставкаНеВРФ.Size = new Size(585, 19);
            checkEditПоставкаНеВРФ.StyleController = layoutControl1;
            checkEditПоставкаНеВРФ.TabIndex = 11;

            hintButtonГАР.BackgroundImage = (Image)resources.GetObject("hintButtonГАР.BackgroundImage");
            hintButtonГАР.BackgroundImageLayout = ImageLayout.Center;
            hintButtonГАР.Location = new Point(566, 242);
            hintButtonГАР.MaximumSize = new Size(22, 22);
            hintButtonГАР.MinimumSize = new Size(22, 22);
            hintButtonГАР.Name = "hintButtonГАР";
            hintButtonГАР.Size = new Size(22, 22);
            toolTipItem.Text = " Зайдите на сайт Федеральной информационной адресной системы (https://fias.nalog.ru), найдите адрес места поставки, скопируйте текст из поля \"Уникальный номер ГАР (FIAS ID)\"";
            superToolTip.Items.Add(toolTipItem);
            hintButtonГАР.SuperTip = superToolTip;
            hintButtonГАР.TabIndex = 10;

            hyperlinkLabelControlГар.Cursor = Cursors.Hand;
            hyperlinkLabelControlГар.Location = new Point(420, 242);
            hyperlinkLabelControlГар.Name = "hyperlinkLabelControlГар";
            hyperlinkLabelControlГар.Size = new Size(142, 13);
            hyperlinkLabelControlГар.StyleController = layoutControl1;
            hyperlinkLabelControlГар.TabIndex = 9;
            hyperlinkLabelControlГар.Text = "Найти на сайте <href=https://fias.nalog.ru>fias.nalog.ru</href>";

            textEditГАР.Location = new Point(198, 242);
            textEditГАР.Name = "textEditГАР";
            textEditГАР.Size = new Size(218, 20);
            textEditГАР.StyleController = layoutControl1;
            textEditГАР.TabIndex = 8;

            hyperlinkLabelControl.Cursor = Cursors.Hand;
            hyperlinkLabelControl.Location = new Point(420, 218);
            hyperlinkLabelControl.Name = "hyperlinkLabelControl";
            hyperlinkLabelControl.Size = new Size(168, 20);
            hyperlinkLabelControl.StyleController = layoutControl1;
            hyperlinkLabelControl.TabIndex = 7;
            hyperlinkLabelControl.Text = "Посмотреть на сайте";

            кодКладрTextEdit.Location = new Point(198, 218);
            кодКладрTextEdit.Name = "кодКладрTextEdit";
            кодКладрTextEdit.Size = new Size(218, 20);
            кодКладрTextEdit.StyleController = layoutControl1;
            кодКладрTextEdit.TabIndex = 5;

            местоПоставкиMemoEdit.Location = new Point(198, 12);
            местоПоставкиMemoEdit.Name = "местоПоставкиMemoEdit";
            местоПоставкиMemoEdit.Size = new Size(390, 96);
            местоПоставкиMemoEdit.StyleController = layoutControl1;
            местоПоставкиMemoEdit.TabIndex = 4;

            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItem1,
                layoutControlItemКодКладр,
                hyperlinkLayoutControlItemКладрСсылка,
                layoutControlItemГАРКод,
                layoutControlItemГАРсайт,
                layoutControlItemГАРHint,
                layoutControlItemПоставкаНеВРФ,
                layoutControlItemСтрана,
                layoutControlItemГАРМестоПоставки
            });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 10, 10, 10);
            layoutControlGroup1.Size = new Size(600, 300);
            layoutControlGroup1.TextVisible = false;

            layoutControlItem1.Control = местоПоставкиMemoEdit;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new Size(589, 100);
            layoutControlItem1.Text = "Место поставки";
            layoutControlItem1.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem1.TextSize = new Size(190, 13);
            layoutControlItem1.TextToControlDistance = 5;

            layoutControlItemКодКладр.Control = кодКладрTextEdit;
            layoutControlItemКодКладр.Location = new Point(0, 206);
            layoutControlItemКодКладр.Name = "layoutControlItemКодКладр";
            layoutControlItemКодКладр.Size = new Size(417, 24);
            layoutControlItemКодКладр.Text = "Место поставки (код КЛАДР)";
            layoutControlItemКодКладр.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItemКодКладр.TextSize = new Size(190, 0);
            layoutControlItemКодКладр.TextToControlDistance = 5;

            hyperlinkLayoutControlItemКладрСсылка.Control = hyperlinkLabelControl;
            hyperlinkLayoutControlItemКладрСсылка.Location = new Point(417, 206);
            hyperlinkLayoutControlItemКладрСсылка.MaxSize = new Size(0, 24);
            hyperlinkLayoutControlItemКладрСсылка.MinSize = new Size(111, 24);
            hyperlinkLayoutControlItemКладрСсылка.Name = "hyperlinkLayoutControlItemКладрСсылка";
            hyperlinkLayoutControlItemКладрСсылка.Size = new Size(172, 24);
            hyperlinkLayoutControlItemКладрСсылка.SizeConstraintsType = SizeConstraintsType.Custom;
            hyperlinkLayoutControlItemКладрСсылка.TextSize = new Size(0, 0);
            hyperlinkLayoutControlItemКладрСсылка.TextVisible = false;

            layoutControlItemГАРКод.Control = textEditГАР;
            layoutControlItemГАРКод.Location = new Point(0, 230);
            layoutControlItemГАРКод.Name = "layoutControlItemГАРКод";
            layoutControlItemГАРКод.Size = new Size(417, 26);
            layoutControlItemГАРКод.Text = "Уникальный номер ГАР (FIAS ID)";
            layoutControlItemГАРКод.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItemГАРКод.TextSize = new Size(190, 0);
            layoutControlItemГАРКод.TextToControlDistance = 5;

            layoutControlItemГАРсайт.Control = hyperlinkLabelControlГар;
            layoutControlItemГАРсайт.ControlAlignment = ContentAlignment.MiddleLeft;
            layoutControlItemГАРсайт.Location = new Point(417, 230);
            layoutControlItemГАРсайт.Name = "layoutControlItemГАРсайт";
            layoutControlItemГАРсайт.Size = new Size(146, 26);
            layoutControlItemГАРсайт.TextSize = new Size(0, 0);
            layoutControlItemГАРсайт.TextVisible = false;

            layoutControlItemГАРHint.Control = hintButtonГАР;
            layoutControlItemГАРHint.Location = new Point(563, 230);
            layoutControlItemГАРHint.Name = "layoutControlItemГАРHint";
            layoutControlItemГАРHint.Size = new Size(26, 26);
            layoutControlItemГАРHint.TextSize = new Size(0, 0);
            layoutControlItemГАРHint.TextVisible = false;

            layoutControlItemПоставкаНеВРФ.Control = checkEditПоставкаНеВРФ;
            layoutControlItemПоставкаНеВРФ.Location = new Point(0, 183);
            layoutControlItemПоставкаНеВРФ.Name = "layoutControlItemПоставкаНеВРФ";
            layoutControlItemПоставкаНеВРФ.Size = new Size(589, 23);
            layoutControlItemПоставкаНеВРФ.TextSize = new Size(0, 0);
            layoutControlItemПоставкаНеВРФ.TextVisible = false;

            layoutControlItemСтрана.Control = multiselectSearchableLookupСтрана;
            layoutControlItemСтрана.Location = new Point(0, 256);
            layoutControlItemСтрана.Name = "layoutControlItemСтрана";
            layoutControlItemСтрана.Size = new Size(589, 24);
            layoutControlItemСтрана.Text = "Страна";
            layoutControlItemСтрана.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItemСтрана.TextSize = new Size(190, 13);
            layoutControlItemСтрана.TextToControlDistance = 5;

            layoutControlItemГАРМестоПоставки.Control = местоПоставкиГарMemoEdit;
            layoutControlItemГАРМестоПоставки.Location = new Point(0, 100);
            layoutControlItemГАРМестоПоставки.Name = "layoutControlItemГАРМестоПоставки";
            layoutControlItemГАРМестоПоставки.Size = new Size(589, 83);
            layoutControlItemГАРМестоПоставки.Text = "Место поставки (ГАР)";
            layoutControlItemГАРМестоПоставки.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItemГАРМестоПоставки.TextSize = new Size(190, 13);
            layoutControlItemГАРМестоПоставки.TextToControlDistance = 5;

            Appearance.BackColor = Color.Transparent;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            MaximumSize = new Size(0, 300);
            MinimumSize = new Size(600, 300);
            Name = "МестоПоставкиControl";
            Size = new Size(600, 300);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)местоПоставкиГарMemoEdit.Properties).EndInit();
            ((ISupportInitialize)multiselectSearchableLookupСтрана.Properties).EndInit();
            ((ISupportInitialize)checkEditПоставкаНеВРФ.Properties).EndInit();
            ((ISupportInitialize)textEditГАР.Properties).EndInit();
            ((ISupportInitialize)кодКладрTextEdit.Properties).EndInit();
            ((ISupportInitialize)местоПоставкиMemoEdit.Properties).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItemКодКладр).EndInit();
            ((ISupportInitialize)hyperlinkLayoutControlItemКладрСсылка).EndInit();
            ((ISupportInitialize)layoutControlItemГАРКод).EndInit();
            ((ISupportInitialize)layoutControlItemГАРсайт).EndInit();
            ((ISupportInitialize)layoutControlItemГАРHint).EndInit();
            ((ISupportInitialize)layoutControlItemПоставкаНеВРФ).EndInit();
            ((ISupportInitialize)layoutControlItemСтрана).EndInit();
            ((ISupportInitialize)layoutControlItemГАРМестоПоставки).EndInit();
            ResumeLayout(false);
        }
    }
}
