using System.Collections.Generic;
using System.Windows.Forms;

// так как класс разделен на partial, пространства имен должны совпадать
namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public partial class ОбъемПоставкиControl: DevExpress.XtraEditors.XtraUserControl
    {
        #region InitializeComponent
        /// <summary>
        /// Builds the whole form layout. Every control and layout item gets BeginInit or
        /// SuspendLayout before its properties are set, and the matching EndInit or ResumeLayout
        /// only at the end. If that pairing or order is broken, the layout recalculates on every
        /// property assignment, or before its items exist.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition8 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition9 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition10 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition11 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition12 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition6 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition7 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition8 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition9 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition10 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition13 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition14 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition11 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition12 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition15 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition13 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition14 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition15 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition16 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition17 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition18 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition16 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition17 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition19 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition20 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition21 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition22 = new DevExpress.XtraLayout.RowDefinition();
            this.panelControlBack = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlBack = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlПоставленоКоличество = new DevExpress.XtraEditors.LabelControl();
            this.textEditПоставленоКоличество = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditЛп = new DevExpress.XtraEditors.ComboBoxEdit();
            this.searchLookUpEditСпецификация = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.textEditПостСумма = new DevExpress.XtraEditors.CalcEdit();
            this.labelControlУказатьВУпаковках = new DevExpress.XtraEditors.LabelControl();
            this.textEditОсталосьКоличество = new DevExpress.XtraEditors.TextEdit();
            this.labelControlОсталосьСумма = new DevExpress.XtraEditors.LabelControl();
            this.labelControlОсталосьКолич = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЖСуммаНПроцент = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЖСуммаНР = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЖПредЦ = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЖФактЦена = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЛекСрокГодности = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЛекСерия = new DevExpress.XtraEditors.LabelControl();
            this.checkEditУказатьКоличествоВУпаковках = new DevExpress.XtraEditors.CheckEdit();
            this.textEditСпецЦенаЗаУпаковку = new DevExpress.XtraEditors.TextEdit();
            this.labelControlНдс = new DevExpress.XtraEditors.LabelControl();
            this.labelControlНдсResult = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlНдс = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditНдсСпособ = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditНдсNumber = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemНдсNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНдсCombo = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelHintControlИнфоИзДок = new Costs.Controls.LabelHintControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlКоличество = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЦенаВПоставке = new DevExpress.XtraEditors.LabelControl();
            this.labelControlСтрана = new DevExpress.XtraEditors.LabelControl();
            this.textEditСпецСумма = new DevExpress.XtraEditors.TextEdit();
            this.textEditСпецЦена = new DevExpress.XtraEditors.TextEdit();
            this.textEditСпецКоличество = new DevExpress.XtraEditors.TextEdit();
            this.textEditЕдизм = new DevExpress.XtraEditors.TextEdit();
            this.textEditПостЦена = new DevExpress.XtraEditors.TextEdit();
            this.textEditПостКоличество = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditСтрана = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEditИнфоИзДок = new DevExpress.XtraEditors.MemoEdit();
            this.textEditЛекСерия = new DevExpress.XtraEditors.TextEdit();
            this.dateEditЛекСрокГодности = new DevExpress.XtraEditors.DateEdit();
            this.textEditЖФактическаяЦена = new DevExpress.XtraEditors.TextEdit();
            this.textEditЖПредельнаяЦена = new DevExpress.XtraEditors.TextEdit();
            this.textEditЖСуммаНадбавокРуб = new DevExpress.XtraEditors.TextEdit();
            this.textEditЖСуммаНадбавокПроцент = new DevExpress.XtraEditors.TextEdit();
            this.textEditОсталосьСумма = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroupBack = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupСпец = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСпецЦена = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЛп = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupПост = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLabelСтрана = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFieldСтрана = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemИнфоИзДокEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemИнфоИзДокLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНдс = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНдсResult = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemНдсLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПоставленоКоличество = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLabelКоличество = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupОсталось = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupЛПиЖ = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupЛП = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupЖ = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemЖEditФактЦена = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЖEditПредЦена = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЖФактЦена = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЖПредЦена = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBack)).BeginInit();
            this.panelControlBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBack)).BeginInit();
            this.layoutControlBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПоставленоКоличество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЛп.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEditСпецификация.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПостСумма.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОсталосьКоличество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditУказатьКоличествоВУпаковках.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецЦенаЗаУпаковку.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlНдс)).BeginInit();
            this.layoutControlНдс.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditНдсСпособ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНдсNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецСумма.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецЦена.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецКоличество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЕдизм.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПостЦена.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПостКоличество.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСтрана.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditИнфоИзДок.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЛекСерия.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditЛекСрокГодности.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditЛекСрокГодности.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖФактическаяЦена.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖПредельнаяЦена.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖСуммаНадбавокРуб.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖСуммаНадбавокПроцент.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОсталосьСумма.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСпец)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпецЦена)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпецЦенаЗаУпаковкуEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЛп)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПост)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelСтрана)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFieldСтрана)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИнфоИзДокEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИнфоИзДокLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдс)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУказатьКоличествоВУпаковкахEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУказатьКоличествоВУпаковкахLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоставленоКоличество)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelКоличество)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОсталось)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛПиЖ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛП)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЖ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖEditФактЦена)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖEditПредЦена)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖФактЦена)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖПредЦена)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlBack
            // 
            this.panelControlBack.AlwaysScrollActiveControlIntoView = false;
            this.panelControlBack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlBack.Controls.Add(this.layoutControlBack);
            this.panelControlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlBack.Location = new System.Drawing.Point(0, 0);
            this.panelControlBack.Name = "panelControlBack";
            this.panelControlBack.Size = new System.Drawing.Size(633, 674);
            this.panelControlBack.TabIndex = 0;
            // 
            // layoutControlBack
            // 
            this.layoutControlBack.AllowCustomization = false;
            this.layoutControlBack.Controls.Add(this.labelControlПоставленоКоличество);
            this.layoutControlBack.Controls.Add(this.textEditПоставленоКоличество);
            this.layoutControlBack.Controls.Add(this.comboBoxEditЛп);
            this.layoutControlBack.Controls.Add(this.searchLookUpEditСпецификация);
            this.layoutControlBack.Controls.Add(this.panelControl1);
            this.layoutControlBack.Controls.Add(this.textEditПостСумма);
            this.layoutControlBack.Controls.Add(this.labelControlУказатьВУпаковках);
            this.layoutControlBack.Controls.Add(this.textEditОсталосьКоличество);
            this.layoutControlBack.Controls.Add(this.labelControlОсталосьСумма);
            this.layoutControlBack.Controls.Add(this.labelControlОсталосьКолич);
            this.layoutControlBack.Controls.Add(this.labelControlЖСуммаНПроцент);
            this.layoutControlBack.Controls.Add(this.labelControlЖСуммаНР);
            this.layoutControlBack.Controls.Add(this.labelControlЖПредЦ);
            this.layoutControlBack.Controls.Add(this.labelControlЖФактЦена);
            this.layoutControlBack.Controls.Add(this.labelControlЛекСрокГодности);
            this.layoutControlBack.Controls.Add(this.labelControlЛекСерия);
            this.layoutControlBack.Controls.Add(this.checkEditУказатьКоличествоВУпаковках);
            this.layoutControlBack.Controls.Add(this.textEditСпецЦенаЗаУпаковку);
            this.layoutControlBack.Controls.Add(this.labelControlНдс);
            this.layoutControlBack.Controls.Add(this.labelControlНдсResult);
            this.layoutControlBack.Controls.Add(this.layoutControlНдс);
            this.layoutControlBack.Controls.Add(this.labelHintControlИнфоИзДок);
            this.layoutControlBack.Controls.Add(this.labelControl10);
            this.layoutControlBack.Controls.Add(this.labelControlКоличество);
            this.layoutControlBack.Controls.Add(this.labelControlЦенаВПоставке);
            this.layoutControlBack.Controls.Add(this.labelControlСтрана);
            this.layoutControlBack.Controls.Add(this.textEditСпецСумма);
            this.layoutControlBack.Controls.Add(this.textEditСпецЦена);
            this.layoutControlBack.Controls.Add(this.textEditСпецКоличество);
            this.layoutControlBack.Controls.Add(this.textEditЕдизм);
            this.layoutControlBack.Controls.Add(this.textEditПостЦена);
            this.layoutControlBack.Controls.Add(this.textEditПостКоличество);
            this.layoutControlBack.Controls.Add(this.comboBoxEditСтрана);
            this.layoutControlBack.Controls.Add(this.memoEditИнфоИзДок);
            this.layoutControlBack.Controls.Add(this.textEditЛекСерия);
            this.layoutControlBack.Controls.Add(this.dateEditЛекСрокГодности);
            this.layoutControlBack.Controls.Add(this.textEditЖФактическаяЦена);
            this.layoutControlBack.Controls.Add(this.textEditЖПредельнаяЦена);
            this.layoutControlBack.Controls.Add(this.textEditЖСуммаНадбавокРуб);
            this.layoutControlBack.Controls.Add(this.textEditЖСуммаНадбавокПроцент);
            this.layoutControlBack.Controls.Add(this.textEditОсталосьСумма);
            this.layoutControlBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlBack.Location = new System.Drawing.Point(2, 2);
            this.layoutControlBack.Name = "layoutControlBack";
            this.layoutControlBack.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1608, 211, 650, 400);
            this.layoutControlBack.OptionsView.AlwaysScrollActiveControlIntoView = false;
            this.layoutControlBack.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlBack.Root = this.layoutControlGroupBack;
            this.layoutControlBack.Size = new System.Drawing.Size(629, 670);
            this.layoutControlBack.TabIndex = 0;
            this.layoutControlBack.Text = "layoutControl1";
            // 
            // labelControlПоставленоКоличество
            // 
            this.labelControlПоставленоКоличество.Location = new System.Drawing.Point(393, 254);
            this.labelControlПоставленоКоличество.Name = "labelControlПоставленоКоличество";
            this.labelControlПоставленоКоличество.Size = new System.Drawing.Size(60, 13);
            this.labelControlПоставленоКоличество.StyleController = this.layoutControlBack;
            this.labelControlПоставленоКоличество.TabIndex = 70;
            this.labelControlПоставленоКоличество.Text = "Количество";
            // 
            // textEditПоставленоКоличество
            // 
            this.textEditПоставленоКоличество.Location = new System.Drawing.Point(465, 251);
            this.textEditПоставленоКоличество.Name = "textEditПоставленоКоличество";
            this.textEditПоставленоКоличество.Properties.ReadOnly = true;
            this.textEditПоставленоКоличество.Size = new System.Drawing.Size(140, 20);
            this.textEditПоставленоКоличество.StyleController = this.layoutControlBack;
            this.textEditПоставленоКоличество.TabIndex = 69;
            // 
            // comboBoxEditЛп
            // 
            this.comboBoxEditЛп.Location = new System.Drawing.Point(158, 66);
            this.comboBoxEditЛп.Name = "comboBoxEditЛп";
            this.comboBoxEditЛп.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditЛп.Size = new System.Drawing.Size(447, 20);
            this.comboBoxEditЛп.StyleController = this.layoutControlBack;
            this.comboBoxEditЛп.TabIndex = 68;
            // 
            // searchLookUpEditСпецификация
            // 
            this.searchLookUpEditСпецификация.EditValue = "";
            this.searchLookUpEditСпецификация.Location = new System.Drawing.Point(158, 42);
            this.searchLookUpEditСпецификация.Name = "searchLookUpEditСпецификация";
            this.searchLookUpEditСпецификация.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEditСпецификация.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEditСпецификация.Size = new System.Drawing.Size(447, 20);
            this.searchLookUpEditСпецификация.StyleController = this.layoutControlBack;
            toolTipItem1.Text = "Выберите позицию спецификации";
            superToolTip1.Items.Add(toolTipItem1);
            this.searchLookUpEditСпецификация.SuperTip = superToolTip1;
            this.searchLookUpEditСпецификация.TabIndex = 67;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Location = new System.Drawing.Point(12, 622);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(605, 36);
            this.panelControl1.TabIndex = 66;
            // 
            // textEditПостСумма
            // 
            this.textEditПостСумма.Location = new System.Drawing.Point(465, 227);
            this.textEditПостСумма.Name = "textEditПостСумма";
            this.textEditПостСумма.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.textEditПостСумма.Size = new System.Drawing.Size(140, 20);
            this.textEditПостСумма.StyleController = this.layoutControlBack;
            this.textEditПостСумма.TabIndex = 65;
            // 
            // labelControlУказатьВУпаковках
            // 
            this.labelControlУказатьВУпаковках.Location = new System.Drawing.Point(32, 207);
            this.labelControlУказатьВУпаковках.Name = "labelControlУказатьВУпаковках";
            this.labelControlУказатьВУпаковках.Size = new System.Drawing.Size(170, 13);
            this.labelControlУказатьВУпаковках.StyleController = this.layoutControlBack;
            this.labelControlУказатьВУпаковках.TabIndex = 64;
            this.labelControlУказатьВУпаковках.Text = "Указать количество в упаковках";
            // 
            // textEditОсталосьКоличество
            // 
            this.textEditОсталосьКоличество.Location = new System.Drawing.Point(104, 585);
            this.textEditОсталосьКоличество.Name = "textEditОсталосьКоличество";
            this.textEditОсталосьКоличество.Properties.ReadOnly = true;
            this.textEditОсталосьКоличество.Size = new System.Drawing.Size(140, 20);
            this.textEditОсталосьКоличество.StyleController = this.layoutControlBack;
            this.textEditОсталосьКоличество.TabIndex = 63;
            this.textEditОсталосьКоличество.TabStop = false;
            // 
            // labelControlОсталосьСумма
            // 
            this.labelControlОсталосьСумма.Location = new System.Drawing.Point(266, 588);
            this.labelControlОсталосьСумма.Name = "labelControlОсталосьСумма";
            this.labelControlОсталосьСумма.Size = new System.Drawing.Size(45, 13);
            this.labelControlОсталосьСумма.StyleController = this.layoutControlBack;
            this.labelControlОсталосьСумма.TabIndex = 62;
            this.labelControlОсталосьСумма.Text = "На сумму";
            // 
            // labelControlОсталосьКолич
            // 
            this.labelControlОсталосьКолич.Location = new System.Drawing.Point(32, 588);
            this.labelControlОсталосьКолич.Name = "labelControlОсталосьКолич";
            this.labelControlОсталосьКолич.Size = new System.Drawing.Size(60, 13);
            this.labelControlОсталосьКолич.StyleController = this.layoutControlBack;
            this.labelControlОсталосьКолич.TabIndex = 61;
            this.labelControlОсталосьКолич.Text = "Количество";
            // 
            // labelControlЖСуммаНПроцент
            // 
            this.labelControlЖСуммаНПроцент.Location = new System.Drawing.Point(348, 522);
            this.labelControlЖСуммаНПроцент.Name = "labelControlЖСуммаНПроцент";
            this.labelControlЖСуммаНПроцент.Size = new System.Drawing.Size(105, 13);
            this.labelControlЖСуммаНПроцент.StyleController = this.layoutControlBack;
            this.labelControlЖСуммаНПроцент.TabIndex = 60;
            this.labelControlЖСуммаНПроцент.Text = "Сумма надбавок (%)";
            // 
            // labelControlЖСуммаНР
            // 
            this.labelControlЖСуммаНР.Location = new System.Drawing.Point(337, 498);
            this.labelControlЖСуммаНР.Name = "labelControlЖСуммаНР";
            this.labelControlЖСуммаНР.Size = new System.Drawing.Size(116, 13);
            this.labelControlЖСуммаНР.StyleController = this.layoutControlBack;
            this.labelControlЖСуммаНР.TabIndex = 59;
            this.labelControlЖСуммаНР.Text = "Сумма надбавок (руб.)";
            // 
            // labelControlЖПредЦ
            // 
            this.labelControlЖПредЦ.Location = new System.Drawing.Point(364, 474);
            this.labelControlЖПредЦ.Name = "labelControlЖПредЦ";
            this.labelControlЖПредЦ.Size = new System.Drawing.Size(89, 13);
            this.labelControlЖПредЦ.StyleController = this.layoutControlBack;
            this.labelControlЖПредЦ.TabIndex = 58;
            this.labelControlЖПредЦ.Text = "Предельная цена";
            // 
            // labelControlЖФактЦена
            // 
            this.labelControlЖФактЦена.Location = new System.Drawing.Point(359, 450);
            this.labelControlЖФактЦена.Name = "labelControlЖФактЦена";
            this.labelControlЖФактЦена.Size = new System.Drawing.Size(94, 13);
            this.labelControlЖФактЦена.StyleController = this.layoutControlBack;
            this.labelControlЖФактЦена.TabIndex = 57;
            this.labelControlЖФактЦена.Text = "Фактическая цена";
            // 
            // labelControlЛекСрокГодности
            // 
            this.labelControlЛекСрокГодности.Location = new System.Drawing.Point(32, 474);
            this.labelControlЛекСрокГодности.Name = "labelControlЛекСрокГодности";
            this.labelControlЛекСрокГодности.Size = new System.Drawing.Size(75, 13);
            this.labelControlЛекСрокГодности.StyleController = this.layoutControlBack;
            this.labelControlЛекСрокГодности.TabIndex = 56;
            this.labelControlЛекСрокГодности.Text = "Срок годности";
            // 
            // labelControlЛекСерия
            // 
            this.labelControlЛекСерия.Location = new System.Drawing.Point(76, 450);
            this.labelControlЛекСерия.Name = "labelControlЛекСерия";
            this.labelControlЛекСерия.Size = new System.Drawing.Size(31, 13);
            this.labelControlЛекСерия.StyleController = this.layoutControlBack;
            this.labelControlЛекСерия.TabIndex = 55;
            this.labelControlЛекСерия.Text = "Серия";
            // 
            // checkEditУказатьКоличествоВУпаковках
            // 
            this.checkEditУказатьКоличествоВУпаковках.Location = new System.Drawing.Point(214, 204);
            this.checkEditУказатьКоличествоВУпаковках.Name = "checkEditУказатьКоличествоВУпаковках";
            this.checkEditУказатьКоличествоВУпаковках.Properties.Caption = "";
            this.checkEditУказатьКоличествоВУпаковках.Size = new System.Drawing.Size(391, 19);
            this.checkEditУказатьКоличествоВУпаковках.StyleController = this.layoutControlBack;
            this.checkEditУказатьКоличествоВУпаковках.TabIndex = 46;
            // 
            // textEditСпецЦенаЗаУпаковку
            // 
            this.textEditСпецЦенаЗаУпаковку.Location = new System.Drawing.Point(485, 138);
            this.textEditСпецЦенаЗаУпаковку.MaximumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецЦенаЗаУпаковку.MinimumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецЦенаЗаУпаковку.Name = "textEditСпецЦенаЗаУпаковку";
            this.textEditСпецЦенаЗаУпаковку.Properties.ReadOnly = true;
            this.textEditСпецЦенаЗаУпаковку.Size = new System.Drawing.Size(120, 20);
            this.textEditСпецЦенаЗаУпаковку.StyleController = this.layoutControlBack;
            this.textEditСпецЦенаЗаУпаковку.TabIndex = 44;
            this.textEditСпецЦенаЗаУпаковку.TabStop = false;
            // 
            // labelControlНдс
            // 
            this.labelControlНдс.Location = new System.Drawing.Point(148, 302);
            this.labelControlНдс.Name = "labelControlНдс";
            this.labelControlНдс.Size = new System.Drawing.Size(54, 13);
            this.labelControlНдс.StyleController = this.layoutControlBack;
            this.labelControlНдс.TabIndex = 43;
            this.labelControlНдс.Text = "в т.ч. НДС";
            // 
            // labelControlНдсResult
            // 
            this.labelControlНдсResult.Location = new System.Drawing.Point(361, 302);
            this.labelControlНдсResult.Name = "labelControlНдсResult";
            this.labelControlНдсResult.Size = new System.Drawing.Size(55, 13);
            this.labelControlНдсResult.StyleController = this.layoutControlBack;
            this.labelControlНдсResult.TabIndex = 42;
            this.labelControlНдсResult.Text = "(0,00 руб.)";
            // 
            // layoutControlНдс
            // 
            this.layoutControlНдс.Controls.Add(this.comboBoxEditНдсСпособ);
            this.layoutControlНдс.Controls.Add(this.textEditНдсNumber);
            this.layoutControlНдс.Location = new System.Drawing.Point(212, 297);
            this.layoutControlНдс.Name = "layoutControlНдс";
            this.layoutControlНдс.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1623, 327, 650, 400);
            this.layoutControlНдс.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlНдс.Root = this.Root;
            this.layoutControlНдс.Size = new System.Drawing.Size(144, 24);
            this.layoutControlНдс.TabIndex = 41;
            this.layoutControlНдс.Text = "layoutControl1";
            // 
            // comboBoxEditНдсСпособ
            // 
            this.comboBoxEditНдсСпособ.Location = new System.Drawing.Point(92, 2);
            this.comboBoxEditНдсСпособ.Name = "comboBoxEditНдсСпособ";
            this.comboBoxEditНдсСпособ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditНдсСпособ.Size = new System.Drawing.Size(50, 20);
            this.comboBoxEditНдсСпособ.StyleController = this.layoutControlНдс;
            this.comboBoxEditНдсСпособ.TabIndex = 5;
            // 
            // textEditНдсNumber
            // 
            this.textEditНдсNumber.Location = new System.Drawing.Point(2, 2);
            this.textEditНдсNumber.Name = "textEditНдсNumber";
            this.textEditНдсNumber.Size = new System.Drawing.Size(78, 20);
            this.textEditНдсNumber.StyleController = this.layoutControlНдс;
            this.textEditНдсNumber.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemНдсNumber,
            this.layoutControlItemНдсCombo});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(144, 24);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemНдсNumber
            // 
            this.layoutControlItemНдсNumber.Control = this.textEditНдсNumber;
            this.layoutControlItemНдсNumber.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemНдсNumber.Name = "layoutControlItemНдсNumber";
            this.layoutControlItemНдсNumber.Size = new System.Drawing.Size(82, 24);
            this.layoutControlItemНдсNumber.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНдсNumber.TextVisible = false;
            // 
            // layoutControlItemНдсCombo
            // 
            this.layoutControlItemНдсCombo.Control = this.comboBoxEditНдсСпособ;
            this.layoutControlItemНдсCombo.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemНдсCombo.FillControlToClientArea = false;
            this.layoutControlItemНдсCombo.Location = new System.Drawing.Point(82, 0);
            this.layoutControlItemНдсCombo.Name = "layoutControlItemНдсCombo";
            this.layoutControlItemНдсCombo.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 2, 0, 0);
            this.layoutControlItemНдсCombo.Size = new System.Drawing.Size(62, 24);
            this.layoutControlItemНдсCombo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНдсCombo.TextVisible = false;
            this.layoutControlItemНдсCombo.TrimClientAreaToControl = false;
            // 
            // labelHintControlИнфоИзДок
            // 
            this.labelHintControlИнфоИзДок.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelHintControlИнфоИзДок.Appearance.Options.UseFont = true;
            this.labelHintControlИнфоИзДок.LabelFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelHintControlИнфоИзДок.LabelText = "Информация из документа о приемке";
            this.labelHintControlИнфоИзДок.Location = new System.Drawing.Point(24, 327);
            this.labelHintControlИнфоИзДок.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelHintControlИнфоИзДок.MaximumSize = new System.Drawing.Size(0, 24);
            this.labelHintControlИнфоИзДок.Name = "labelHintControlИнфоИзДок";
            this.labelHintControlИнфоИзДок.Size = new System.Drawing.Size(581, 22);
            toolTipItem2.Text = "1212121212";
            superToolTip2.Items.Add(toolTipItem2);
            this.labelHintControlИнфоИзДок.SuperTip = superToolTip2;
            this.labelHintControlИнфоИзДок.TabIndex = 36;
            this.labelHintControlИнфоИзДок.TabStop = false;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(408, 230);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(45, 13);
            this.labelControl10.StyleController = this.layoutControlBack;
            this.labelControl10.TabIndex = 28;
            this.labelControl10.Text = "На сумму";
            // 
            // labelControlКоличество
            // 
            this.labelControlКоличество.Location = new System.Drawing.Point(91, 230);
            this.labelControlКоличество.Name = "labelControlКоличество";
            this.labelControlКоличество.Size = new System.Drawing.Size(111, 13);
            this.labelControlКоличество.StyleController = this.layoutControlBack;
            this.labelControlКоличество.TabIndex = 27;
            this.labelControlКоличество.Text = "Количество упаковок";
            // 
            // labelControlЦенаВПоставке
            // 
            this.labelControlЦенаВПоставке.Location = new System.Drawing.Point(111, 254);
            this.labelControlЦенаВПоставке.Name = "labelControlЦенаВПоставке";
            this.labelControlЦенаВПоставке.Size = new System.Drawing.Size(91, 13);
            this.labelControlЦенаВПоставке.StyleController = this.layoutControlBack;
            this.labelControlЦенаВПоставке.TabIndex = 26;
            this.labelControlЦенаВПоставке.Text = "Цена за упаковку";
            // 
            // labelControlСтрана
            // 
            this.labelControlСтрана.Location = new System.Drawing.Point(82, 278);
            this.labelControlСтрана.Name = "labelControlСтрана";
            this.labelControlСтрана.Size = new System.Drawing.Size(120, 13);
            this.labelControlСтрана.StyleController = this.layoutControlBack;
            this.labelControlСтрана.TabIndex = 25;
            this.labelControlСтрана.Text = "Страна происхождения";
            // 
            // textEditСпецСумма
            // 
            this.textEditСпецСумма.Location = new System.Drawing.Point(485, 114);
            this.textEditСпецСумма.MaximumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецСумма.MinimumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецСумма.Name = "textEditСпецСумма";
            this.textEditСпецСумма.Properties.ReadOnly = true;
            this.textEditСпецСумма.Size = new System.Drawing.Size(120, 20);
            this.textEditСпецСумма.StyleController = this.layoutControlBack;
            this.textEditСпецСумма.TabIndex = 10;
            this.textEditСпецСумма.TabStop = false;
            // 
            // textEditСпецЦена
            // 
            this.textEditСпецЦена.Location = new System.Drawing.Point(158, 138);
            this.textEditСпецЦена.MaximumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецЦена.MinimumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецЦена.Name = "textEditСпецЦена";
            this.textEditСпецЦена.Properties.ReadOnly = true;
            this.textEditСпецЦена.Size = new System.Drawing.Size(120, 20);
            this.textEditСпецЦена.StyleController = this.layoutControlBack;
            this.textEditСпецЦена.TabIndex = 12;
            this.textEditСпецЦена.TabStop = false;
            // 
            // textEditСпецКоличество
            // 
            this.textEditСпецКоличество.Location = new System.Drawing.Point(158, 114);
            this.textEditСпецКоличество.MaximumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецКоличество.MinimumSize = new System.Drawing.Size(120, 0);
            this.textEditСпецКоличество.Name = "textEditСпецКоличество";
            this.textEditСпецКоличество.Properties.ReadOnly = true;
            this.textEditСпецКоличество.Size = new System.Drawing.Size(120, 20);
            this.textEditСпецКоличество.StyleController = this.layoutControlBack;
            this.textEditСпецКоличество.TabIndex = 13;
            this.textEditСпецКоличество.TabStop = false;
            // 
            // textEditЕдизм
            // 
            this.textEditЕдизм.Location = new System.Drawing.Point(158, 90);
            this.textEditЕдизм.Name = "textEditЕдизм";
            this.textEditЕдизм.Properties.ReadOnly = true;
            this.textEditЕдизм.Size = new System.Drawing.Size(447, 20);
            this.textEditЕдизм.StyleController = this.layoutControlBack;
            this.textEditЕдизм.TabIndex = 23;
            this.textEditЕдизм.TabStop = false;
            // 
            // textEditПостЦена
            // 
            this.textEditПостЦена.Location = new System.Drawing.Point(214, 251);
            this.textEditПостЦена.Name = "textEditПостЦена";
            this.textEditПостЦена.Properties.ReadOnly = true;
            this.textEditПостЦена.Size = new System.Drawing.Size(140, 20);
            this.textEditПостЦена.StyleController = this.layoutControlBack;
            this.textEditПостЦена.TabIndex = 29;
            this.textEditПостЦена.TabStop = false;
            // 
            // textEditПостКоличество
            // 
            this.textEditПостКоличество.Location = new System.Drawing.Point(214, 227);
            this.textEditПостКоличество.Name = "textEditПостКоличество";
            this.textEditПостКоличество.Size = new System.Drawing.Size(140, 20);
            this.textEditПостКоличество.StyleController = this.layoutControlBack;
            this.textEditПостКоличество.TabIndex = 30;
            // 
            // comboBoxEditСтрана
            // 
            this.comboBoxEditСтрана.Location = new System.Drawing.Point(214, 275);
            this.comboBoxEditСтрана.Name = "comboBoxEditСтрана";
            this.comboBoxEditСтрана.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditСтрана.Size = new System.Drawing.Size(391, 20);
            this.comboBoxEditСтрана.StyleController = this.layoutControlBack;
            this.comboBoxEditСтрана.TabIndex = 32;
            // 
            // memoEditИнфоИзДок
            // 
            this.memoEditИнфоИзДок.EditValue = "";
            this.memoEditИнфоИзДок.Location = new System.Drawing.Point(24, 351);
            this.memoEditИнфоИзДок.MaximumSize = new System.Drawing.Size(0, 50);
            this.memoEditИнфоИзДок.MinimumSize = new System.Drawing.Size(0, 50);
            this.memoEditИнфоИзДок.Name = "memoEditИнфоИзДок";
            this.memoEditИнфоИзДок.Size = new System.Drawing.Size(581, 50);
            this.memoEditИнфоИзДок.StyleController = this.layoutControlBack;
            this.memoEditИнфоИзДок.TabIndex = 33;
            // 
            // textEditЛекСерия
            // 
            this.textEditЛекСерия.Location = new System.Drawing.Point(119, 447);
            this.textEditЛекСерия.Name = "textEditЛекСерия";
            this.textEditЛекСерия.Size = new System.Drawing.Size(140, 20);
            this.textEditЛекСерия.StyleController = this.layoutControlBack;
            this.textEditЛекСерия.TabIndex = 47;
            // 
            // dateEditЛекСрокГодности
            // 
            this.dateEditЛекСрокГодности.EditValue = null;
            this.dateEditЛекСрокГодности.Location = new System.Drawing.Point(119, 471);
            this.dateEditЛекСрокГодности.Name = "dateEditЛекСрокГодности";
            this.dateEditЛекСрокГодности.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditЛекСрокГодности.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditЛекСрокГодности.Size = new System.Drawing.Size(140, 20);
            this.dateEditЛекСрокГодности.StyleController = this.layoutControlBack;
            this.dateEditЛекСрокГодности.TabIndex = 48;
            // 
            // textEditЖФактическаяЦена
            // 
            this.textEditЖФактическаяЦена.Location = new System.Drawing.Point(465, 447);
            this.textEditЖФактическаяЦена.Name = "textEditЖФактическаяЦена";
            this.textEditЖФактическаяЦена.Size = new System.Drawing.Size(140, 20);
            this.textEditЖФактическаяЦена.StyleController = this.layoutControlBack;
            this.textEditЖФактическаяЦена.TabIndex = 49;
            // 
            // textEditЖПредельнаяЦена
            // 
            this.textEditЖПредельнаяЦена.Location = new System.Drawing.Point(465, 471);
            this.textEditЖПредельнаяЦена.Name = "textEditЖПредельнаяЦена";
            this.textEditЖПредельнаяЦена.Size = new System.Drawing.Size(140, 20);
            this.textEditЖПредельнаяЦена.StyleController = this.layoutControlBack;
            this.textEditЖПредельнаяЦена.TabIndex = 50;
            // 
            // textEditЖСуммаНадбавокРуб
            // 
            this.textEditЖСуммаНадбавокРуб.Location = new System.Drawing.Point(465, 495);
            this.textEditЖСуммаНадбавокРуб.Name = "textEditЖСуммаНадбавокРуб";
            this.textEditЖСуммаНадбавокРуб.Size = new System.Drawing.Size(140, 20);
            this.textEditЖСуммаНадбавокРуб.StyleController = this.layoutControlBack;
            this.textEditЖСуммаНадбавокРуб.TabIndex = 51;
            // 
            // textEditЖСуммаНадбавокПроцент
            // 
            this.textEditЖСуммаНадбавокПроцент.Location = new System.Drawing.Point(465, 519);
            this.textEditЖСуммаНадбавокПроцент.Name = "textEditЖСуммаНадбавокПроцент";
            this.textEditЖСуммаНадбавокПроцент.Size = new System.Drawing.Size(140, 20);
            this.textEditЖСуммаНадбавокПроцент.StyleController = this.layoutControlBack;
            this.textEditЖСуммаНадбавокПроцент.TabIndex = 52;
            // 
            // textEditОсталосьСумма
            // 
            this.textEditОсталосьСумма.Location = new System.Drawing.Point(323, 585);
            this.textEditОсталосьСумма.Name = "textEditОсталосьСумма";
            this.textEditОсталосьСумма.Properties.ReadOnly = true;
            this.textEditОсталосьСумма.Size = new System.Drawing.Size(140, 20);
            this.textEditОсталосьСумма.StyleController = this.layoutControlBack;
            this.textEditОсталосьСумма.TabIndex = 54;
            this.textEditОсталосьСумма.TabStop = false;
            // 
            // layoutControlGroupBack
            // 
            this.layoutControlGroupBack.AllowCustomizeChildren = false;
            this.layoutControlGroupBack.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupBack.GroupBordersVisible = false;
            this.layoutControlGroupBack.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupСпец,
            this.layoutControlGroupПост,
            this.layoutControlGroupОсталось,
            this.layoutControlGroupЛПиЖ,
            this.layoutControlItem19});
            this.layoutControlGroupBack.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupBack.Name = "Root";
            this.layoutControlGroupBack.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition1.Width = 609D;
            this.layoutControlGroupBack.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 162D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition2.Height = 243D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition3.Height = 138D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition4.Height = 67D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition5.Height = 100D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Percent;
            this.layoutControlGroupBack.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5});
            this.layoutControlGroupBack.Size = new System.Drawing.Size(629, 670);
            this.layoutControlGroupBack.TextVisible = false;
            // 
            // layoutControlGroupСпец
            // 
            this.layoutControlGroupСпец.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItemСпецЦена,
            this.layoutControlItem8,
            this.layoutControlItem2,
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit,
            this.layoutControlItem20,
            this.layoutControlItemЛп});
            this.layoutControlGroupСпец.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupСпец.Name = "layoutControlGroupСпец";
            this.layoutControlGroupСпец.Size = new System.Drawing.Size(609, 162);
            this.layoutControlGroupСпец.Text = "Сведения из контракта";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditСпецСумма;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem3.FillControlToClientArea = false;
            this.layoutControlItem3.Location = new System.Drawing.Point(258, 72);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItem3.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem3.ShowInCustomizationForm = false;
            this.layoutControlItem3.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItem3.Text = "На сумму";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            this.layoutControlItem3.TrimClientAreaToControl = false;
            // 
            // layoutControlItemСпецЦена
            // 
            this.layoutControlItemСпецЦена.Control = this.textEditСпецЦена;
            this.layoutControlItemСпецЦена.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemСпецЦена.Name = "layoutControlItemСпецЦена";
            this.layoutControlItemСпецЦена.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemСпецЦена.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItemСпецЦена.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItemСпецЦена.Text = "Цена за единицу";
            this.layoutControlItemСпецЦена.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemСпецЦена.TextSize = new System.Drawing.Size(131, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.textEditСпецКоличество;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem8.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem8.Size = new System.Drawing.Size(258, 24);
            this.layoutControlItem8.Text = "Количество";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(131, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEditЕдизм;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem2.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItem2.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem2.Size = new System.Drawing.Size(585, 24);
            this.layoutControlItem2.Text = "Ед. измерения";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(131, 13);
            // 
            // layoutControlItemСпецЦенаЗаУпаковкуEdit
            // 
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.Control = this.textEditСпецЦенаЗаУпаковку;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.FillControlToClientArea = false;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.Location = new System.Drawing.Point(258, 96);
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.Name = "layoutControlItemСпецЦенаЗаУпаковкуEdit";
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.ShowInCustomizationForm = false;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.Spacing = new DevExpress.XtraLayout.Utils.Padding(30, 0, 0, 0);
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.Text = "Цена за упаковку";
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.TextSize = new System.Drawing.Size(91, 13);
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.TextToControlDistance = 5;
            this.layoutControlItemСпецЦенаЗаУпаковкуEdit.TrimClientAreaToControl = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.searchLookUpEditСпецификация;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem20.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItem20.Size = new System.Drawing.Size(585, 24);
            this.layoutControlItem20.Text = "Спецификация";
            this.layoutControlItem20.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(131, 13);
            // 
            // layoutControlItemЛп
            // 
            this.layoutControlItemЛп.Control = this.comboBoxEditЛп;
            this.layoutControlItemЛп.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemЛп.Name = "layoutControlItemЛп";
            this.layoutControlItemЛп.Size = new System.Drawing.Size(585, 24);
            this.layoutControlItemЛп.Text = "Лекарственный препарат";
            this.layoutControlItemЛп.TextSize = new System.Drawing.Size(131, 13);
            // 
            // layoutControlGroupПост
            // 
            this.layoutControlGroupПост.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLabelСтрана,
            this.layoutControlItem6,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItemFieldСтрана,
            this.layoutControlItemИнфоИзДокEdit,
            this.layoutControlItemИнфоИзДокLabel,
            this.layoutControlItemНдс,
            this.layoutControlItemНдсResult,
            this.layoutControlItemНдсLabel,
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit,
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel,
            this.layoutControlItem18,
            this.layoutControlItemПоставленоКоличество,
            this.layoutControlItemLabelКоличество});
            this.layoutControlGroupПост.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupПост.Location = new System.Drawing.Point(0, 162);
            this.layoutControlGroupПост.Name = "layoutControlGroupПост";
            this.layoutControlGroupПост.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition2.Width = 190D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition3.Width = 144D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition4.Width = 100D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition5.Width = 144D;
            this.layoutControlGroupПост.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5});
            rowDefinition6.Height = 23D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition7.Height = 24D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition8.Height = 24D;
            rowDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition9.Height = 24D;
            rowDefinition9.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition10.Height = 24D;
            rowDefinition10.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition11.Height = 30D;
            rowDefinition11.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition12.Height = 52D;
            rowDefinition12.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupПост.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition6,
            rowDefinition7,
            rowDefinition8,
            rowDefinition9,
            rowDefinition10,
            rowDefinition11,
            rowDefinition12});
            this.layoutControlGroupПост.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlGroupПост.Size = new System.Drawing.Size(609, 243);
            this.layoutControlGroupПост.Text = "Информация о поставке";
            // 
            // layoutControlItemLabelСтрана
            // 
            this.layoutControlItemLabelСтрана.Control = this.labelControlСтрана;
            this.layoutControlItemLabelСтрана.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemLabelСтрана.FillControlToClientArea = false;
            this.layoutControlItemLabelСтрана.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItemLabelСтрана.Name = "layoutControlItemLabelСтрана";
            this.layoutControlItemLabelСтрана.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItemLabelСтрана.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItemLabelСтрана.Size = new System.Drawing.Size(190, 24);
            this.layoutControlItemLabelСтрана.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelСтрана.TextVisible = false;
            this.layoutControlItemLabelСтрана.TrimClientAreaToControl = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.labelControlЦенаВПоставке;
            this.layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem6.FillControlToClientArea = false;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 47);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(190, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem6.TrimClientAreaToControl = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelControlКоличество;
            this.layoutControlItem14.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem14.FillControlToClientArea = false;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 23);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItem14.Size = new System.Drawing.Size(190, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            this.layoutControlItem14.TrimClientAreaToControl = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.labelControl10;
            this.layoutControlItem15.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem15.FillControlToClientArea = false;
            this.layoutControlItem15.Location = new System.Drawing.Point(334, 23);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItem15.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem15.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 10, 2, 2);
            this.layoutControlItem15.Size = new System.Drawing.Size(107, 24);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            this.layoutControlItem15.TrimClientAreaToControl = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEditПостЦена;
            this.layoutControlItem16.Location = new System.Drawing.Point(190, 47);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem16.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem16.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEditПостКоличество;
            this.layoutControlItem17.Location = new System.Drawing.Point(190, 23);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem17.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem17.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlItemFieldСтрана
            // 
            this.layoutControlItemFieldСтрана.Control = this.comboBoxEditСтрана;
            this.layoutControlItemFieldСтрана.Location = new System.Drawing.Point(190, 71);
            this.layoutControlItemFieldСтрана.Name = "layoutControlItemFieldСтрана";
            this.layoutControlItemFieldСтрана.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemFieldСтрана.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItemFieldСтрана.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItemFieldСтрана.Size = new System.Drawing.Size(395, 24);
            this.layoutControlItemFieldСтрана.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFieldСтрана.TextVisible = false;
            // 
            // layoutControlItemИнфоИзДокEdit
            // 
            this.layoutControlItemИнфоИзДокEdit.Control = this.memoEditИнфоИзДок;
            this.layoutControlItemИнфоИзДокEdit.Location = new System.Drawing.Point(0, 149);
            this.layoutControlItemИнфоИзДокEdit.Name = "layoutControlItemИнфоИзДокEdit";
            this.layoutControlItemИнфоИзДокEdit.OptionsTableLayoutItem.ColumnSpan = 4;
            this.layoutControlItemИнфоИзДокEdit.OptionsTableLayoutItem.RowIndex = 6;
            this.layoutControlItemИнфоИзДокEdit.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 0, 2);
            this.layoutControlItemИнфоИзДокEdit.Size = new System.Drawing.Size(585, 52);
            this.layoutControlItemИнфоИзДокEdit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemИнфоИзДокEdit.TextVisible = false;
            // 
            // layoutControlItemИнфоИзДокLabel
            // 
            this.layoutControlItemИнфоИзДокLabel.Control = this.labelHintControlИнфоИзДок;
            this.layoutControlItemИнфоИзДокLabel.FillControlToClientArea = false;
            this.layoutControlItemИнфоИзДокLabel.Location = new System.Drawing.Point(0, 119);
            this.layoutControlItemИнфоИзДокLabel.MinSize = new System.Drawing.Size(5, 22);
            this.layoutControlItemИнфоИзДокLabel.Name = "layoutControlItemИнфоИзДокLabel";
            this.layoutControlItemИнфоИзДокLabel.OptionsTableLayoutItem.ColumnSpan = 4;
            this.layoutControlItemИнфоИзДокLabel.OptionsTableLayoutItem.RowIndex = 5;
            this.layoutControlItemИнфоИзДокLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
            this.layoutControlItemИнфоИзДокLabel.Size = new System.Drawing.Size(585, 30);
            this.layoutControlItemИнфоИзДокLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemИнфоИзДокLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemИнфоИзДокLabel.TextVisible = false;
            this.layoutControlItemИнфоИзДокLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemНдс
            // 
            this.layoutControlItemНдс.Control = this.layoutControlНдс;
            this.layoutControlItemНдс.Location = new System.Drawing.Point(190, 95);
            this.layoutControlItemНдс.Name = "layoutControlItemНдс";
            this.layoutControlItemНдс.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemНдс.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItemНдс.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItemНдс.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItemНдс.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНдс.TextVisible = false;
            this.layoutControlItemНдс.TrimClientAreaToControl = false;
            // 
            // layoutControlItemНдсResult
            // 
            this.layoutControlItemНдсResult.Control = this.labelControlНдсResult;
            this.layoutControlItemНдсResult.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemНдсResult.FillControlToClientArea = false;
            this.layoutControlItemНдсResult.Location = new System.Drawing.Point(334, 95);
            this.layoutControlItemНдсResult.Name = "layoutControlItemНдсResult";
            this.layoutControlItemНдсResult.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemНдсResult.OptionsTableLayoutItem.ColumnSpan = 2;
            this.layoutControlItemНдсResult.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItemНдсResult.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 2, 2, 2);
            this.layoutControlItemНдсResult.Size = new System.Drawing.Size(251, 24);
            this.layoutControlItemНдсResult.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНдсResult.TextVisible = false;
            this.layoutControlItemНдсResult.TrimClientAreaToControl = false;
            // 
            // layoutControlItemНдсLabel
            // 
            this.layoutControlItemНдсLabel.Control = this.labelControlНдс;
            this.layoutControlItemНдсLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemНдсLabel.FillControlToClientArea = false;
            this.layoutControlItemНдсLabel.Location = new System.Drawing.Point(0, 95);
            this.layoutControlItemНдсLabel.Name = "layoutControlItemНдсLabel";
            this.layoutControlItemНдсLabel.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItemНдсLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItemНдсLabel.Size = new System.Drawing.Size(190, 24);
            this.layoutControlItemНдсLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemНдсLabel.TextVisible = false;
            this.layoutControlItemНдсLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemУказатьКоличествоВУпаковкахEdit
            // 
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.Control = this.checkEditУказатьКоличествоВУпаковках;
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.Location = new System.Drawing.Point(190, 0);
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.Name = "layoutControlItemУказатьКоличествоВУпаковкахEdit";
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.OptionsTableLayoutItem.ColumnSpan = 3;
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.Size = new System.Drawing.Size(395, 23);
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemУказатьКоличествоВУпаковкахEdit.TextVisible = false;
            // 
            // layoutControlItemУказатьКоличествоВУпаковкахLabel
            // 
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.Control = this.labelControlУказатьВУпаковках;
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.FillControlToClientArea = false;
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.Name = "layoutControlItemУказатьКоличествоВУпаковкахLabel";
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.Size = new System.Drawing.Size(190, 23);
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.TextVisible = false;
            this.layoutControlItemУказатьКоличествоВУпаковкахLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.textEditПостСумма;
            this.layoutControlItem18.FillControlToClientArea = false;
            this.layoutControlItem18.Location = new System.Drawing.Point(441, 23);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItem18.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem18.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextVisible = false;
            this.layoutControlItem18.TrimClientAreaToControl = false;
            // 
            // layoutControlItemПоставленоКоличество
            // 
            this.layoutControlItemПоставленоКоличество.Control = this.textEditПоставленоКоличество;
            this.layoutControlItemПоставленоКоличество.Location = new System.Drawing.Point(441, 47);
            this.layoutControlItemПоставленоКоличество.Name = "layoutControlItemПоставленоКоличество";
            this.layoutControlItemПоставленоКоличество.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItemПоставленоКоличество.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItemПоставленоКоличество.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItemПоставленоКоличество.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemПоставленоКоличество.TextVisible = false;
            // 
            // layoutControlItemLabelКоличество
            // 
            this.layoutControlItemLabelКоличество.Control = this.labelControlПоставленоКоличество;
            this.layoutControlItemLabelКоличество.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemLabelКоличество.FillControlToClientArea = false;
            this.layoutControlItemLabelКоличество.Location = new System.Drawing.Point(334, 47);
            this.layoutControlItemLabelКоличество.Name = "layoutControlItemLabelКоличество";
            this.layoutControlItemLabelКоличество.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItemLabelКоличество.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItemLabelКоличество.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 10, 2, 2);
            this.layoutControlItemLabelКоличество.Size = new System.Drawing.Size(107, 24);
            this.layoutControlItemLabelКоличество.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItemLabelКоличество.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLabelКоличество.TextVisible = false;
            this.layoutControlItemLabelКоличество.TrimClientAreaToControl = false;
            // 
            // layoutControlGroupОсталось
            // 
            this.layoutControlGroupОсталось.AllowCustomizeChildren = false;
            this.layoutControlGroupОсталось.BestFitWeight = 1000;
            this.layoutControlGroupОсталось.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem24,
            this.layoutControlItem31,
            this.layoutControlItem32,
            this.layoutControlItem23});
            this.layoutControlGroupОсталось.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupОсталось.Location = new System.Drawing.Point(0, 543);
            this.layoutControlGroupОсталось.Name = "layoutControlGroupОсталось";
            this.layoutControlGroupОсталось.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition6.Width = 80D;
            columnDefinition7.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition7.Width = 144D;
            columnDefinition8.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition8.Width = 75D;
            columnDefinition9.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition9.Width = 144D;
            columnDefinition10.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition10.Width = 100D;
            this.layoutControlGroupОсталось.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition6,
            columnDefinition7,
            columnDefinition8,
            columnDefinition9,
            columnDefinition10});
            rowDefinition13.Height = 24D;
            rowDefinition13.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition14.Height = 1D;
            rowDefinition14.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupОсталось.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition13,
            rowDefinition14});
            this.layoutControlGroupОсталось.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlGroupОсталось.Size = new System.Drawing.Size(609, 67);
            this.layoutControlGroupОсталось.Text = "Осталось поставить";
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.textEditОсталосьСумма;
            this.layoutControlItem24.FillControlToClientArea = false;
            this.layoutControlItem24.Location = new System.Drawing.Point(299, 0);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.OptionsTableLayoutItem.ColumnIndex = 3;
            this.layoutControlItem24.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextVisible = false;
            this.layoutControlItem24.TrimClientAreaToControl = false;
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.labelControlОсталосьКолич;
            this.layoutControlItem31.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem31.FillControlToClientArea = false;
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem31.Size = new System.Drawing.Size(80, 24);
            this.layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem31.TextVisible = false;
            this.layoutControlItem31.TrimClientAreaToControl = false;
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.labelControlОсталосьСумма;
            this.layoutControlItem32.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem32.FillControlToClientArea = false;
            this.layoutControlItem32.Location = new System.Drawing.Point(224, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.OptionsTableLayoutItem.ColumnIndex = 2;
            this.layoutControlItem32.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 10, 2, 2);
            this.layoutControlItem32.Size = new System.Drawing.Size(75, 24);
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextVisible = false;
            this.layoutControlItem32.TrimClientAreaToControl = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.textEditОсталосьКоличество;
            this.layoutControlItem23.Location = new System.Drawing.Point(80, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem23.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlGroupЛПиЖ
            // 
            this.layoutControlGroupЛПиЖ.AllowCustomizeChildren = false;
            this.layoutControlGroupЛПиЖ.AllowHide = false;
            this.layoutControlGroupЛПиЖ.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layoutControlGroupЛПиЖ.GroupBordersVisible = false;
            this.layoutControlGroupЛПиЖ.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupЛП,
            this.layoutControlGroupЖ});
            this.layoutControlGroupЛПиЖ.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupЛПиЖ.Location = new System.Drawing.Point(0, 405);
            this.layoutControlGroupЛПиЖ.Name = "layoutControlGroupЛПиЖ";
            columnDefinition11.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition11.Width = 264D;
            columnDefinition12.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition12.Width = 100D;
            this.layoutControlGroupЛПиЖ.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition11,
            columnDefinition12});
            rowDefinition15.Height = 138D;
            rowDefinition15.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupЛПиЖ.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition15});
            this.layoutControlGroupЛПиЖ.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlGroupЛПиЖ.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupЛПиЖ.Size = new System.Drawing.Size(609, 138);
            this.layoutControlGroupЛПиЖ.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroupЛПиЖ.TextVisible = false;
            // 
            // layoutControlGroupЛП
            // 
            this.layoutControlGroupЛП.AllowCustomizeChildren = false;
            this.layoutControlGroupЛП.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem25,
            this.layoutControlItem26});
            this.layoutControlGroupЛП.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupЛП.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupЛП.Name = "layoutControlGroupЛП";
            this.layoutControlGroupЛП.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition13.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition13.Width = 95D;
            columnDefinition14.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition14.Width = 144D;
            columnDefinition15.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition15.Width = 10D;
            this.layoutControlGroupЛП.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition13,
            columnDefinition14,
            columnDefinition15});
            rowDefinition16.Height = 24D;
            rowDefinition16.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition17.Height = 24D;
            rowDefinition17.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition18.Height = 48D;
            rowDefinition18.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupЛП.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition16,
            rowDefinition17,
            rowDefinition18});
            this.layoutControlGroupЛП.Padding = new DevExpress.XtraLayout.Utils.Padding(9, 0, 9, 9);
            this.layoutControlGroupЛП.Size = new System.Drawing.Size(264, 138);
            this.layoutControlGroupЛП.Text = "Сведения о лекарственном препарате";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEditЛекСерия;
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(95, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem4.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dateEditЛекСрокГодности;
            this.layoutControlItem5.FillControlToClientArea = false;
            this.layoutControlItem5.Location = new System.Drawing.Point(95, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem5.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem5.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.labelControlЛекСерия;
            this.layoutControlItem25.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem25.FillControlToClientArea = false;
            this.layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem25.Size = new System.Drawing.Size(95, 24);
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextVisible = false;
            this.layoutControlItem25.TrimClientAreaToControl = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.labelControlЛекСрокГодности;
            this.layoutControlItem26.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem26.FillControlToClientArea = false;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItem26.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem26.Size = new System.Drawing.Size(95, 24);
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextVisible = false;
            this.layoutControlItem26.TrimClientAreaToControl = false;
            // 
            // layoutControlGroupЖ
            // 
            this.layoutControlGroupЖ.AllowCustomizeChildren = false;
            this.layoutControlGroupЖ.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemЖEditФактЦена,
            this.layoutControlItemЖEditПредЦена,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layoutControlItemЖФактЦена,
            this.layoutControlItemЖПредЦена,
            this.layoutControlItem29,
            this.layoutControlItem30});
            this.layoutControlGroupЖ.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroupЖ.Location = new System.Drawing.Point(264, 0);
            this.layoutControlGroupЖ.Name = "layoutControlGroupЖ";
            columnDefinition16.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition16.Width = 100D;
            columnDefinition17.SizeType = System.Windows.Forms.SizeType.Absolute;
            columnDefinition17.Width = 144D;
            this.layoutControlGroupЖ.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition16,
            columnDefinition17});
            rowDefinition19.Height = 24D;
            rowDefinition19.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition20.Height = 24D;
            rowDefinition20.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition21.Height = 24D;
            rowDefinition21.SizeType = System.Windows.Forms.SizeType.AutoSize;
            rowDefinition22.Height = 24D;
            rowDefinition22.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.layoutControlGroupЖ.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition19,
            rowDefinition20,
            rowDefinition21,
            rowDefinition22});
            this.layoutControlGroupЖ.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlGroupЖ.Size = new System.Drawing.Size(345, 138);
            this.layoutControlGroupЖ.Text = "Информация о ценах за упаковку для ЖНВЛП";
            // 
            // layoutControlItemЖEditФактЦена
            // 
            this.layoutControlItemЖEditФактЦена.Control = this.textEditЖФактическаяЦена;
            this.layoutControlItemЖEditФактЦена.FillControlToClientArea = false;
            this.layoutControlItemЖEditФактЦена.Location = new System.Drawing.Point(177, 0);
            this.layoutControlItemЖEditФактЦена.Name = "layoutControlItemЖEditФактЦена";
            this.layoutControlItemЖEditФактЦена.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemЖEditФактЦена.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItemЖEditФактЦена.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemЖEditФактЦена.TextVisible = false;
            this.layoutControlItemЖEditФактЦена.TrimClientAreaToControl = false;
            // 
            // layoutControlItemЖEditПредЦена
            // 
            this.layoutControlItemЖEditПредЦена.Control = this.textEditЖПредельнаяЦена;
            this.layoutControlItemЖEditПредЦена.FillControlToClientArea = false;
            this.layoutControlItemЖEditПредЦена.Location = new System.Drawing.Point(177, 24);
            this.layoutControlItemЖEditПредЦена.Name = "layoutControlItemЖEditПредЦена";
            this.layoutControlItemЖEditПредЦена.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItemЖEditПредЦена.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemЖEditПредЦена.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItemЖEditПредЦена.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemЖEditПредЦена.TextVisible = false;
            this.layoutControlItemЖEditПредЦена.TrimClientAreaToControl = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.textEditЖСуммаНадбавокРуб;
            this.layoutControlItem21.FillControlToClientArea = false;
            this.layoutControlItem21.Location = new System.Drawing.Point(177, 48);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem21.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem21.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            this.layoutControlItem21.TrimClientAreaToControl = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.textEditЖСуммаНадбавокПроцент;
            this.layoutControlItem22.FillControlToClientArea = false;
            this.layoutControlItem22.Location = new System.Drawing.Point(177, 72);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.OptionsTableLayoutItem.ColumnIndex = 1;
            this.layoutControlItem22.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItem22.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextVisible = false;
            this.layoutControlItem22.TrimClientAreaToControl = false;
            // 
            // layoutControlItemЖФактЦена
            // 
            this.layoutControlItemЖФактЦена.Control = this.labelControlЖФактЦена;
            this.layoutControlItemЖФактЦена.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemЖФактЦена.FillControlToClientArea = false;
            this.layoutControlItemЖФактЦена.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemЖФактЦена.Name = "layoutControlItemЖФактЦена";
            this.layoutControlItemЖФактЦена.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItemЖФактЦена.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItemЖФактЦена.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemЖФактЦена.TextVisible = false;
            this.layoutControlItemЖФактЦена.TrimClientAreaToControl = false;
            // 
            // layoutControlItemЖПредЦена
            // 
            this.layoutControlItemЖПредЦена.Control = this.labelControlЖПредЦ;
            this.layoutControlItemЖПредЦена.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemЖПредЦена.FillControlToClientArea = false;
            this.layoutControlItemЖПредЦена.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemЖПредЦена.Name = "layoutControlItemЖПредЦена";
            this.layoutControlItemЖПредЦена.OptionsTableLayoutItem.RowIndex = 1;
            this.layoutControlItemЖПредЦена.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItemЖПредЦена.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItemЖПредЦена.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemЖПредЦена.TextVisible = false;
            this.layoutControlItemЖПредЦена.TrimClientAreaToControl = false;
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.labelControlЖСуммаНР;
            this.layoutControlItem29.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem29.FillControlToClientArea = false;
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.OptionsTableLayoutItem.RowIndex = 2;
            this.layoutControlItem29.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem29.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextVisible = false;
            this.layoutControlItem29.TrimClientAreaToControl = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.labelControlЖСуммаНПроцент;
            this.layoutControlItem30.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem30.FillControlToClientArea = false;
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.OptionsTableLayoutItem.RowIndex = 3;
            this.layoutControlItem30.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.layoutControlItem30.Size = new System.Drawing.Size(177, 24);
            this.layoutControlItem30.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem30.TextVisible = false;
            this.layoutControlItem30.TrimClientAreaToControl = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.panelControl1;
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 610);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.OptionsTableLayoutItem.RowIndex = 4;
            this.layoutControlItem19.Size = new System.Drawing.Size(609, 40);
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextVisible = false;
            // 
            // ОбъемПоставкиControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlBack);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(633, 440);
            this.Name = "ОбъемПоставкиControl";
            this.Size = new System.Drawing.Size(633, 674);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBack)).EndInit();
            this.panelControlBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlBack)).EndInit();
            this.layoutControlBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditПоставленоКоличество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditЛп.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEditСпецификация.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПостСумма.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОсталосьКоличество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditУказатьКоличествоВУпаковках.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецЦенаЗаУпаковку.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlНдс)).EndInit();
            this.layoutControlНдс.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditНдсСпособ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНдсNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецСумма.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецЦена.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditСпецКоличество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЕдизм.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПостЦена.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditПостКоличество.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСтрана.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditИнфоИзДок.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЛекСерия.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditЛекСрокГодности.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditЛекСрокГодности.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖФактическаяЦена.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖПредельнаяЦена.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖСуммаНадбавокРуб.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditЖСуммаНадбавокПроцент.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditОсталосьСумма.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupСпец)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпецЦена)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСпецЦенаЗаУпаковкуEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЛп)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПост)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelСтрана)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFieldСтрана)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИнфоИзДокEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemИнфоИзДокLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдс)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemНдсLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУказатьКоличествоВУпаковкахEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemУказатьКоличествоВУпаковкахLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоставленоКоличество)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLabelКоличество)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОсталось)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛПиЖ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЛП)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupЖ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖEditФактЦена)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖEditПредЦена)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖФактЦена)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЖПредЦена)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
