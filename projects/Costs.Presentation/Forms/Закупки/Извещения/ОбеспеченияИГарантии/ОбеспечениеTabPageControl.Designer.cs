namespace Costs.Presentation.Forms.Закупки.Извещения.ОбеспеченияИГарантии
{
    partial class ОбеспечениеTabPageControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControlRoot = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditКодПоступления = new DevExpress.XtraEditors.ComboBoxEdit();
            this.accountBudgetControl = new AccountBudget();
            this.checkEditAccountBudget = new DevExpress.XtraEditors.CheckEdit();
            this.банкКазначСопровождениеКонтрактаControl = new БанкКазначСопровождениеКонтрактаControl();
            this.гарантияКачестваControl = new ГарантияControl();
            this.checkEditГарантииКачества = new DevExpress.XtraEditors.CheckEdit();
            this.обеспечениеОбслуживанияControl = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl();
            this.обеспечениеПоставкиControl = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl();
            this.checkEditИсполнения = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditОбеспечениеГарантии = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditЗаявок = new DevExpress.XtraEditors.CheckEdit();
            this.обеспечениеГарантииControl = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl();
            this.обеспечениеКонтрактаControl = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl();
            this.обеспечениеЗаявокControl = new Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl();
            this.checkEditПоставки = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditОбслуживание = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditБанкКазначСопровождениеКонтракта = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemGrpЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrpИсполнения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrpГарантии = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChkЗаявок = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChkИсполнения = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChkОбеспечениеГарантии = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChkПоставки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChkОбслуживание = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrpПоставки = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGrpОбслуживание = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem34 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemГарантииКачестваChk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemГарантияКачестваControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAccountBudgetChk = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAccountBudget = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemКодПоступления = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).BeginInit();
            this.layoutControlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAccountBudget.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditГарантииКачества.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditИсполнения.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОбеспечениеГарантии.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЗаявок.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПоставки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОбслуживание.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditБанкКазначСопровождениеКонтракта.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpЗаявок)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpИсполнения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpГарантии)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkЗаявок)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkИсполнения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkОбеспечениеГарантии)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkПоставки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkОбслуживание)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpПоставки)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpОбслуживание)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemГарантииКачестваChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemГарантияКачестваControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkБанкКазначСопровождениеКонтракта)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБанкКазначСопровождениеКонтрактаControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccountBudgetChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccountBudget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlRoot
            // 
            this.layoutControlRoot.Controls.Add(this.comboBoxEditКодПоступления);
            this.layoutControlRoot.Controls.Add(this.accountBudgetControl);
            this.layoutControlRoot.Controls.Add(this.checkEditAccountBudget);
            this.layoutControlRoot.Controls.Add(this.банкКазначСопровождениеКонтрактаControl);
            this.layoutControlRoot.Controls.Add(this.гарантияКачестваControl);
            this.layoutControlRoot.Controls.Add(this.checkEditГарантииКачества);
            this.layoutControlRoot.Controls.Add(this.обеспечениеОбслуживанияControl);
            this.layoutControlRoot.Controls.Add(this.обеспечениеПоставкиControl);
            this.layoutControlRoot.Controls.Add(this.checkEditИсполнения);
            this.layoutControlRoot.Controls.Add(this.checkEditОбеспечениеГарантии);
            this.layoutControlRoot.Controls.Add(this.checkEditЗаявок);
            this.layoutControlRoot.Controls.Add(this.обеспечениеГарантииControl);
            this.layoutControlRoot.Controls.Add(this.обеспечениеКонтрактаControl);
            this.layoutControlRoot.Controls.Add(this.обеспечениеЗаявокControl);
            this.layoutControlRoot.Controls.Add(this.checkEditПоставки);
            this.layoutControlRoot.Controls.Add(this.checkEditОбслуживание);
            this.layoutControlRoot.Controls.Add(this.checkEditБанкКазначСопровождениеКонтракта);
            this.layoutControlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlRoot.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControlRoot.Name = "layoutControlRoot";
            this.layoutControlRoot.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1405, 421, 1253, 567);
            this.layoutControlRoot.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlRoot.Root = this.layoutControlGroup2;
            this.layoutControlRoot.Size = new System.Drawing.Size(1161, 724);
            this.layoutControlRoot.TabIndex = 1;
            this.layoutControlRoot.Text = "layoutControl6";
            // 
            // comboBoxEditКодПоступления
            // 
            this.comboBoxEditКодПоступления.Location = new System.Drawing.Point(106, 673);
            this.comboBoxEditКодПоступления.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.comboBoxEditКодПоступления.Name = "comboBoxEditКодПоступления";
            this.comboBoxEditКодПоступления.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditКодПоступления.Size = new System.Drawing.Size(1036, 20);
            this.comboBoxEditКодПоступления.StyleController = this.layoutControlRoot;
            this.comboBoxEditКодПоступления.TabIndex = 18;
            // 
            // accountBudgetControl
            // 
            this.accountBudgetControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.accountBudgetControl.Location = new System.Drawing.Point(2, 284);
            this.accountBudgetControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.accountBudgetControl.MinimumSize = new System.Drawing.Size(120, 100);
            this.accountBudgetControl.Name = "accountBudgetControl";
            this.accountBudgetControl.Size = new System.Drawing.Size(1140, 107);
            this.accountBudgetControl.TabIndex = 17;
            // 
            // checkEditAccountBudget
            // 
            this.checkEditAccountBudget.Location = new System.Drawing.Point(2, 260);
            this.checkEditAccountBudget.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditAccountBudget.Name = "checkEditAccountBudget";
            this.checkEditAccountBudget.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditAccountBudget.Properties.Appearance.Options.UseFont = true;
            this.checkEditAccountBudget.Properties.Caption = "Реквизиты счета для перечисления денежных средств в случае, предусмотренном ч. 13 ст. 44 Закона № 44-ФЗ";
            this.checkEditAccountBudget.Size = new System.Drawing.Size(1140, 20);
            this.checkEditAccountBudget.StyleController = this.layoutControlRoot;
            this.checkEditAccountBudget.TabIndex = 16;
            // 
            // банкКазначСопровождениеКонтрактаControl
            // 
            this.банкКазначСопровождениеКонтрактаControl.Location = new System.Drawing.Point(2, 1539);
            this.банкКазначСопровождениеКонтрактаControl.Margin = new System.Windows.Forms.Padding(4);
            this.банкКазначСопровождениеКонтрактаControl.MaximumSize = new System.Drawing.Size(0, 90);
            this.банкКазначСопровождениеКонтрактаControl.MinimumSize = new System.Drawing.Size(540, 90);
            this.банкКазначСопровождениеКонтрактаControl.Name = "банкКазначСопровождениеКонтрактаControl";
            this.банкКазначСопровождениеКонтрактаControl.Size = new System.Drawing.Size(1140, 90);
            this.банкКазначСопровождениеКонтрактаControl.TabIndex = 15;
            // 
            // гарантияКачестваControl
            // 
            this.гарантияКачестваControl.Location = new System.Drawing.Point(2, 941);
            this.гарантияКачестваControl.Margin = new System.Windows.Forms.Padding(4);
            this.гарантияКачестваControl.MaximumSize = new System.Drawing.Size(0, 312);
            this.гарантияКачестваControl.MinimumSize = new System.Drawing.Size(540, 312);
            this.гарантияКачестваControl.Name = "гарантияКачестваControl";
            this.гарантияКачестваControl.Size = new System.Drawing.Size(1140, 312);
            this.гарантияКачестваControl.TabIndex = 13;
            // 
            // checkEditГарантииКачества
            // 
            this.checkEditГарантииКачества.Location = new System.Drawing.Point(2, 917);
            this.checkEditГарантииКачества.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditГарантииКачества.Name = "checkEditГарантииКачества";
            this.checkEditГарантииКачества.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditГарантииКачества.Properties.Appearance.Options.UseFont = true;
            this.checkEditГарантииКачества.Properties.Caption = "Требуется гарантия качества товара, работы, услуги";
            this.checkEditГарантииКачества.Size = new System.Drawing.Size(1140, 20);
            this.checkEditГарантииКачества.StyleController = this.layoutControlRoot;
            this.checkEditГарантииКачества.TabIndex = 12;
            // 
            // обеспечениеОбслуживанияControl
            // 
            this.обеспечениеОбслуживанияControl.Location = new System.Drawing.Point(2, 831);
            this.обеспечениеОбслуживанияControl.Margin = new System.Windows.Forms.Padding(4);
            this.обеспечениеОбслуживанияControl.Name = "обеспечениеОбслуживанияControl";
            this.обеспечениеОбслуживанияControl.Size = new System.Drawing.Size(1140, 62);
            this.обеспечениеОбслуживанияControl.TabIndex = 11;
            this.обеспечениеОбслуживанияControl.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.НеВыбран;
            this.обеспечениеОбслуживанияControl.ДатаПубликацииЗаявки = null;
            this.обеспечениеОбслуживанияControl.Закон = Mirivex.Domain.Standard_1_2.Закон.НеУказан;
            this.обеспечениеОбслуживанияControl.ПлатежныеРеквизитыVisible = false;
            this.обеспечениеОбслуживанияControl.ПорядокВнесенияДенежныхСредствVisible = false;
            this.обеспечениеОбслуживанияControl.Преференции = null;
            this.обеспечениеОбслуживанияControl.РазмерАвансаВПроцентах = null;
            this.обеспечениеОбслуживанияControl.РазмерНмцк = null;
            this.обеспечениеОбслуживанияControl.РеквизитыHintText = "Платежные реквизиты";
            this.обеспечениеОбслуживанияControl.СуммаПоСпецификациям = null;
            this.обеспечениеОбслуживанияControl.ТипРазмещенияЗаявки = Mirivex.Domain.Standard_1_2.ТипРазмещения.НеУказан;
            // 
            // обеспечениеПоставкиControl
            // 
            this.обеспечениеПоставкиControl.Location = new System.Drawing.Point(2, 741);
            this.обеспечениеПоставкиControl.Margin = new System.Windows.Forms.Padding(4);
            this.обеспечениеПоставкиControl.Name = "обеспечениеПоставкиControl";
            this.обеспечениеПоставкиControl.Size = new System.Drawing.Size(1140, 62);
            this.обеспечениеПоставкиControl.TabIndex = 10;
            this.обеспечениеПоставкиControl.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.НеВыбран;
            this.обеспечениеПоставкиControl.ДатаПубликацииЗаявки = null;
            this.обеспечениеПоставкиControl.Закон = Mirivex.Domain.Standard_1_2.Закон.НеУказан;
            this.обеспечениеПоставкиControl.ПлатежныеРеквизитыVisible = false;
            this.обеспечениеПоставкиControl.ПорядокВнесенияДенежныхСредствVisible = false;
            this.обеспечениеПоставкиControl.Преференции = null;
            this.обеспечениеПоставкиControl.РазмерАвансаВПроцентах = null;
            this.обеспечениеПоставкиControl.РазмерНмцк = null;
            this.обеспечениеПоставкиControl.РеквизитыHintText = "Платежные реквизиты";
            this.обеспечениеПоставкиControl.СуммаПоСпецификациям = null;
            this.обеспечениеПоставкиControl.ТипРазмещенияЗаявки = Mirivex.Domain.Standard_1_2.ТипРазмещения.НеУказан;
            // 
            // checkEditИсполнения
            // 
            this.checkEditИсполнения.Location = new System.Drawing.Point(2, 415);
            this.checkEditИсполнения.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditИсполнения.Name = "checkEditИсполнения";
            this.checkEditИсполнения.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditИсполнения.Properties.Appearance.Options.UseFont = true;
            this.checkEditИсполнения.Properties.Caption = "Требуется обеспечение исполнения контракта";
            this.checkEditИсполнения.Size = new System.Drawing.Size(1140, 20);
            this.checkEditИсполнения.StyleController = this.layoutControlRoot;
            this.checkEditИсполнения.TabIndex = 9;
            // 
            // checkEditОбеспечениеГарантии
            // 
            this.checkEditОбеспечениеГарантии.Location = new System.Drawing.Point(2, 1257);
            this.checkEditОбеспечениеГарантии.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditОбеспечениеГарантии.Name = "checkEditОбеспечениеГарантии";
            this.checkEditОбеспечениеГарантии.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditОбеспечениеГарантии.Properties.Appearance.Options.UseFont = true;
            this.checkEditОбеспечениеГарантии.Properties.Caption = "Требуется обеспечение гарантии";
            this.checkEditОбеспечениеГарантии.Size = new System.Drawing.Size(1140, 20);
            this.checkEditОбеспечениеГарантии.StyleController = this.layoutControlRoot;
            this.checkEditОбеспечениеГарантии.TabIndex = 8;
            // 
            // checkEditЗаявок
            // 
            this.checkEditЗаявок.Location = new System.Drawing.Point(2, 2);
            this.checkEditЗаявок.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditЗаявок.Name = "checkEditЗаявок";
            this.checkEditЗаявок.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditЗаявок.Properties.Appearance.Options.UseFont = true;
            this.checkEditЗаявок.Properties.Caption = "Требуется обеспечение заявок";
            this.checkEditЗаявок.Size = new System.Drawing.Size(1140, 20);
            this.checkEditЗаявок.StyleController = this.layoutControlRoot;
            this.checkEditЗаявок.TabIndex = 7;
            // 
            // обеспечениеГарантииControl
            // 
            this.обеспечениеГарантииControl.Location = new System.Drawing.Point(2, 1281);
            this.обеспечениеГарантииControl.Margin = new System.Windows.Forms.Padding(4);
            this.обеспечениеГарантииControl.Name = "обеспечениеГарантииControl";
            this.обеспечениеГарантииControl.Size = new System.Drawing.Size(1140, 230);
            this.обеспечениеГарантииControl.TabIndex = 6;
            this.обеспечениеГарантииControl.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.НеВыбран;
            this.обеспечениеГарантииControl.ДатаПубликацииЗаявки = null;
            this.обеспечениеГарантииControl.Закон = Mirivex.Domain.Standard_1_2.Закон.НеУказан;
            this.обеспечениеГарантииControl.Преференции = null;
            this.обеспечениеГарантииControl.РазмерАвансаВПроцентах = null;
            this.обеспечениеГарантииControl.РазмерНмцк = null;
            this.обеспечениеГарантииControl.РеквизитыHintText = "Платежные реквизиты";
            this.обеспечениеГарантииControl.СуммаПоСпецификациям = null;
            this.обеспечениеГарантииControl.ТипРазмещенияЗаявки = Mirivex.Domain.Standard_1_2.ТипРазмещения.НеУказан;
            // 
            // обеспечениеКонтрактаControl
            // 
            this.обеспечениеКонтрактаControl.Location = new System.Drawing.Point(2, 439);
            this.обеспечениеКонтрактаControl.Margin = new System.Windows.Forms.Padding(4);
            this.обеспечениеКонтрактаControl.Name = "обеспечениеКонтрактаControl";
            this.обеспечениеКонтрактаControl.Size = new System.Drawing.Size(1140, 230);
            this.обеспечениеКонтрактаControl.TabIndex = 5;
            this.обеспечениеКонтрактаControl.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.НеВыбран;
            this.обеспечениеКонтрактаControl.ДатаПубликацииЗаявки = null;
            this.обеспечениеКонтрактаControl.Закон = Mirivex.Domain.Standard_1_2.Закон.НеУказан;
            this.обеспечениеКонтрактаControl.Преференции = null;
            this.обеспечениеКонтрактаControl.РазмерАвансаВПроцентах = null;
            this.обеспечениеКонтрактаControl.РазмерНмцк = null;
            this.обеспечениеКонтрактаControl.РеквизитыHintText = "Платежные реквизиты";
            this.обеспечениеКонтрактаControl.СуммаПоСпецификациям = null;
            this.обеспечениеКонтрактаControl.ТипРазмещенияЗаявки = Mirivex.Domain.Standard_1_2.ТипРазмещения.НеУказан;
            // 
            // обеспечениеЗаявокControl
            // 
            this.обеспечениеЗаявокControl.Location = new System.Drawing.Point(2, 26);
            this.обеспечениеЗаявокControl.Margin = new System.Windows.Forms.Padding(4);
            this.обеспечениеЗаявокControl.Name = "обеспечениеЗаявокControl";
            this.обеспечениеЗаявокControl.Size = new System.Drawing.Size(1140, 210);
            this.обеспечениеЗаявокControl.TabIndex = 4;
            this.обеспечениеЗаявокControl.ВидОбеспеченияЗакупки = Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl.ВидОбеспечения.НеВыбран;
            this.обеспечениеЗаявокControl.ДатаПубликацииЗаявки = null;
            this.обеспечениеЗаявокControl.Закон = Mirivex.Domain.Standard_1_2.Закон.НеУказан;
            this.обеспечениеЗаявокControl.Преференции = null;
            this.обеспечениеЗаявокControl.РазмерАвансаВПроцентах = null;
            this.обеспечениеЗаявокControl.РазмерНмцк = null;
            this.обеспечениеЗаявокControl.РеквизитыHintText = "Платежные реквизиты";
            this.обеспечениеЗаявокControl.СуммаПоСпецификациям = null;
            this.обеспечениеЗаявокControl.ТипРазмещенияЗаявки = Mirivex.Domain.Standard_1_2.ТипРазмещения.НеУказан;
            // 
            // checkEditПоставки
            // 
            this.checkEditПоставки.Location = new System.Drawing.Point(2, 717);
            this.checkEditПоставки.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditПоставки.Name = "checkEditПоставки";
            this.checkEditПоставки.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditПоставки.Properties.Appearance.Options.UseFont = true;
            this.checkEditПоставки.Properties.Caption = "Требуется обеспечение исполнения обязательств по поставке товара или выполнению работы";
            this.checkEditПоставки.Size = new System.Drawing.Size(1140, 20);
            this.checkEditПоставки.StyleController = this.layoutControlRoot;
            this.checkEditПоставки.TabIndex = 9;
            // 
            // checkEditОбслуживание
            // 
            this.checkEditОбслуживание.Location = new System.Drawing.Point(2, 807);
            this.checkEditОбслуживание.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditОбслуживание.Name = "checkEditОбслуживание";
            this.checkEditОбслуживание.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.checkEditОбслуживание.Properties.Appearance.Options.UseFont = true;
            this.checkEditОбслуживание.Properties.Caption = "Требуется обеспечение исполнения обязательств по последующему обслуживанию, эксплуатации в течение срока службы";
            this.checkEditОбслуживание.Size = new System.Drawing.Size(1140, 20);
            this.checkEditОбслуживание.StyleController = this.layoutControlRoot;
            this.checkEditОбслуживание.TabIndex = 9;
            // 
            // checkEditБанкКазначСопровождениеКонтракта
            // 
            this.checkEditБанкКазначСопровождениеКонтракта.Location = new System.Drawing.Point(2, 1515);
            this.checkEditБанкКазначСопровождениеКонтракта.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkEditБанкКазначСопровождениеКонтракта.Name = "checkEditБанкКазначСопровождениеКонтракта";
            this.checkEditБанкКазначСопровождениеКонтракта.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.checkEditБанкКазначСопровождениеКонтракта.Properties.Appearance.Options.UseFont = true;
            this.checkEditБанкКазначСопровождениеКонтракта.Properties.Caption = "Требуется банковское/казначейское сопровождение контракта";
            this.checkEditБанкКазначСопровождениеКонтракта.Size = new System.Drawing.Size(1140, 20);
            this.checkEditБанкКазначСопровождениеКонтракта.StyleController = this.layoutControlRoot;
            this.checkEditБанкКазначСопровождениеКонтракта.TabIndex = 14;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemGrpЗаявок,
            this.layoutControlItemGrpИсполнения,
            this.layoutControlItemGrpГарантии,
            this.layoutControlItemChkЗаявок,
            this.layoutControlItemChkИсполнения,
            this.layoutControlItemChkОбеспечениеГарантии,
            this.layoutControlItemChkПоставки,
            this.layoutControlItemChkОбслуживание,
            this.layoutControlItemGrpПоставки,
            this.layoutControlItemGrpОбслуживание,
            this.emptySpaceItem34,
            this.layoutControlItemГарантииКачестваChk,
            this.layoutControlItemГарантияКачестваControl,
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта,
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl,
            this.layoutControlItemAccountBudgetChk,
            this.layoutControlItemAccountBudget,
            this.layoutControlItemКодПоступления});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1144, 1632);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemGrpЗаявок
            // 
            this.layoutControlItemGrpЗаявок.Control = this.обеспечениеЗаявокControl;
            this.layoutControlItemGrpЗаявок.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemGrpЗаявок.MaxSize = new System.Drawing.Size(0, 234);
            this.layoutControlItemGrpЗаявок.MinSize = new System.Drawing.Size(257, 234);
            this.layoutControlItemGrpЗаявок.Name = "layoutControlItemGrpЗаявок";
            this.layoutControlItemGrpЗаявок.Size = new System.Drawing.Size(1144, 234);
            this.layoutControlItemGrpЗаявок.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGrpЗаявок.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.layoutControlItemGrpЗаявок.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrpЗаявок.TextVisible = false;
            // 
            // layoutControlItemGrpИсполнения
            // 
            this.layoutControlItemGrpИсполнения.Control = this.обеспечениеКонтрактаControl;
            this.layoutControlItemGrpИсполнения.Location = new System.Drawing.Point(0, 437);
            this.layoutControlItemGrpИсполнения.MaxSize = new System.Drawing.Size(0, 234);
            this.layoutControlItemGrpИсполнения.MinSize = new System.Drawing.Size(257, 234);
            this.layoutControlItemGrpИсполнения.Name = "layoutControlItemGrpИсполнения";
            this.layoutControlItemGrpИсполнения.Size = new System.Drawing.Size(1144, 234);
            this.layoutControlItemGrpИсполнения.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGrpИсполнения.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrpИсполнения.TextVisible = false;
            // 
            // layoutControlItemGrpГарантии
            // 
            this.layoutControlItemGrpГарантии.Control = this.обеспечениеГарантииControl;
            this.layoutControlItemGrpГарантии.Location = new System.Drawing.Point(0, 1279);
            this.layoutControlItemGrpГарантии.MaxSize = new System.Drawing.Size(0, 234);
            this.layoutControlItemGrpГарантии.MinSize = new System.Drawing.Size(257, 234);
            this.layoutControlItemGrpГарантии.Name = "layoutControlItemGrpГарантии";
            this.layoutControlItemGrpГарантии.Size = new System.Drawing.Size(1144, 234);
            this.layoutControlItemGrpГарантии.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemGrpГарантии.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrpГарантии.TextVisible = false;
            // 
            // layoutControlItemChkЗаявок
            // 
            this.layoutControlItemChkЗаявок.Control = this.checkEditЗаявок;
            this.layoutControlItemChkЗаявок.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemChkЗаявок.Name = "layoutControlItemChkЗаявок";
            this.layoutControlItemChkЗаявок.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemChkЗаявок.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChkЗаявок.TextVisible = false;
            // 
            // layoutControlItemChkИсполнения
            // 
            this.layoutControlItemChkИсполнения.Control = this.checkEditИсполнения;
            this.layoutControlItemChkИсполнения.Location = new System.Drawing.Point(0, 413);
            this.layoutControlItemChkИсполнения.Name = "layoutControlItemChkИсполнения";
            this.layoutControlItemChkИсполнения.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemChkИсполнения.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChkИсполнения.TextVisible = false;
            // 
            // layoutControlItemChkОбеспечениеГарантии
            // 
            this.layoutControlItemChkОбеспечениеГарантии.Control = this.checkEditОбеспечениеГарантии;
            this.layoutControlItemChkОбеспечениеГарантии.Location = new System.Drawing.Point(0, 1255);
            this.layoutControlItemChkОбеспечениеГарантии.Name = "layoutControlItemChkОбеспечениеГарантии";
            this.layoutControlItemChkОбеспечениеГарантии.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemChkОбеспечениеГарантии.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChkОбеспечениеГарантии.TextVisible = false;
            // 
            // layoutControlItemChkПоставки
            // 
            this.layoutControlItemChkПоставки.Control = this.checkEditПоставки;
            this.layoutControlItemChkПоставки.CustomizationFormText = "layoutControlItemChkПоставки";
            this.layoutControlItemChkПоставки.Location = new System.Drawing.Point(0, 715);
            this.layoutControlItemChkПоставки.Name = "layoutControlItemChkПоставки";
            this.layoutControlItemChkПоставки.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemChkПоставки.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChkПоставки.TextVisible = false;
            // 
            // layoutControlItemChkОбслуживание
            // 
            this.layoutControlItemChkОбслуживание.Control = this.checkEditОбслуживание;
            this.layoutControlItemChkОбслуживание.CustomizationFormText = "layoutControlItemChkОбслуживание";
            this.layoutControlItemChkОбслуживание.Location = new System.Drawing.Point(0, 805);
            this.layoutControlItemChkОбслуживание.Name = "layoutControlItemChkОбслуживание";
            this.layoutControlItemChkОбслуживание.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemChkОбслуживание.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChkОбслуживание.TextVisible = false;
            // 
            // layoutControlItemGrpПоставки
            // 
            this.layoutControlItemGrpПоставки.Control = this.обеспечениеПоставкиControl;
            this.layoutControlItemGrpПоставки.CustomizationFormText = "layoutControlItemGrpПоставки";
            this.layoutControlItemGrpПоставки.Location = new System.Drawing.Point(0, 739);
            this.layoutControlItemGrpПоставки.Name = "layoutControlItemGrpПоставки";
            this.layoutControlItemGrpПоставки.Size = new System.Drawing.Size(1144, 66);
            this.layoutControlItemGrpПоставки.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrpПоставки.TextVisible = false;
            // 
            // layoutControlItemGrpОбслуживание
            // 
            this.layoutControlItemGrpОбслуживание.Control = this.обеспечениеОбслуживанияControl;
            this.layoutControlItemGrpОбслуживание.CustomizationFormText = "layoutControlItemGrpОбслуживание";
            this.layoutControlItemGrpОбслуживание.Location = new System.Drawing.Point(0, 829);
            this.layoutControlItemGrpОбслуживание.Name = "layoutControlItemGrpОбслуживание";
            this.layoutControlItemGrpОбслуживание.Size = new System.Drawing.Size(1144, 86);
            this.layoutControlItemGrpОбслуживание.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.layoutControlItemGrpОбслуживание.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGrpОбслуживание.TextVisible = false;
            // 
            // emptySpaceItem34
            // 
            this.emptySpaceItem34.AllowHotTrack = false;
            this.emptySpaceItem34.Location = new System.Drawing.Point(0, 1631);
            this.emptySpaceItem34.MaxSize = new System.Drawing.Size(0, 2000);
            this.emptySpaceItem34.MinSize = new System.Drawing.Size(10, 1);
            this.emptySpaceItem34.Name = "emptySpaceItem34";
            this.emptySpaceItem34.Size = new System.Drawing.Size(1144, 1);
            this.emptySpaceItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem34.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemГарантииКачестваChk
            // 
            this.layoutControlItemГарантииКачестваChk.Control = this.checkEditГарантииКачества;
            this.layoutControlItemГарантииКачестваChk.Location = new System.Drawing.Point(0, 915);
            this.layoutControlItemГарантииКачестваChk.Name = "layoutControlItemГарантииКачестваChk";
            this.layoutControlItemГарантииКачестваChk.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemГарантииКачестваChk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemГарантииКачестваChk.TextVisible = false;
            // 
            // layoutControlItemГарантияКачестваControl
            // 
            this.layoutControlItemГарантияКачестваControl.Control = this.гарантияКачестваControl;
            this.layoutControlItemГарантияКачестваControl.Location = new System.Drawing.Point(0, 939);
            this.layoutControlItemГарантияКачестваControl.Name = "layoutControlItemГарантияКачестваControl";
            this.layoutControlItemГарантияКачестваControl.Size = new System.Drawing.Size(1144, 316);
            this.layoutControlItemГарантияКачестваControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemГарантияКачестваControl.TextVisible = false;
            // 
            // layoutControlItemChkБанкКазначСопровождениеКонтракта
            // 
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта.Control = this.checkEditБанкКазначСопровождениеКонтракта;
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта.Location = new System.Drawing.Point(0, 1513);
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта.Name = "layoutControlItemChkБанкКазначСопровождениеКонтракта";
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemChkБанкКазначСопровождениеКонтракта.TextVisible = false;
            // 
            // layoutControlItemБанкКазначСопровождениеКонтрактаControl
            // 
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl.Control = this.банкКазначСопровождениеКонтрактаControl;
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl.Location = new System.Drawing.Point(0, 1537);
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl.Name = "layoutControlItemБанкКазначСопровождениеКонтрактаControl";
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl.Size = new System.Drawing.Size(1144, 94);
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemБанкКазначСопровождениеКонтрактаControl.TextVisible = false;
            // 
            // layoutControlItemAccountBudgetChk
            // 
            this.layoutControlItemAccountBudgetChk.Control = this.checkEditAccountBudget;
            this.layoutControlItemAccountBudgetChk.Location = new System.Drawing.Point(0, 258);
            this.layoutControlItemAccountBudgetChk.Name = "layoutControlItemAccountBudgetChk";
            this.layoutControlItemAccountBudgetChk.Size = new System.Drawing.Size(1144, 24);
            this.layoutControlItemAccountBudgetChk.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAccountBudgetChk.TextVisible = false;
            // 
            // layoutControlItemAccountBudget
            // 
            this.layoutControlItemAccountBudget.Control = this.accountBudgetControl;
            this.layoutControlItemAccountBudget.Location = new System.Drawing.Point(0, 282);
            this.layoutControlItemAccountBudget.Name = "layoutControlItemAccountBudget";
            this.layoutControlItemAccountBudget.Size = new System.Drawing.Size(1144, 131);
            this.layoutControlItemAccountBudget.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.layoutControlItemAccountBudget.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAccountBudget.TextVisible = false;
            // 
            // layoutControlItemКодПоступления
            // 
            this.layoutControlItemКодПоступления.Control = this.comboBoxEditКодПоступления;
            this.layoutControlItemКодПоступления.Location = new System.Drawing.Point(0, 671);
            this.layoutControlItemКодПоступления.Name = "layoutControlItemКодПоступления";
            this.layoutControlItemКодПоступления.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 2, 2, 2);
            this.layoutControlItemКодПоступления.Size = new System.Drawing.Size(1144, 44);
            this.layoutControlItemКодПоступления.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 20);
            this.layoutControlItemКодПоступления.Text = "Код поступления";
            this.layoutControlItemКодПоступления.TextSize = new System.Drawing.Size(88, 13);
            // 
            // ОбеспечениеTabPageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlRoot);
            this.Name = "ОбеспечениеTabPageControl";
            this.Size = new System.Drawing.Size(1161, 724);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlRoot)).EndInit();
            this.layoutControlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодПоступления.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAccountBudget.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditГарантииКачества.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditИсполнения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОбеспечениеГарантии.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditЗаявок.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПоставки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditОбслуживание.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditБанкКазначСопровождениеКонтракта.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpЗаявок)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpИсполнения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpГарантии)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkЗаявок)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkИсполнения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkОбеспечениеГарантии)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkПоставки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkОбслуживание)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpПоставки)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGrpОбслуживание)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemГарантииКачестваChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemГарантияКачестваControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemChkБанкКазначСопровождениеКонтракта)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemБанкКазначСопровождениеКонтрактаControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccountBudgetChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAccountBudget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодПоступления)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControlRoot;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКодПоступления;
        private AccountBudget accountBudgetControl;
        private DevExpress.XtraEditors.CheckEdit checkEditAccountBudget;
        private БанкКазначСопровождениеКонтрактаControl банкКазначСопровождениеКонтрактаControl;
        private ГарантияControl гарантияКачестваControl;
        private DevExpress.XtraEditors.CheckEdit checkEditГарантииКачества;
        private Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl обеспечениеОбслуживанияControl;
        private Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl обеспечениеПоставкиControl;
        private DevExpress.XtraEditors.CheckEdit checkEditИсполнения;
        private DevExpress.XtraEditors.CheckEdit checkEditОбеспечениеГарантии;
        private DevExpress.XtraEditors.CheckEdit checkEditЗаявок;
        private Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl обеспечениеГарантииControl;
        private Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl обеспечениеКонтрактаControl;
        private Costs.Presentation.View.Controls.ОбеспечениеЗакупкиControl обеспечениеЗаявокControl;
        private DevExpress.XtraEditors.CheckEdit checkEditПоставки;
        private DevExpress.XtraEditors.CheckEdit checkEditОбслуживание;
        private DevExpress.XtraEditors.CheckEdit checkEditБанкКазначСопровождениеКонтракта;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrpЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrpИсполнения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrpГарантии;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChkЗаявок;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChkИсполнения;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChkОбеспечениеГарантии;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChkПоставки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChkОбслуживание;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrpПоставки;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGrpОбслуживание;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem34;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemГарантииКачестваChk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemГарантияКачестваControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemChkБанкКазначСопровождениеКонтракта;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemБанкКазначСопровождениеКонтрактаControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAccountBudgetChk;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAccountBudget;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодПоступления;
    }
}
