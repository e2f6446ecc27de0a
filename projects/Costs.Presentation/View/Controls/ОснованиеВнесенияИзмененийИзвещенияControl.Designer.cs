namespace Costs.Presentation.View.Controls
{
    partial class ОснованиеВнесенияИзмененийИзвещенияControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.поРешениюЗаказчикаPage = new DevExpress.XtraTab.XtraTabPage();
            this.датаПринятияРешенияDate = new Mirivex.Controls.DateTimeControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.поРешениюСудаPage = new DevExpress.XtraTab.XtraTabPage();
            this.датаДокументаСудебногоРешенияDate = new Mirivex.Controls.DateTimeControl();
            this.номерДокументаСудебногоРешенияTextBox = new DevExpress.XtraEditors.TextEdit();
            this.наименованиеДокументаСудебногоРешенияTextBox = new DevExpress.XtraEditors.TextEdit();
            this.наименованиеСудебногоОрганаTextBox = new DevExpress.XtraEditors.TextEdit();
            this.lablel5 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.lable2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.поПредписаниюPage = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.предписаниеПрисутствуетPage = new DevExpress.XtraTab.XtraTabPage();
            this.номерПредписанияTextBox = new DevExpress.XtraEditors.TextEdit();
            this.номерРезультатаКонтроляText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.предписанияНетВРеестреPage = new DevExpress.XtraTab.XtraTabPage();
            this.видОрганаКонтроляComboBox = new System.Windows.Forms.ComboBox();
            this.датаДокументаDate = new Mirivex.Controls.DateTimeControl();
            this.номерДокументаText = new DevExpress.XtraEditors.TextEdit();
            this.наименованиеДокументаText = new DevExpress.XtraEditors.TextEdit();
            this.наименованиеОрганаКонтроляText = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.предписанияНетВреестреCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.reasonTypeComboBox = new System.Windows.Forms.ComboBox();
            this.labelControlПричинаОтмены = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
            this.xtraTabControl.SuspendLayout();
            this.поРешениюЗаказчикаPage.SuspendLayout();
            this.поРешениюСудаPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаСудебногоРешенияTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеДокументаСудебногоРешенияTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеСудебногоОрганаTextBox.Properties)).BeginInit();
            this.поПредписаниюPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.предписаниеПрисутствуетPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерПредписанияTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерРезультатаКонтроляText.Properties)).BeginInit();
            this.предписанияНетВРеестреPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеДокументаText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеОрганаКонтроляText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.предписанияНетВреестреCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl
            // 
            this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl.Location = new System.Drawing.Point(0, 38);
            this.xtraTabControl.Name = "xtraTabControl";
            this.xtraTabControl.SelectedTabPage = this.поРешениюЗаказчикаPage;
            this.xtraTabControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl.Size = new System.Drawing.Size(533, 293);
            this.xtraTabControl.TabIndex = 0;
            this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.поРешениюЗаказчикаPage,
            this.поРешениюСудаPage,
            this.поПредписаниюPage});
            // 
            // поРешениюЗаказчикаPage
            // 
            this.поРешениюЗаказчикаPage.Controls.Add(this.датаПринятияРешенияDate);
            this.поРешениюЗаказчикаPage.Controls.Add(this.labelControl2);
            this.поРешениюЗаказчикаPage.Name = "поРешениюЗаказчикаPage";
            this.поРешениюЗаказчикаPage.Size = new System.Drawing.Size(527, 287);
            this.поРешениюЗаказчикаPage.Text = "По решению заказчика";
            // 
            // датаПринятияРешенияDate
            // 
            this.датаПринятияРешенияDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаПринятияРешенияDate.Location = new System.Drawing.Point(170, 28);
            this.датаПринятияРешенияDate.MinimumSize = new System.Drawing.Size(80, 20);
            this.датаПринятияРешенияDate.MinValue = new System.DateTime(((long)(0)));
            this.датаПринятияРешенияDate.Name = "датаПринятияРешенияDate";
            this.датаПринятияРешенияDate.Size = new System.Drawing.Size(209, 20);
            this.датаПринятияРешенияDate.TabIndex = 1;
            this.датаПринятияРешенияDate.Value = null;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(15, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(144, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Дата принятия решения:";
            // 
            // поРешениюСудаPage
            // 
            this.поРешениюСудаPage.Controls.Add(this.датаДокументаСудебногоРешенияDate);
            this.поРешениюСудаPage.Controls.Add(this.номерДокументаСудебногоРешенияTextBox);
            this.поРешениюСудаPage.Controls.Add(this.наименованиеДокументаСудебногоРешенияTextBox);
            this.поРешениюСудаPage.Controls.Add(this.наименованиеСудебногоОрганаTextBox);
            this.поРешениюСудаPage.Controls.Add(this.lablel5);
            this.поРешениюСудаPage.Controls.Add(this.label4);
            this.поРешениюСудаPage.Controls.Add(this.lable2);
            this.поРешениюСудаPage.Controls.Add(this.labelControl3);
            this.поРешениюСудаPage.Name = "поРешениюСудаPage";
            this.поРешениюСудаPage.Size = new System.Drawing.Size(527, 287);
            this.поРешениюСудаPage.Text = "По решению суда";
            // 
            // датаДокументаСудебногоРешенияDate
            // 
            this.датаДокументаСудебногоРешенияDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаДокументаСудебногоРешенияDate.Location = new System.Drawing.Point(219, 141);
            this.датаДокументаСудебногоРешенияDate.MinimumSize = new System.Drawing.Size(80, 20);
            this.датаДокументаСудебногоРешенияDate.MinValue = new System.DateTime(((long)(0)));
            this.датаДокументаСудебногоРешенияDate.Name = "датаДокументаСудебногоРешенияDate";
            this.датаДокументаСудебногоРешенияDate.Size = new System.Drawing.Size(174, 20);
            this.датаДокументаСудебногоРешенияDate.TabIndex = 3;
            this.датаДокументаСудебногоРешенияDate.Value = null;
            // 
            // номерДокументаСудебногоРешенияTextBox
            // 
            this.номерДокументаСудебногоРешенияTextBox.Location = new System.Drawing.Point(219, 105);
            this.номерДокументаСудебногоРешенияTextBox.Name = "номерДокументаСудебногоРешенияTextBox";
            this.номерДокументаСудебногоРешенияTextBox.Size = new System.Drawing.Size(291, 20);
            this.номерДокументаСудебногоРешенияTextBox.TabIndex = 2;
            // 
            // наименованиеДокументаСудебногоРешенияTextBox
            // 
            this.наименованиеДокументаСудебногоРешенияTextBox.Location = new System.Drawing.Point(219, 64);
            this.наименованиеДокументаСудебногоРешенияTextBox.Name = "наименованиеДокументаСудебногоРешенияTextBox";
            this.наименованиеДокументаСудебногоРешенияTextBox.Size = new System.Drawing.Size(291, 20);
            this.наименованиеДокументаСудебногоРешенияTextBox.TabIndex = 2;
            // 
            // наименованиеСудебногоОрганаTextBox
            // 
            this.наименованиеСудебногоОрганаTextBox.Location = new System.Drawing.Point(219, 26);
            this.наименованиеСудебногоОрганаTextBox.Name = "наименованиеСудебногоОрганаTextBox";
            this.наименованиеСудебногоОрганаTextBox.Size = new System.Drawing.Size(291, 20);
            this.наименованиеСудебногоОрганаTextBox.TabIndex = 2;
            // 
            // lablel5
            // 
            this.lablel5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lablel5.Appearance.Options.UseFont = true;
            this.lablel5.Location = new System.Drawing.Point(15, 149);
            this.lablel5.Name = "lablel5";
            this.lablel5.Size = new System.Drawing.Size(103, 13);
            this.lablel5.TabIndex = 1;
            this.lablel5.Text = "Дата документа:";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Appearance.Options.UseFont = true;
            this.label4.Location = new System.Drawing.Point(15, 108);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Номер документа:";
            // 
            // lable2
            // 
            this.lable2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lable2.Appearance.Options.UseFont = true;
            this.lable2.Location = new System.Drawing.Point(15, 67);
            this.lable2.Name = "lable2";
            this.lable2.Size = new System.Drawing.Size(156, 13);
            this.lable2.TabIndex = 1;
            this.lable2.Text = "Наименование документа:";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(15, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(197, 13);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "Наименование судебного органа:";
            // 
            // поПредписаниюPage
            // 
            this.поПредписаниюPage.Controls.Add(this.xtraTabControl1);
            this.поПредписаниюPage.Controls.Add(this.panelControl2);
            this.поПредписаниюPage.Name = "поПредписаниюPage";
            this.поПредписаниюPage.Size = new System.Drawing.Size(527, 287);
            this.поПредписаниюPage.Text = "По предписанию";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 40);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.предписаниеПрисутствуетPage;
            this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new System.Drawing.Size(527, 247);
            this.xtraTabControl1.TabIndex = 1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.предписаниеПрисутствуетPage,
            this.предписанияНетВРеестреPage});
            // 
            // предписаниеПрисутствуетPage
            // 
            this.предписаниеПрисутствуетPage.Controls.Add(this.номерПредписанияTextBox);
            this.предписаниеПрисутствуетPage.Controls.Add(this.номерРезультатаКонтроляText);
            this.предписаниеПрисутствуетPage.Controls.Add(this.labelControl5);
            this.предписаниеПрисутствуетPage.Controls.Add(this.labelControl4);
            this.предписаниеПрисутствуетPage.Name = "предписаниеПрисутствуетPage";
            this.предписаниеПрисутствуетPage.Size = new System.Drawing.Size(521, 241);
            this.предписаниеПрисутствуетPage.Text = "Предписание есть в реестре результатов контроля";
            // 
            // номерПредписанияTextBox
            // 
            this.номерПредписанияTextBox.Location = new System.Drawing.Point(318, 60);
            this.номерПредписанияTextBox.Name = "номерПредписанияTextBox";
            this.номерПредписанияTextBox.Size = new System.Drawing.Size(191, 20);
            this.номерПредписанияTextBox.TabIndex = 4;
            // 
            // номерРезультатаКонтроляText
            // 
            this.номерРезультатаКонтроляText.Location = new System.Drawing.Point(318, 25);
            this.номерРезультатаКонтроляText.Name = "номерРезультатаКонтроляText";
            this.номерРезультатаКонтроляText.Size = new System.Drawing.Size(191, 20);
            this.номерРезультатаКонтроляText.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Location = new System.Drawing.Point(14, 60);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(119, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Номер предписания:";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(14, 25);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(171, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Номер реестровой записи результата контроля:";
            // 
            // предписанияНетВРеестреPage
            // 
            this.предписанияНетВРеестреPage.Controls.Add(this.видОрганаКонтроляComboBox);
            this.предписанияНетВРеестреPage.Controls.Add(this.датаДокументаDate);
            this.предписанияНетВРеестреPage.Controls.Add(this.номерДокументаText);
            this.предписанияНетВРеестреPage.Controls.Add(this.наименованиеДокументаText);
            this.предписанияНетВРеестреPage.Controls.Add(this.наименованиеОрганаКонтроляText);
            this.предписанияНетВРеестреPage.Controls.Add(this.labelControl6);
            this.предписанияНетВРеестреPage.Controls.Add(this.labelControl7);
            this.предписанияНетВРеестреPage.Controls.Add(this.labelControl10);
            this.предписанияНетВРеестреPage.Controls.Add(this.labelControl8);
            this.предписанияНетВРеестреPage.Controls.Add(this.labelControl9);
            this.предписанияНетВРеестреPage.Name = "предписанияНетВРеестреPage";
            this.предписанияНетВРеестреPage.Size = new System.Drawing.Size(521, 241);
            this.предписанияНетВРеестреPage.Text = "Предписания нет в реестре  результатов контроля";
            // 
            // видОрганаКонтроляComboBox
            // 
            this.видОрганаКонтроляComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.видОрганаКонтроляComboBox.FormattingEnabled = true;
            this.видОрганаКонтроляComboBox.Location = new System.Drawing.Point(217, 40);
            this.видОрганаКонтроляComboBox.Name = "видОрганаКонтроляComboBox";
            this.видОрганаКонтроляComboBox.Size = new System.Drawing.Size(291, 21);
            this.видОрганаКонтроляComboBox.TabIndex = 12;
            // 
            // датаДокументаDate
            // 
            this.датаДокументаDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.датаДокументаDate.Location = new System.Drawing.Point(217, 152);
            this.датаДокументаDate.MinimumSize = new System.Drawing.Size(80, 20);
            this.датаДокументаDate.MinValue = new System.DateTime(((long)(0)));
            this.датаДокументаDate.Name = "датаДокументаDate";
            this.датаДокументаDate.Size = new System.Drawing.Size(174, 20);
            this.датаДокументаDate.TabIndex = 11;
            this.датаДокументаDate.Value = null;
            // 
            // номерДокументаText
            // 
            this.номерДокументаText.Location = new System.Drawing.Point(217, 116);
            this.номерДокументаText.Name = "номерДокументаText";
            this.номерДокументаText.Size = new System.Drawing.Size(291, 20);
            this.номерДокументаText.TabIndex = 8;
            // 
            // наименованиеДокументаText
            // 
            this.наименованиеДокументаText.Location = new System.Drawing.Point(217, 75);
            this.наименованиеДокументаText.Name = "наименованиеДокументаText";
            this.наименованиеДокументаText.Size = new System.Drawing.Size(291, 20);
            this.наименованиеДокументаText.TabIndex = 9;
            // 
            // наименованиеОрганаКонтроляText
            // 
            this.наименованиеОрганаКонтроляText.Location = new System.Drawing.Point(217, 9);
            this.наименованиеОрганаКонтроляText.Name = "наименованиеОрганаКонтроляText";
            this.наименованиеОрганаКонтроляText.Size = new System.Drawing.Size(291, 20);
            this.наименованиеОрганаКонтроляText.TabIndex = 10;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Location = new System.Drawing.Point(13, 160);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(103, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "Дата документа:";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(13, 119);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(109, 13);
            this.labelControl7.TabIndex = 5;
            this.labelControl7.Text = "Номер документа:";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Location = new System.Drawing.Point(13, 43);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(128, 13);
            this.labelControl10.TabIndex = 6;
            this.labelControl10.Text = "Вид органа контроля:";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Location = new System.Drawing.Point(13, 78);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(156, 13);
            this.labelControl8.TabIndex = 6;
            this.labelControl8.Text = "Наименование документа:";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(13, 9);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(190, 13);
            this.labelControl9.TabIndex = 7;
            this.labelControl9.Text = "Наименование органа контроля:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.предписанияНетВреестреCheckBox);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(527, 40);
            this.panelControl2.TabIndex = 3;
            // 
            // предписанияНетВреестреCheckBox
            // 
            this.предписанияНетВреестреCheckBox.Location = new System.Drawing.Point(15, 11);
            this.предписанияНетВреестреCheckBox.Name = "предписанияНетВреестреCheckBox";
            this.предписанияНетВреестреCheckBox.Properties.Caption = "Предписание отсутствует в реестре результатов контроля";
            this.предписанияНетВреестреCheckBox.Size = new System.Drawing.Size(347, 19);
            this.предписанияНетВреестреCheckBox.TabIndex = 2;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.reasonTypeComboBox);
            this.panelControl1.Controls.Add(this.labelControlПричинаОтмены);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(533, 38);
            this.panelControl1.TabIndex = 2;
            // 
            // reasonTypeComboBox
            // 
            this.reasonTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.reasonTypeComboBox.FormattingEnabled = true;
            this.reasonTypeComboBox.Location = new System.Drawing.Point(150, 9);
            this.reasonTypeComboBox.Name = "reasonTypeComboBox";
            this.reasonTypeComboBox.Size = new System.Drawing.Size(291, 21);
            this.reasonTypeComboBox.TabIndex = 12;
            // 
            // labelControlПричинаОтмены
            // 
            this.labelControlПричинаОтмены.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlПричинаОтмены.Appearance.Options.UseFont = true;
            this.labelControlПричинаОтмены.Location = new System.Drawing.Point(16, 12);
            this.labelControlПричинаОтмены.Name = "labelControlПричинаОтмены";
            this.labelControlПричинаОтмены.Size = new System.Drawing.Size(115, 13);
            this.labelControlПричинаОтмены.TabIndex = 2;
            this.labelControlПричинаОтмены.Text = "Причина изменения:";
            // 
            // ОснованиеВнесенияИзмененийИзвещенияControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl);
            this.Controls.Add(this.panelControl1);
            this.Name = "ОснованиеВнесенияИзмененийИзвещенияControl";
            this.Size = new System.Drawing.Size(533, 331);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
            this.xtraTabControl.ResumeLayout(false);
            this.поРешениюЗаказчикаPage.ResumeLayout(false);
            this.поРешениюЗаказчикаPage.PerformLayout();
            this.поРешениюСудаPage.ResumeLayout(false);
            this.поРешениюСудаPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаСудебногоРешенияTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеДокументаСудебногоРешенияTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеСудебногоОрганаTextBox.Properties)).EndInit();
            this.поПредписаниюPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.предписаниеПрисутствуетPage.ResumeLayout(false);
            this.предписаниеПрисутствуетPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерПредписанияTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.номерРезультатаКонтроляText.Properties)).EndInit();
            this.предписанияНетВРеестреPage.ResumeLayout(false);
            this.предписанияНетВРеестреPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.номерДокументаText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеДокументаText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.наименованиеОрганаКонтроляText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.предписанияНетВреестреCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl;
        private DevExpress.XtraTab.XtraTabPage поРешениюЗаказчикаPage;
        private DevExpress.XtraTab.XtraTabPage поРешениюСудаPage;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlПричинаОтмены;
        private DevExpress.XtraTab.XtraTabPage поПредписаниюPage;
        private Mirivex.Controls.DateTimeControl датаПринятияРешенияDate;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lablel5;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl lable2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit номерДокументаСудебногоРешенияTextBox;
        private DevExpress.XtraEditors.TextEdit наименованиеДокументаСудебногоРешенияTextBox;
        private DevExpress.XtraEditors.TextEdit наименованиеСудебногоОрганаTextBox;
        private Mirivex.Controls.DateTimeControl датаДокументаСудебногоРешенияDate;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage предписаниеПрисутствуетPage;
        private DevExpress.XtraTab.XtraTabPage предписанияНетВРеестреPage;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit предписанияНетВреестреCheckBox;
        private DevExpress.XtraEditors.TextEdit номерПредписанияTextBox;
        private DevExpress.XtraEditors.TextEdit номерРезультатаКонтроляText;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit номерДокументаText;
        private DevExpress.XtraEditors.TextEdit наименованиеДокументаText;
        private DevExpress.XtraEditors.TextEdit наименованиеОрганаКонтроляText;
        private System.Windows.Forms.ComboBox видОрганаКонтроляComboBox;
        private Mirivex.Controls.DateTimeControl датаДокументаDate;
        private System.Windows.Forms.ComboBox reasonTypeComboBox;
    }
}
