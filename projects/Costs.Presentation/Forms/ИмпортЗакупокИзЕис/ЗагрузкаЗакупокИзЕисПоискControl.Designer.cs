namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    partial class ЗагрузкаЗакупокИзЕисПоискControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ЗагрузкаЗакупокИзЕисПоискControl));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.баннерСКнопкой1 = new Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис.БаннерСКнопкой();
            this.hintButton2 = new Mirivex.Controls.HintButton();
            this.labelControlАвтозагрузкаВключена = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSaveResult = new DevExpress.XtraEditors.LabelControl();
            this.labelControlЗагрузкаProgress = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSearchProgress = new DevExpress.XtraEditors.LabelControl();
            this.checkEditПоставки = new DevExpress.XtraEditors.CheckEdit();
            this.hintButton1 = new Mirivex.Controls.HintButton();
            this.checkEditКонтракт = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditРезультатПроведения = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditИзвещение = new DevExpress.XtraEditors.CheckEdit();
            this.progressBarSave = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControlParts = new DevExpress.XtraEditors.LabelControl();
            this.dateEditДатаПо = new DevExpress.XtraEditors.DateEdit();
            this.dateEditДатаС = new DevExpress.XtraEditors.DateEdit();
            this.simpleButtonЗаказчикЛупа = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlНайденоИВыбраноКоличествоЗакупок = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSearchParams = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit223Фз = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit44Фз = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonЗагрузить = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.progressBarSearch = new DevExpress.XtraEditors.ProgressBarControl();
            this.buttonCancelSearch = new DevExpress.XtraEditors.SimpleButton();
            this.buttonНайти = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEditСвойствоДляФильтра = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dxLookupControlЗаказчик1 = new Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemСвойствоДляФильтра = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemЗаказчик = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemProgressBarSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemSearchButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancelSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemSearchProgressLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemАвтозагрузкаВключена = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemForЗагрузкаProgressLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemProgressBarSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemForSaveResultLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemПораСоздатьКонтракты = new DevExpress.XtraLayout.LayoutControlItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПоставки.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditКонтракт.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditРезультатПроведения.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditИзвещение.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarSave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПо.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПо.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаС.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаС.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit223Фз.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit44Фз.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСвойствоДляФильтра.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвойствоДляФильтра)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗаказчик)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgressBarSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSearchButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancelSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSearchProgressLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаВключена)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemForЗагрузкаProgressLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgressBarSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemForSaveResultLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПораСоздатьКонтракты)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.баннерСКнопкой1);
            this.layoutControl1.Controls.Add(this.hintButton2);
            this.layoutControl1.Controls.Add(this.labelControlАвтозагрузкаВключена);
            this.layoutControl1.Controls.Add(this.labelControlSaveResult);
            this.layoutControl1.Controls.Add(this.labelControlЗагрузкаProgress);
            this.layoutControl1.Controls.Add(this.labelControlSearchProgress);
            this.layoutControl1.Controls.Add(this.checkEditПоставки);
            this.layoutControl1.Controls.Add(this.hintButton1);
            this.layoutControl1.Controls.Add(this.checkEditКонтракт);
            this.layoutControl1.Controls.Add(this.checkEditРезультатПроведения);
            this.layoutControl1.Controls.Add(this.checkEditИзвещение);
            this.layoutControl1.Controls.Add(this.progressBarSave);
            this.layoutControl1.Controls.Add(this.labelControlParts);
            this.layoutControl1.Controls.Add(this.dateEditДатаПо);
            this.layoutControl1.Controls.Add(this.dateEditДатаС);
            this.layoutControl1.Controls.Add(this.simpleButtonЗаказчикЛупа);
            this.layoutControl1.Controls.Add(this.labelControlНайденоИВыбраноКоличествоЗакупок);
            this.layoutControl1.Controls.Add(this.labelControlSearchParams);
            this.layoutControl1.Controls.Add(this.checkEdit223Фз);
            this.layoutControl1.Controls.Add(this.checkEdit44Фз);
            this.layoutControl1.Controls.Add(this.simpleButtonЗагрузить);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Controls.Add(this.progressBarSearch);
            this.layoutControl1.Controls.Add(this.buttonCancelSearch);
            this.layoutControl1.Controls.Add(this.buttonНайти);
            this.layoutControl1.Controls.Add(this.comboBoxEditСвойствоДляФильтра);
            this.layoutControl1.Controls.Add(this.dxLookupControlЗаказчик1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-15, 136, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(1492, 506);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // баннерСКнопкой1
            // 
            this.баннерСКнопкой1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.баннерСКнопкой1.BorderColor = System.Drawing.Color.Green;
            this.баннерСКнопкой1.BorderWidth = 1;
            this.баннерСКнопкой1.ButtonText = "Показать";
            this.баннерСКнопкой1.HintText = "На основе результата проведения создан контракт.";
            this.баннерСКнопкой1.LabelText = "Созданы новые контракты (000)";
            this.баннерСКнопкой1.Location = new System.Drawing.Point(435, 446);
            this.баннерСКнопкой1.MaximumSize = new System.Drawing.Size(350, 50);
            this.баннерСКнопкой1.MinimumSize = new System.Drawing.Size(370, 50);
            this.баннерСКнопкой1.Name = "баннерСКнопкой1";
            this.баннерСКнопкой1.Padding = new System.Windows.Forms.Padding(1);
            this.баннерСКнопкой1.Size = new System.Drawing.Size(370, 50);
            this.баннерСКнопкой1.TabIndex = 44;
            // 
            // hintButton2
            // 
            this.hintButton2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton2.BackgroundImage")));
            this.hintButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton2.Location = new System.Drawing.Point(1448, 12);
            this.hintButton2.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton2.Name = "hintButton2";
            this.hintButton2.Size = new System.Drawing.Size(22, 22);
            toolTipItem1.Text = "Вы можете управлять функцией в Настройках - Выбор используемых функций - Автоматически обновлять данные закупок.";
            superToolTip1.Items.Add(toolTipItem1);
            this.hintButton2.SuperTip = superToolTip1;
            this.hintButton2.TabIndex = 43;
            // 
            // labelControlАвтозагрузкаВключена
            // 
            this.labelControlАвтозагрузкаВключена.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlАвтозагрузкаВключена.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControlАвтозагрузкаВключена.Appearance.Options.UseFont = true;
            this.labelControlАвтозагрузкаВключена.Appearance.Options.UseForeColor = true;
            this.labelControlАвтозагрузкаВключена.Location = new System.Drawing.Point(1138, 12);
            this.labelControlАвтозагрузкаВключена.Name = "labelControlАвтозагрузкаВключена";
            this.labelControlАвтозагрузкаВключена.Size = new System.Drawing.Size(303, 18);
            this.labelControlАвтозагрузкаВключена.StyleController = this.layoutControl1;
            this.labelControlАвтозагрузкаВключена.TabIndex = 41;
            this.labelControlАвтозагрузкаВключена.Text = "Автоматическая загрузка данных включена";
            // 
            // labelControlSaveResult
            // 
            this.labelControlSaveResult.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlSaveResult.Appearance.Options.UseFont = true;
            this.labelControlSaveResult.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlSaveResult.Location = new System.Drawing.Point(92, 482);
            this.labelControlSaveResult.Name = "labelControlSaveResult";
            this.labelControlSaveResult.Size = new System.Drawing.Size(183, 16);
            this.labelControlSaveResult.StyleController = this.layoutControl1;
            this.labelControlSaveResult.TabIndex = 39;
            this.labelControlSaveResult.Text = "Закупки загружены в базу";
            // 
            // labelControlЗагрузкаProgress
            // 
            this.labelControlЗагрузкаProgress.Location = new System.Drawing.Point(873, 486);
            this.labelControlЗагрузкаProgress.Name = "labelControlЗагрузкаProgress";
            this.labelControlЗагрузкаProgress.Size = new System.Drawing.Size(173, 13);
            this.labelControlЗагрузкаProgress.StyleController = this.layoutControl1;
            this.labelControlЗагрузкаProgress.TabIndex = 38;
            this.labelControlЗагрузкаProgress.Text = "Загрузка и сохранение закупок...";
            // 
            // labelControlSearchProgress
            // 
            this.labelControlSearchProgress.Location = new System.Drawing.Point(301, 133);
            this.labelControlSearchProgress.Name = "labelControlSearchProgress";
            this.labelControlSearchProgress.Size = new System.Drawing.Size(114, 13);
            this.labelControlSearchProgress.StyleController = this.layoutControl1;
            this.labelControlSearchProgress.TabIndex = 37;
            this.labelControlSearchProgress.Text = "Идет поиск закупок...";
            // 
            // checkEditПоставки
            // 
            this.checkEditПоставки.EditValue = true;
            this.checkEditПоставки.Location = new System.Drawing.Point(303, 433);
            this.checkEditПоставки.Name = "checkEditПоставки";
            this.checkEditПоставки.Properties.Caption = "Поставки и оплаты";
            this.checkEditПоставки.Size = new System.Drawing.Size(120, 19);
            this.checkEditПоставки.StyleController = this.layoutControl1;
            this.checkEditПоставки.TabIndex = 29;
            // 
            // hintButton1
            // 
            this.hintButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hintButton1.BackgroundImage")));
            this.hintButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hintButton1.Location = new System.Drawing.Point(321, 407);
            this.hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
            this.hintButton1.Name = "hintButton1";
            this.hintButton1.Size = new System.Drawing.Size(22, 22);
            toolTipItem2.Text = "Новые данные будут загружены независимо от отметки";
            superToolTip2.Items.Add(toolTipItem2);
            this.hintButton1.SuperTip = superToolTip2;
            this.hintButton1.TabIndex = 30;
            // 
            // checkEditКонтракт
            // 
            this.checkEditКонтракт.EditValue = true;
            this.checkEditКонтракт.Location = new System.Drawing.Point(228, 433);
            this.checkEditКонтракт.Name = "checkEditКонтракт";
            this.checkEditКонтракт.Properties.Caption = "Контракт";
            this.checkEditКонтракт.Size = new System.Drawing.Size(71, 19);
            this.checkEditКонтракт.StyleController = this.layoutControl1;
            this.checkEditКонтракт.TabIndex = 28;
            // 
            // checkEditРезультатПроведения
            // 
            this.checkEditРезультатПроведения.EditValue = true;
            this.checkEditРезультатПроведения.Location = new System.Drawing.Point(85, 433);
            this.checkEditРезультатПроведения.Name = "checkEditРезультатПроведения";
            this.checkEditРезультатПроведения.Properties.Caption = "Результат проведения";
            this.checkEditРезультатПроведения.Size = new System.Drawing.Size(139, 19);
            this.checkEditРезультатПроведения.StyleController = this.layoutControl1;
            this.checkEditРезультатПроведения.TabIndex = 27;
            // 
            // checkEditИзвещение
            // 
            this.checkEditИзвещение.EditValue = true;
            this.checkEditИзвещение.Location = new System.Drawing.Point(2, 433);
            this.checkEditИзвещение.Name = "checkEditИзвещение";
            this.checkEditИзвещение.Properties.Caption = "Извещение";
            this.checkEditИзвещение.Size = new System.Drawing.Size(79, 19);
            this.checkEditИзвещение.StyleController = this.layoutControl1;
            this.checkEditИзвещение.TabIndex = 26;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Location = new System.Drawing.Point(1050, 483);
            this.progressBarSave.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.ShowProgressInTaskBar = true;
            this.progressBarSave.ShowToolTips = false;
            this.progressBarSave.Size = new System.Drawing.Size(440, 18);
            this.progressBarSave.StyleController = this.layoutControl1;
            this.progressBarSave.TabIndex = 36;
            // 
            // labelControlParts
            // 
            this.labelControlParts.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlParts.Appearance.Options.UseFont = true;
            this.labelControlParts.Location = new System.Drawing.Point(2, 407);
            this.labelControlParts.Name = "labelControlParts";
            this.labelControlParts.Size = new System.Drawing.Size(315, 18);
            this.labelControlParts.StyleController = this.layoutControl1;
            this.labelControlParts.TabIndex = 25;
            this.labelControlParts.Text = "Выберите, какие данные требуется обновить";
            // 
            // dateEditДатаПо
            // 
            this.dateEditДатаПо.EditValue = null;
            this.dateEditДатаПо.EnterMoveNextControl = true;
            this.dateEditДатаПо.Location = new System.Drawing.Point(828, 65);
            this.dateEditДатаПо.MinimumSize = new System.Drawing.Size(98, 20);
            this.dateEditДатаПо.Name = "dateEditДатаПо";
            this.dateEditДатаПо.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаПо.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаПо.Size = new System.Drawing.Size(98, 20);
            this.dateEditДатаПо.StyleController = this.layoutControl1;
            this.dateEditДатаПо.TabIndex = 28;
            // 
            // dateEditДатаС
            // 
            this.dateEditДатаС.EditValue = null;
            this.dateEditДатаС.EnterMoveNextControl = true;
            this.dateEditДатаС.Location = new System.Drawing.Point(694, 65);
            this.dateEditДатаС.MinimumSize = new System.Drawing.Size(103, 20);
            this.dateEditДатаС.Name = "dateEditДатаС";
            this.dateEditДатаС.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаС.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditДатаС.Size = new System.Drawing.Size(103, 20);
            this.dateEditДатаС.StyleController = this.layoutControl1;
            this.dateEditДатаС.TabIndex = 27;
            // 
            // simpleButtonЗаказчикЛупа
            // 
            this.simpleButtonЗаказчикЛупа.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonЗаказчикЛупа.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.search_16;
            this.simpleButtonЗаказчикЛупа.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonЗаказчикЛупа.Location = new System.Drawing.Point(902, 37);
            this.simpleButtonЗаказчикЛупа.Name = "simpleButtonЗаказчикЛупа";
            this.simpleButtonЗаказчикЛупа.Size = new System.Drawing.Size(24, 24);
            this.simpleButtonЗаказчикЛупа.StyleController = this.layoutControl1;
            toolTipItem3.Text = "Поиск заказчика по ИНН и КПП";
            superToolTip3.Items.Add(toolTipItem3);
            this.simpleButtonЗаказчикЛупа.SuperTip = superToolTip3;
            this.simpleButtonЗаказчикЛупа.TabIndex = 26;
            // 
            // labelControlНайденоИВыбраноКоличествоЗакупок
            // 
            this.labelControlНайденоИВыбраноКоличествоЗакупок.Location = new System.Drawing.Point(88, 168);
            this.labelControlНайденоИВыбраноКоличествоЗакупок.Name = "labelControlНайденоИВыбраноКоличествоЗакупок";
            this.labelControlНайденоИВыбраноКоличествоЗакупок.Size = new System.Drawing.Size(113, 13);
            this.labelControlНайденоИВыбраноКоличествоЗакупок.StyleController = this.layoutControl1;
            this.labelControlНайденоИВыбраноКоличествоЗакупок.TabIndex = 4;
            this.labelControlНайденоИВыбраноКоличествоЗакупок.Text = "(Всего: 0, выбрано: 0)";
            // 
            // labelControlSearchParams
            // 
            this.labelControlSearchParams.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlSearchParams.Appearance.Options.UseFont = true;
            this.labelControlSearchParams.Location = new System.Drawing.Point(1, 13);
            this.labelControlSearchParams.Name = "labelControlSearchParams";
            this.labelControlSearchParams.Size = new System.Drawing.Size(270, 18);
            this.labelControlSearchParams.StyleController = this.layoutControl1;
            this.labelControlSearchParams.TabIndex = 24;
            this.labelControlSearchParams.Text = "Задайте условия поиска закупок в ЕИС";
            // 
            // checkEdit223Фз
            // 
            this.checkEdit223Фз.Location = new System.Drawing.Point(228, 89);
            this.checkEdit223Фз.Name = "checkEdit223Фз";
            this.checkEdit223Фз.Properties.Caption = "223-ФЗ";
            this.checkEdit223Фз.Size = new System.Drawing.Size(143, 19);
            this.checkEdit223Фз.StyleController = this.layoutControl1;
            this.checkEdit223Фз.TabIndex = 23;
            this.checkEdit223Фз.CheckedChanged += new System.EventHandler(this.CheckEdit223Фз_CheckedChanged);
            // 
            // checkEdit44Фз
            // 
            this.checkEdit44Фз.Location = new System.Drawing.Point(90, 89);
            this.checkEdit44Фз.Name = "checkEdit44Фз";
            this.checkEdit44Фз.Properties.Caption = "44-ФЗ";
            this.checkEdit44Фз.Size = new System.Drawing.Size(114, 19);
            this.checkEdit44Фз.StyleController = this.layoutControl1;
            this.checkEdit44Фз.TabIndex = 22;
            this.checkEdit44Фз.CheckedChanged += new System.EventHandler(this.CheckEdit44Фз_CheckedChanged);
            // 
            // simpleButtonЗагрузить
            // 
            this.simpleButtonЗагрузить.Location = new System.Drawing.Point(2, 477);
            this.simpleButtonЗагрузить.MinimumSize = new System.Drawing.Size(0, 25);
            this.simpleButtonЗагрузить.Name = "simpleButtonЗагрузить";
            this.simpleButtonЗагрузить.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.simpleButtonЗагрузить.Size = new System.Drawing.Size(73, 25);
            this.simpleButtonЗагрузить.StyleController = this.layoutControl1;
            toolTipItem4.Text = "Загрузить закупки из ЕИС и сохранить в базу данных Эконом-Эксперт";
            superToolTip4.Items.Add(toolTipItem4);
            this.simpleButtonЗагрузить.SuperTip = superToolTip4;
            this.simpleButtonЗагрузить.TabIndex = 19;
            this.simpleButtonЗагрузить.Text = "Загрузить";
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(2, 188);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(1488, 205);
            this.gridControl1.TabIndex = 12;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // progressBarSearch
            // 
            this.progressBarSearch.Location = new System.Drawing.Point(419, 130);
            this.progressBarSearch.Margin = new System.Windows.Forms.Padding(0);
            this.progressBarSearch.Name = "progressBarSearch";
            this.progressBarSearch.ShowProgressInTaskBar = true;
            this.progressBarSearch.ShowToolTips = false;
            this.progressBarSearch.Size = new System.Drawing.Size(1071, 18);
            this.progressBarSearch.StyleController = this.layoutControl1;
            this.progressBarSearch.TabIndex = 10;
            // 
            // buttonCancelSearch
            // 
            this.buttonCancelSearch.Location = new System.Drawing.Point(126, 127);
            this.buttonCancelSearch.Name = "buttonCancelSearch";
            this.buttonCancelSearch.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.buttonCancelSearch.Size = new System.Drawing.Size(125, 25);
            this.buttonCancelSearch.StyleController = this.layoutControl1;
            this.buttonCancelSearch.TabIndex = 9;
            this.buttonCancelSearch.Text = "Отменить поиск";
            // 
            // buttonНайти
            // 
            this.buttonНайти.Location = new System.Drawing.Point(2, 127);
            this.buttonНайти.Name = "buttonНайти";
            this.buttonНайти.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.buttonНайти.Size = new System.Drawing.Size(120, 25);
            this.buttonНайти.StyleController = this.layoutControl1;
            this.buttonНайти.TabIndex = 9;
            this.buttonНайти.Text = "Найти закупки";
            // 
            // comboBoxEditСвойствоДляФильтра
            // 
            this.comboBoxEditСвойствоДляФильтра.Location = new System.Drawing.Point(88, 65);
            this.comboBoxEditСвойствоДляФильтра.Name = "comboBoxEditСвойствоДляФильтра";
            this.comboBoxEditСвойствоДляФильтра.Properties.AutoComplete = false;
            this.comboBoxEditСвойствоДляФильтра.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditСвойствоДляФильтра.Properties.DropDownRows = 5;
            this.comboBoxEditСвойствоДляФильтра.Properties.Items.AddRange(new object[] {
            "Дата заключения контракта",
            "Дата публикации",
            "Дата оплаты/поставки",
            " "});
            this.comboBoxEditСвойствоДляФильтра.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEditСвойствоДляФильтра.Size = new System.Drawing.Size(582, 20);
            this.comboBoxEditСвойствоДляФильтра.StyleController = this.layoutControl1;
            this.comboBoxEditСвойствоДляФильтра.TabIndex = 6;
            // 
            // dxLookupControlЗаказчик1
            // 
            this.dxLookupControlЗаказчик1.Location = new System.Drawing.Point(88, 39);
            this.dxLookupControlЗаказчик1.Margin = new System.Windows.Forms.Padding(0);
            this.dxLookupControlЗаказчик1.Name = "dxLookupControlЗаказчик1";
            this.dxLookupControlЗаказчик1.SelectedItem = null;
            this.dxLookupControlЗаказчик1.ShowToolTips = true;
            this.dxLookupControlЗаказчик1.Size = new System.Drawing.Size(810, 24);
            this.dxLookupControlЗаказчик1.SupressChangeEventOnAssign = false;
            this.dxLookupControlЗаказчик1.SupressRedundantEventOnSelect = false;
            this.dxLookupControlЗаказчик1.TabIndex = 4;
            this.dxLookupControlЗаказчик1.ToolTipController = null;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemСвойствоДляФильтра,
            this.layoutControlItem5,
            this.layoutControlItemЗаказчик,
            this.emptySpaceItem7,
            this.layoutControlItem1,
            this.layoutControlItem8,
            this.emptySpaceItem2,
            this.emptySpaceItem12,
            this.layoutControlItemProgressBarSearch,
            this.layoutControlItem9,
            this.layoutControlItem3,
            this.emptySpaceItem3,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem14,
            this.emptySpaceItem13,
            this.layoutControlItemSearchButton,
            this.layoutControlItemCancelSearch,
            this.layoutControlItemSearchProgressLabel,
            this.emptySpaceItem1,
            this.emptySpaceItem6,
            this.emptySpaceItem5,
            this.emptySpaceItem11,
            this.emptySpaceItem8,
            this.emptySpaceItem14,
            this.emptySpaceItem9,
            this.layoutControlItemАвтозагрузкаВключена,
            this.layoutControlItem6,
            this.emptySpaceItem15,
            this.layoutControlItemForЗагрузкаProgressLabel,
            this.layoutControlItemProgressBarSave,
            this.emptySpaceItem4,
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.layoutControlItem16,
            this.layoutControlItem15,
            this.layoutControlItem13,
            this.layoutControlItem12,
            this.layoutControlItem4,
            this.layoutControlItemForSaveResultLabel,
            this.layoutControlItemПораСоздатьКонтракты});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(1492, 506);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItemСвойствоДляФильтра
            // 
            this.layoutControlItemСвойствоДляФильтра.Control = this.comboBoxEditСвойствоДляФильтра;
            this.layoutControlItemСвойствоДляФильтра.Location = new System.Drawing.Point(0, 63);
            this.layoutControlItemСвойствоДляФильтра.Name = "layoutControlItemСвойствоДляФильтра";
            this.layoutControlItemСвойствоДляФильтра.Size = new System.Drawing.Size(672, 24);
            this.layoutControlItemСвойствоДляФильтра.Text = "Фильтровать по";
            this.layoutControlItemСвойствоДляФильтра.TextSize = new System.Drawing.Size(83, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl1;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 186);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(1492, 209);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem5.TrimClientAreaToControl = false;
            // 
            // layoutControlItemЗаказчик
            // 
            this.layoutControlItemЗаказчик.Control = this.dxLookupControlЗаказчик1;
            this.layoutControlItemЗаказчик.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemЗаказчик.Location = new System.Drawing.Point(0, 35);
            this.layoutControlItemЗаказчик.MaxSize = new System.Drawing.Size(1000, 28);
            this.layoutControlItemЗаказчик.MinSize = new System.Drawing.Size(300, 28);
            this.layoutControlItemЗаказчик.Name = "layoutControlItemЗаказчик";
            this.layoutControlItemЗаказчик.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 0);
            this.layoutControlItemЗаказчик.Size = new System.Drawing.Size(900, 28);
            this.layoutControlItemЗаказчик.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemЗаказчик.Text = "Заказчик";
            this.layoutControlItemЗаказчик.TextSize = new System.Drawing.Size(83, 13);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 87);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(88, 24);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(88, 24);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(88, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.Text = "Закон";
            this.emptySpaceItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            this.emptySpaceItem7.TextVisible = true;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit44Фз;
            this.layoutControlItem1.Location = new System.Drawing.Point(88, 87);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(64, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(118, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.checkEdit223Фз;
            this.layoutControlItem8.Location = new System.Drawing.Point(206, 87);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(91, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(167, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Spacing = new DevExpress.XtraLayout.Utils.Padding(20, 0, 0, 0);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(373, 87);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(555, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem12.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem12.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(1492, 10);
            this.emptySpaceItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemProgressBarSearch
            // 
            this.layoutControlItemProgressBarSearch.Control = this.progressBarSearch;
            this.layoutControlItemProgressBarSearch.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemProgressBarSearch.FillControlToClientArea = false;
            this.layoutControlItemProgressBarSearch.Location = new System.Drawing.Point(417, 125);
            this.layoutControlItemProgressBarSearch.MinSize = new System.Drawing.Size(54, 18);
            this.layoutControlItemProgressBarSearch.Name = "layoutControlItemProgressBarSearch";
            this.layoutControlItemProgressBarSearch.Size = new System.Drawing.Size(1075, 29);
            this.layoutControlItemProgressBarSearch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemProgressBarSearch.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemProgressBarSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgressBarSearch.TextToControlDistance = 0;
            this.layoutControlItemProgressBarSearch.TextVisible = false;
            this.layoutControlItemProgressBarSearch.TrimClientAreaToControl = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.labelControlSearchParams;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItem9.FillControlToClientArea = false;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 10);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 25);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(308, 25);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem9.Size = new System.Drawing.Size(928, 25);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem9.TrimClientAreaToControl = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonЗаказчикЛупа;
            this.layoutControlItem3.Location = new System.Drawing.Point(900, 35);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(28, 28);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(28, 28);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 113);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 12);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(1492, 12);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.dateEditДатаС;
            this.layoutControlItem10.Location = new System.Drawing.Point(672, 63);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(127, 24);
            this.layoutControlItem10.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem10.Text = "с";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(5, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.dateEditДатаПо;
            this.layoutControlItem11.Location = new System.Drawing.Point(799, 63);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.ShowInCustomizationForm = false;
            this.layoutControlItem11.Size = new System.Drawing.Size(129, 24);
            this.layoutControlItem11.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.layoutControlItem11.Text = "по";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(12, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            this.layoutControlItem11.TrimClientAreaToControl = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.labelControlНайденоИВыбраноКоличествоЗакупок;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 166);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 5);
            this.layoutControlItem14.Size = new System.Drawing.Size(203, 20);
            this.layoutControlItem14.Text = "Закупки из ЕИС";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(83, 13);
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.Location = new System.Drawing.Point(203, 166);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(1289, 20);
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemSearchButton
            // 
            this.layoutControlItemSearchButton.Control = this.buttonНайти;
            this.layoutControlItemSearchButton.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItemSearchButton.MaxSize = new System.Drawing.Size(124, 29);
            this.layoutControlItemSearchButton.MinSize = new System.Drawing.Size(107, 29);
            this.layoutControlItemSearchButton.Name = "layoutControlItemSearchButton";
            this.layoutControlItemSearchButton.Size = new System.Drawing.Size(124, 29);
            this.layoutControlItemSearchButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSearchButton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSearchButton.TextVisible = false;
            this.layoutControlItemSearchButton.TrimClientAreaToControl = false;
            // 
            // layoutControlItemCancelSearch
            // 
            this.layoutControlItemCancelSearch.Control = this.buttonCancelSearch;
            this.layoutControlItemCancelSearch.Location = new System.Drawing.Point(124, 125);
            this.layoutControlItemCancelSearch.MaxSize = new System.Drawing.Size(129, 29);
            this.layoutControlItemCancelSearch.MinSize = new System.Drawing.Size(129, 29);
            this.layoutControlItemCancelSearch.Name = "layoutControlItemCancelSearch";
            this.layoutControlItemCancelSearch.Size = new System.Drawing.Size(129, 29);
            this.layoutControlItemCancelSearch.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancelSearch.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancelSearch.TextVisible = false;
            this.layoutControlItemCancelSearch.TrimClientAreaToControl = false;
            // 
            // layoutControlItemSearchProgressLabel
            // 
            this.layoutControlItemSearchProgressLabel.Control = this.labelControlSearchProgress;
            this.layoutControlItemSearchProgressLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemSearchProgressLabel.FillControlToClientArea = false;
            this.layoutControlItemSearchProgressLabel.Location = new System.Drawing.Point(253, 125);
            this.layoutControlItemSearchProgressLabel.MaxSize = new System.Drawing.Size(164, 0);
            this.layoutControlItemSearchProgressLabel.MinSize = new System.Drawing.Size(136, 17);
            this.layoutControlItemSearchProgressLabel.Name = "layoutControlItemSearchProgressLabel";
            this.layoutControlItemSearchProgressLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemSearchProgressLabel.Size = new System.Drawing.Size(164, 29);
            this.layoutControlItemSearchProgressLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSearchProgressLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSearchProgressLabel.TextVisible = false;
            this.layoutControlItemSearchProgressLabel.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 154);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 12);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(1492, 12);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.Location = new System.Drawing.Point(844, 405);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(648, 74);
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 395);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(1492, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.Location = new System.Drawing.Point(948, 89);
            this.emptySpaceItem11.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(544, 24);
            this.emptySpaceItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.Location = new System.Drawing.Point(928, 10);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(150, 0);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(20, 10);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(20, 103);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.Location = new System.Drawing.Point(948, 10);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(188, 26);
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.Location = new System.Drawing.Point(948, 36);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(544, 53);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemАвтозагрузкаВключена
            // 
            this.layoutControlItemАвтозагрузкаВключена.Control = this.labelControlАвтозагрузкаВключена;
            this.layoutControlItemАвтозагрузкаВключена.FillControlToClientArea = false;
            this.layoutControlItemАвтозагрузкаВключена.Location = new System.Drawing.Point(1136, 10);
            this.layoutControlItemАвтозагрузкаВключена.Name = "layoutControlItemАвтозагрузкаВключена";
            this.layoutControlItemАвтозагрузкаВключена.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 5, 2, 2);
            this.layoutControlItemАвтозагрузкаВключена.ShowInCustomizationForm = false;
            this.layoutControlItemАвтозагрузкаВключена.Size = new System.Drawing.Size(310, 26);
            this.layoutControlItemАвтозагрузкаВключена.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItemАвтозагрузкаВключена.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemАвтозагрузкаВключена.TextToControlDistance = 0;
            this.layoutControlItemАвтозагрузкаВключена.TextVisible = false;
            this.layoutControlItemАвтозагрузкаВключена.TrimClientAreaToControl = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.hintButton2;
            this.layoutControlItem6.Location = new System.Drawing.Point(1446, 10);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(26, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem15
            // 
            this.emptySpaceItem15.AllowHotTrack = false;
            this.emptySpaceItem15.Location = new System.Drawing.Point(1472, 10);
            this.emptySpaceItem15.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem15.MinSize = new System.Drawing.Size(20, 10);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(20, 26);
            this.emptySpaceItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemForЗагрузкаProgressLabel
            // 
            this.layoutControlItemForЗагрузкаProgressLabel.Control = this.labelControlЗагрузкаProgress;
            this.layoutControlItemForЗагрузкаProgressLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemForЗагрузкаProgressLabel.FillControlToClientArea = false;
            this.layoutControlItemForЗагрузкаProgressLabel.Location = new System.Drawing.Point(844, 479);
            this.layoutControlItemForЗагрузкаProgressLabel.MaxSize = new System.Drawing.Size(204, 0);
            this.layoutControlItemForЗагрузкаProgressLabel.MinSize = new System.Drawing.Size(195, 17);
            this.layoutControlItemForЗагрузкаProgressLabel.Name = "layoutControlItemForЗагрузкаProgressLabel";
            this.layoutControlItemForЗагрузкаProgressLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 2, 2, 2);
            this.layoutControlItemForЗагрузкаProgressLabel.Size = new System.Drawing.Size(204, 27);
            this.layoutControlItemForЗагрузкаProgressLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemForЗагрузкаProgressLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemForЗагрузкаProgressLabel.TextVisible = false;
            this.layoutControlItemForЗагрузкаProgressLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemProgressBarSave
            // 
            this.layoutControlItemProgressBarSave.Control = this.progressBarSave;
            this.layoutControlItemProgressBarSave.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItemProgressBarSave.FillControlToClientArea = false;
            this.layoutControlItemProgressBarSave.Location = new System.Drawing.Point(1048, 479);
            this.layoutControlItemProgressBarSave.MaxSize = new System.Drawing.Size(0, 27);
            this.layoutControlItemProgressBarSave.MinSize = new System.Drawing.Size(54, 27);
            this.layoutControlItemProgressBarSave.Name = "layoutControlItemProgressBarSave";
            this.layoutControlItemProgressBarSave.Size = new System.Drawing.Size(444, 27);
            this.layoutControlItemProgressBarSave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemProgressBarSave.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemProgressBarSave.TextVisible = false;
            this.layoutControlItemProgressBarSave.TrimClientAreaToControl = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 454);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(425, 20);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(425, 20);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControlParts;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 405);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(319, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.hintButton1;
            this.layoutControlItem7.Location = new System.Drawing.Point(319, 405);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(106, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEditПоставки;
            this.layoutControlItem16.Location = new System.Drawing.Point(301, 431);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(124, 23);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEditКонтракт;
            this.layoutControlItem15.Location = new System.Drawing.Point(226, 431);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(75, 23);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEditРезультатПроведения;
            this.layoutControlItem13.Location = new System.Drawing.Point(83, 431);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(143, 23);
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEditИзвещение;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 431);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(83, 23);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.simpleButtonЗагрузить;
            this.layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem4.FillControlToClientArea = false;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 474);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(105, 32);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(71, 29);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(77, 32);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.TrimClientAreaToControl = false;
            // 
            // layoutControlItemForSaveResultLabel
            // 
            this.layoutControlItemForSaveResultLabel.Control = this.labelControlSaveResult;
            this.layoutControlItemForSaveResultLabel.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.layoutControlItemForSaveResultLabel.FillControlToClientArea = false;
            this.layoutControlItemForSaveResultLabel.Location = new System.Drawing.Point(77, 474);
            this.layoutControlItemForSaveResultLabel.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItemForSaveResultLabel.MinSize = new System.Drawing.Size(211, 32);
            this.layoutControlItemForSaveResultLabel.Name = "layoutControlItemForSaveResultLabel";
            this.layoutControlItemForSaveResultLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 4, 4, 4);
            this.layoutControlItemForSaveResultLabel.Size = new System.Drawing.Size(348, 32);
            this.layoutControlItemForSaveResultLabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemForSaveResultLabel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemForSaveResultLabel.TextVisible = false;
            this.layoutControlItemForSaveResultLabel.TrimClientAreaToControl = false;
            // 
            // layoutControlItemПораСоздатьКонтракты
            // 
            this.layoutControlItemПораСоздатьКонтракты.Control = this.баннерСКнопкой1;
            this.layoutControlItemПораСоздатьКонтракты.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItemПораСоздатьКонтракты.FillControlToClientArea = false;
            this.layoutControlItemПораСоздатьКонтракты.Location = new System.Drawing.Point(425, 405);
            this.layoutControlItemПораСоздатьКонтракты.MinSize = new System.Drawing.Size(360, 54);
            this.layoutControlItemПораСоздатьКонтракты.Name = "layoutControlItemПораСоздатьКонтракты";
            this.layoutControlItemПораСоздатьКонтракты.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItemПораСоздатьКонтракты.Size = new System.Drawing.Size(419, 101);
            this.layoutControlItemПораСоздатьКонтракты.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemПораСоздатьКонтракты.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemПораСоздатьКонтракты.TextVisible = false;
            this.layoutControlItemПораСоздатьКонтракты.TrimClientAreaToControl = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(50, 20);
            // 
            // ЗагрузкаЗакупокИзЕисПоискControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.Name = "ЗагрузкаЗакупокИзЕисПоискControl";
            this.Size = new System.Drawing.Size(1492, 506);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditПоставки.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditКонтракт.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditРезультатПроведения.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditИзвещение.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarSave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПо.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаПо.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаС.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditДатаС.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit223Фз.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit44Фз.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditСвойствоДляФильтра.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemСвойствоДляФильтра)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗаказчик)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgressBarSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSearchButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancelSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSearchProgressLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemАвтозагрузкаВключена)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemForЗагрузкаProgressLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProgressBarSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemForSaveResultLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПораСоздатьКонтракты)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private Mirivex.Controls.DXLookupControls.DXLookupControlЗаказчик dxLookupControlЗаказчик1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗаказчик;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditСвойствоДляФильтра;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemСвойствоДляФильтра;
        private DevExpress.XtraEditors.ProgressBarControl progressBarSearch;
        private DevExpress.XtraEditors.SimpleButton buttonНайти;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSearchButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgressBarSearch;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton buttonCancelSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancelSearch;
        private DevExpress.XtraEditors.SimpleButton simpleButtonЗагрузить;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraEditors.CheckEdit checkEdit223Фз;
        private DevExpress.XtraEditors.CheckEdit checkEdit44Фз;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraEditors.LabelControl labelControlSearchParams;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonЗаказчикЛупа;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.DateEdit dateEditДатаС;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.DateEdit dateEditДатаПо;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.LabelControl labelControlНайденоИВыбраноКоличествоЗакупок;
        private DevExpress.XtraEditors.CheckEdit checkEditПоставки;
        private DevExpress.XtraEditors.CheckEdit checkEditКонтракт;
        private DevExpress.XtraEditors.CheckEdit checkEditРезультатПроведения;
        private DevExpress.XtraEditors.CheckEdit checkEditИзвещение;
        private DevExpress.XtraEditors.LabelControl labelControlParts;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private Mirivex.Controls.HintButton hintButton1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraEditors.ProgressBarControl progressBarSave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProgressBarSave;
        private DevExpress.XtraEditors.LabelControl labelControlSearchProgress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSearchProgressLabel;
        private DevExpress.XtraEditors.LabelControl labelControlЗагрузкаProgress;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemForЗагрузкаProgressLabel;
        private DevExpress.XtraEditors.LabelControl labelControlSaveResult;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemForSaveResultLabel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraEditors.LabelControl labelControlАвтозагрузкаВключена;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemАвтозагрузкаВключена;
        private Mirivex.Controls.HintButton hintButton2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
        private Costs.Presentation.Forms.ЗагрузкаЗакупокИзЕис.БаннерСКнопкой баннерСКнопкой1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПораСоздатьКонтракты;
    }
}
