/*
 * A DevExpress user control for entering one delivery against a contract. It covers the
 * specification lookup, country, quantity, price and sum, VAT, packaging, drug series and expiry,
 * price limits and markups, and the remaining balance. The constructor builds the designer
 * components and then prepares the layout, the lookup and the country combo. It then creates
 * `Elements`, which the public setters and the suggestion logic read and write through. The "info
 * from document" memo can offer the current specification's description in a flyout. Clicking that
 * text copies it into the memo, and typing dismisses it; one flag makes sure only one flyout
 * exists at a time.
 */
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;

   using Costs.Controls;
   using Costs.Domain;
   using Costs.Domain.Контракты;
   using Costs.Domain.ЛекарственныеПрепараты;
   using Costs.Domain.Services.Interfaces;

   using DevExpress.Data;
   using DevExpress.Data.Filtering;
   using DevExpress.Utils;
   using DevExpress.XtraEditors;
   using DevExpress.XtraLayout;

   using Mirivex.Controls;

   public partial class ОбъемПоставкиControl : XtraUserControl
   {
      /// <summary>
      /// Set to true once the suggested description has been copied into the memo by `FillДок`;
      /// nothing in this file ever sets it back to false.
      /// </summary>
      private bool ДокSugestionUsed;

      /// <summary>
      /// True while a suggestion flyout is open. It is set before the flyout is shown and cleared
      /// in the flyout's `Hidden` handler, so repeated Enter or Click events cannot stack up a
      /// second flyout.
      /// </summary>
      private bool sugestTextForДокPanelShown;

      #region Поля класса

      /// <summary>
      /// These two foreground colours differ only in the red component: 32 here versus 255 below.
      /// </summary>
      private readonly Color OKForeColor    = Color.FromArgb(32, 31, 53);
      private readonly Color BadForeColor   = Color.FromArgb(255, 31, 53);

      /// <summary>
      /// Filled by `ReadLayout` in the constructor, right after `SetupLayout`.
      /// </summary>
      private readonly LayoutInfo layoutInfo = new LayoutInfo();

      private int layoutControlGroupОсталосьOriginalHeight;

      /// <summary>
      /// Ширина "полезной" части контрола (без оглядки на скролл).
      /// </summary>
      private int controlOriginalWidth;

      #region Видимость групп элементов
      /// <summary>
      /// Visibility flags for the element groups; both start as visible.
      /// </summary>
      private bool _лПиЖнвлпVisible = true;
      private bool _жнвлпVisible = true;
      #endregion

      #region Стыковочные поля

      private List<СтранаForОбъемViewModel> странаListExtended;
      #endregion

      #region Control Logic [X]
      /// <summary>
      /// Designer component container; it is released in `Dispose` only when it is non-null.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private DevExpress.XtraEditors.PanelControl panelControlBack;
      private DevExpress.XtraLayout.LayoutControl layoutControlBack;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBack;
      private DevExpress.XtraEditors.TextEdit textEditСпецСумма;
      private DevExpress.XtraEditors.TextEdit textEditСпецЦена;
      private DevExpress.XtraEditors.TextEdit textEditСпецКоличество;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupСпец;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСпецЦена;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
      private DevExpress.XtraEditors.TextEdit textEditЕдизм;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupПост;
      private DevExpress.XtraEditors.LabelControl labelControlКоличество;
      private DevExpress.XtraEditors.LabelControl labelControlЦенаВПоставке;
      private DevExpress.XtraEditors.LabelControl labelControlСтрана;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLabelСтрана;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
      private DevExpress.XtraEditors.LabelControl labelControl10;
      private DevExpress.XtraEditors.TextEdit textEditПостЦена;
      private DevExpress.XtraEditors.TextEdit textEditПостКоличество;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditСтрана;
      private DevExpress.XtraEditors.MemoEdit memoEditИнфоИзДок;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFieldСтрана;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИнфоИзДокEdit;
      private LabelHintControl labelHintControlИнфоИзДок;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemИнфоИзДокLabel;
      private DevExpress.XtraLayout.LayoutControl layoutControlНдс;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНдс;
      private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditНдсСпособ;
      private DevExpress.XtraEditors.TextEdit textEditНдсNumber;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНдсNumber;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНдсCombo;
      private DevExpress.XtraEditors.LabelControl labelControlНдс;
      private DevExpress.XtraEditors.LabelControl labelControlНдсResult;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНдсResult;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemНдсLabel;
      private DevExpress.XtraEditors.TextEdit textEditСпецЦенаЗаУпаковку;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСпецЦенаЗаУпаковкуEdit;
      private DevExpress.XtraEditors.CheckEdit checkEditУказатьКоличествоВУпаковках;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУказатьКоличествоВУпаковкахEdit;
      private DevExpress.XtraEditors.TextEdit textEditЛекСерия;
      private DevExpress.XtraEditors.DateEdit dateEditЛекСрокГодности;
      private DevExpress.XtraEditors.TextEdit textEditЖФактическаяЦена;
      private DevExpress.XtraEditors.TextEdit textEditЖПредельнаяЦена;
      private DevExpress.XtraEditors.TextEdit textEditЖСуммаНадбавокРуб;
      private DevExpress.XtraEditors.TextEdit textEditЖСуммаНадбавокПроцент;
      private DevExpress.XtraEditors.TextEdit textEditОсталосьСумма;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЛП;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЖ;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЖEditФактЦена;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЖEditПредЦена;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОсталось;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupЛПиЖ;
      private DevExpress.XtraEditors.LabelControl labelControlЖСуммаНПроцент;
      private DevExpress.XtraEditors.LabelControl labelControlЖСуммаНР;
      private DevExpress.XtraEditors.LabelControl labelControlЖПредЦ;
      private DevExpress.XtraEditors.LabelControl labelControlЖФактЦена;
      private DevExpress.XtraEditors.LabelControl labelControlЛекСрокГодности;
      private DevExpress.XtraEditors.LabelControl labelControlЛекСерия;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЖФактЦена;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЖПредЦена;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
      private DevExpress.XtraEditors.LabelControl labelControlОсталосьСумма;
      private DevExpress.XtraEditors.LabelControl labelControlОсталосьКолич;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
      private DevExpress.XtraEditors.TextEdit textEditОсталосьКоличество;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
      private DevExpress.XtraEditors.LabelControl labelControlУказатьВУпаковках;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItemУказатьКоличествоВУпаковкахLabel;
      private DevExpress.XtraEditors.CalcEdit textEditПостСумма;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
      private PanelControl panelControl1;
      private LayoutControlItem layoutControlItem19;
      private SearchLookUpEdit searchLookUpEditСпецификация;
      private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
      private LayoutControlItem layoutControlItem20;
      private ComboBoxEdit comboBoxEditЛп;
      private LayoutControlItem layoutControlItemЛп;
      private LabelControl labelControlПоставленоКоличество;
      private TextEdit textEditПоставленоКоличество;
      private LayoutControlItem layoutControlItemПоставленоКоличество;
      private LayoutControlItem layoutControlItemLabelКоличество;
      /// <summary>
      /// Definition of all basic elements of the control.
      /// </summary>
      public ОбъемПоставкиElementsDefinition Elements { get; internal set; }

      #endregion
      #endregion

      #region Конструктор

      /// <summary>
      /// The order of steps matters here. Designer components come first, then layout and editors,
      /// then the hint text and `Elements`, and the suggestion hooks come last because
      /// `TryShowДокBeak` reads through `Elements`.
      /// </summary>
      public ОбъемПоставкиControl()
      {
         // Must run first, because every control field used below stays null until it does.
         this.InitializeComponent();

         this.SetupLayout();
         this.ReadLayout(this.layoutInfo);

         this.SetupСпецификацияLookup();
         this.SetupСтранаCombo();

         // This indexes item 0 of the hint's `SuperTip`, so the tooltip must already contain at
         // least one item when the constructor reaches this line.
         this.labelHintControlИнфоИзДок.SuperTip.Items[0].Text =
            "Укажите наименование товара, работы, услуги в соответствии с документом о приемке, " +
            "если оно отличается от информации, указанной в сведениях о контракте";

         // Created only after the editors are set up, because it receives this control and
         // `SetupComponents` is called on it straight away.
         this.Elements = new ОбъемПоставкиElementsDefinition(this);
         this.Elements.SetupComponents();

         this.InitДокBeak();
      }

      #endregion

      #region Public Functions

      /// <summary>
      /// Set спецификация values in spec lookup.
      /// </summary>
      /// <param name="спецификации"></param>
      public void SetСпецификацияValues(IList<СпецификацияКонтракта> спецификации)
      {
         // Forwards the list as is; the lookup is filled entirely by `Elements`.
         this.Elements.SetСпецификацияValues(спецификации);
      }

      /// <summary>
      /// Set ЛПs for контракт.
      /// </summary>
      /// <param name="лпs"></param>
      public void SetЛпValues(IEnumerable<ЛекарственныйПрепарат4Контракт> лпs)
      {
         // Forwards the list as is to `Elements`.
         this.Elements.SetЛпValues(лпs);
      }

      #endregion
      private void InitДокBeak()
      {
         // Both Enter and Click are hooked. A mouse click that focuses the memo raises Enter
         // first; the following Click then returns early because the flyout flag is already set.
         memoEditИнфоИзДок.Enter += (_, _) => this.TryShowДокBeak();
         memoEditИнфоИзДок.Click += (_, _) => this.TryShowДокBeak();
      }

      /// <summary>
      /// A flyout appears only when none is open, the memo holds no non-blank text, and the
      /// currently selected specification has a non-blank description. Otherwise the method returns
      /// without doing anything.
      /// </summary>
      private void TryShowДокBeak()
      {
         string explicitДок = this.Elements.ИнформацияИзДокументаОЗакупке;
         // Text the user has already entered is never covered by a suggestion, and no second
         // flyout is created while one is open.
         if (this.sugestTextForДокPanelShown || !string.IsNullOrWhiteSpace(explicitДок))
            return;
         // получить описание спеки
         string descript = this.Elements.GetCurrentСпецификацияVm()?.Описание;
         // This also covers the case where no specification is selected, because the
         // null-conditional above then yields null.
         if (string.IsNullOrWhiteSpace(descript))
            return;

         // The flag is raised before the flyout is built, so events that fire while it opens see
         // it as already shown.
         this.sugestTextForДокPanelShown = true;
         // The trimmed text is captured by both lambdas below, so the flyout displays exactly the
         // text that a click copies into the memo.
         descript = descript.Trim();
         var sugestTextForДокPanel = new FlyoutPanel();
         // Declared as null first so the `Hidden` lambda can capture the variable and unsubscribe
         // the handler that is assigned further down.
         KeyPressEventHandler keyPressHandler = null;
         // The flyout cleans up after itself whichever way it closes: it clears the flag, detaches
         // the key handler from the memo and disposes itself.
         sugestTextForДокPanel.Hidden += (s, e) =>
            {
               this.sugestTextForДокPanelShown = false;
               memoEditИнфоИзДок.KeyPress -= keyPressHandler;
               ((FlyoutPanel)s).Dispose();
            };
         // The width is fixed at 250 and the height depends on the text length. For example, a
         // 300-character description gets 250×200, while one of 100 or exactly 230 characters gets
         // 250×100.
         sugestTextForДокPanel.Size = new Size(250, descript.Length > 230 ? 200 : 100);
         // The flyout is attached to the memo, with its pointer at the bottom edge.
         sugestTextForДокPanel.OwnerControl = memoEditИнфоИзДок;
         sugestTextForДокPanel.OptionsBeakPanel.BeakLocation = BeakPanelBeakLocation.Bottom;
         var sugestTextBeakControl = new SugestTextBeakControl();
         // A click applies the suggestion first and then closes the flyout, which triggers the
         // `Hidden` cleanup.
         sugestTextBeakControl.TextClicked += (_, _) =>
            {
               this.FillДок(descript);
               sugestTextForДокPanel.HideBeakForm(true);
            };
         // Any key typed into the field closes the suggestion without applying it, so a user who
         // starts typing their own text is not overwritten. The handler is removed when the panel
         // is hidden.
         keyPressHandler = (_, _) 
            => sugestTextForДокPanel.HideBeakForm(false);
         // Subscribed only now that the flyout exists; the `Hidden` handler removes it again.
         memoEditИнфоИзДок.KeyPress += keyPressHandler;
         sugestTextBeakControl.HooverBackColor = Color.AliceBlue;
         sugestTextBeakControl.NormalBackColor = Color.White;
         // The beak control shows the description and fills the whole flyout.
         sugestTextBeakControl.Text = descript;
         sugestTextBeakControl.Dock = DockStyle.Fill;
         sugestTextForДокPanel.Controls.Add(sugestTextBeakControl);
         // The flyout is shown only after its content and all handlers are in place.
         sugestTextForДокPanel.ShowBeakForm();
      }

      /// <summary>
      /// Copies the given text into the memo through `Elements` and records that the suggestion was
      /// used. Null or empty text changes nothing. When called from the flyout, the text is already
      /// trimmed and non-blank.
      /// </summary>
      private void FillДок(string descript)
      {
         if (string.IsNullOrEmpty(descript))
            return;
         this.ДокSugestionUsed = true;
         // Once this is set, later Enter or Click events on the memo find non-blank text and show
         // no new flyout.
         this.Elements.ИнформацияИзДокументаОЗакупке = descript;
      }

      /// <summary>
      /// Освобождение используемых ресурсов.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
        // Standard dispose pattern: managed components are released only on an explicit dispose,
        // and the base class is always called.
        if (disposing && (this.components != null))
        {
          this.components.Dispose();
        }
        base.Dispose(disposing);
      }

   }
}
