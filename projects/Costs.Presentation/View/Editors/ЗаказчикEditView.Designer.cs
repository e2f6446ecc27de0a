using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Mirivex.Controls;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Controls.EditableDxGrid;

namespace Costs.Presentation.View.Editors
{
    partial class ЗаказчикEditView
    {
        /// <summary>
        /// Builds the customer form: five tabs (organization, contact information, budgets, annual
        /// purchase volume, EIS credentials), each field with its caption on the left and, where
        /// the field has one, its hint button on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);

            this.наименованиеTextBox = new System.Windows.Forms.TextBox();
            this.cbРоль = new ComboBoxEdit();
            this.lcОрганизация = new DXLookupControlЗаказчик();
            this.иннTextBox = new System.Windows.Forms.TextBox();
            this.кппTextBox = new System.Windows.Forms.TextBox();
            this.searchButton = new SimpleButton();
            this.огрнTextBox = new System.Windows.Forms.TextBox();
            this.реестровыйНомерTextBox = new System.Windows.Forms.TextBox();
            this.hintButtonКодСПЗ = new HintButton();
            this.икоTextBox = new System.Windows.Forms.TextBox();
            this.hintButtonИКО = new HintButton();
            this.ИКУtextBox = new System.Windows.Forms.TextBox();
            this.hintButtonИКУ = new HintButton();
            this.окпоTextBox = new System.Windows.Forms.TextBox();
            this.октмоTextBox = new System.Windows.Forms.TextBox();
            this.textBoxОКТМО_ППО = new System.Windows.Forms.TextBox();
            this.hintButtonОКТМО_ППО = new HintButton();
            this.классификаторSelectSingleControlОКАТО = new КлассификаторSelectSingleControl();
            this.классификаторSelectSingleControlОКФС = new КлассификаторSelectSingleControl();
            this.оргПравоваяФормаSelectSingleControl = new КлассификаторSelectSingleControl();
            this.классификаторSelectSingleControlТипОрганизации = new КлассификаторSelectSingleControl();
            this.УровеньОрганизацииComboBox = new System.Windows.Forms.ComboBox();
            this.УровеньОрганизацииComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.публичноПравовоеОбразованиеTextBox = new System.Windows.Forms.TextBox();
            this.руководительTextBox = new System.Windows.Forms.TextBox();
            this.датаПостановкиНаУчетDate = new DateTimeControl();
            this.spinEditЧасоваяЗона = new SpinEdit();
            this.checkBox5PercentRestriction = new CheckEdit();
            this.checkEditЕстьСчета80и90 = new CheckEdit();
            this.checkEditЗадатьСпециализированнуюОрганизацию = new CheckEdit();
            this.dxLookupControlСпециализированнаяОрганизация = new DXLookupControlЗаказчик();

            this.SurnameBox = new System.Windows.Forms.TextBox();
            this.NameBox = new System.Windows.Forms.TextBox();
            this.MiddleNameBox = new System.Windows.Forms.TextBox();
            this.ContactPhoneBox = new System.Windows.Forms.TextBox();
            this.FaxBox = new System.Windows.Forms.TextBox();
            this.EmailBox = new System.Windows.Forms.TextBox();
            this.адресTextBox = new System.Windows.Forms.TextBox();
            this.контактнаяИнформацияДополнительноTextBox = new System.Windows.Forms.TextBox();

            this.объемЗакупокПоГодамdxGridView = new EditableDXGridView();
            this.бюджетыЗаказчикаGridView = new EditableDXGridView();

            this.label23 = new System.Windows.Forms.Label();
            this.loginFz44TextBox = new TextEdit();
            this.passwordFz44TextBox = new TextEdit();
            this.certificateFz44Lookup = new LookupWithoutComboControl();
            this.labelControl4 = new LabelControl();
            this.loginFz223TextBox = new TextEdit();
            this.passwordFz223TextBox = new TextEdit();
            this.certificateFz223Lookup = new LookupWithoutComboControl();
            this.Password223Link = new HyperlinkLabelControl();
            this.PasswordManualLink = new HyperlinkLabelControl();

            this.информацияОбОрганизацииTabControl = new XtraTabControl();
            this.информацияОбОрганизацииTabPage = new XtraTabPage("Организация");
            this.контактнаяИнформацияTabPage = new XtraTabPage("Контактная информация");
            this.бюджетыTabPage = new XtraTabPage("Бюджеты");
            this.сгозTabPage = new XtraTabPage("СГОЗ");
            this.оосTabPage = new XtraTabPage("Данные ЕИС");

            this.SuspendLayout();

            this.searchButton.Text = "Найти в ЕИС по ИНН/КПП";
            this.searchButton.AutoSize = true;
            this.hintButtonКодСПЗ.Text = "?";
            this.hintButtonИКО.Text = "?";
            this.hintButtonИКУ.Text = "?";
            this.hintButtonОКТМО_ППО.Text = "?";
            this.checkBox5PercentRestriction.Text = "Учитывать ограничение на закупки малого объема";
            this.checkEditЕстьСчета80и90.Text = "Есть счета, начинающиеся на 80 и 90";
            this.checkEditЗадатьСпециализированнуюОрганизацию.Text = "Специализированная организация";
            this.контактнаяИнформацияДополнительноTextBox.Multiline = true;
            this.контактнаяИнформацияДополнительноTextBox.Height = 80;
            this.адресTextBox.Multiline = true;
            this.адресTextBox.Height = 48;
            this.passwordFz44TextBox.Properties.PasswordChar = '*';
            this.passwordFz223TextBox.Properties.PasswordChar = '*';
            this.label23.Text = "44-ФЗ";
            this.label23.AutoSize = true;
            this.labelControl4.Text = "223-ФЗ";
            this.Password223Link.Text = "Где взять пароль для 223-ФЗ";
            this.PasswordManualLink.Text = "Инструкция по получению логина и пароля";

            var организация = CreateTable();
            AddRow(организация, "Наименование", this.наименованиеTextBox);
            AddRow(организация, "Роль", this.cbРоль);
            AddRow(организация, "Уполномоченный орган", this.lcОрганизация);
            AddRow(организация, "ИНН", this.иннTextBox);
            AddRow(организация, "КПП", this.кппTextBox);
            AddRow(организация, "", this.searchButton);
            AddRow(организация, "ОГРН", this.огрнTextBox);
            AddRow(организация, "Код по СПЗ", this.реестровыйНомерTextBox, this.hintButtonКодСПЗ);
            AddRow(организация, "ИКО", this.икоTextBox, this.hintButtonИКО);
            AddRow(организация, "ИКУ", this.ИКУtextBox, this.hintButtonИКУ);
            AddRow(организация, "ОКПО", this.окпоTextBox);
            AddRow(организация, "ОКТМО", this.октмоTextBox);
            AddRow(организация, "ОКТМО ППО", this.textBoxОКТМО_ППО, this.hintButtonОКТМО_ППО);
            AddRow(организация, "ОКАТО", this.классификаторSelectSingleControlОКАТО);
            AddRow(организация, "ОКФС", this.классификаторSelectSingleControlОКФС);
            AddRow(организация, "Организационно-правовая форма", this.оргПравоваяФормаSelectSingleControl);
            AddRow(организация, "Тип организации", this.классификаторSelectSingleControlТипОрганизации);
            AddRow(организация, "Уровень организации", this.УровеньОрганизацииComboBox);
            AddRow(организация, "Публично-правовое образование", this.публичноПравовоеОбразованиеTextBox);
            AddRow(организация, "Руководитель", this.руководительTextBox);
            AddRow(организация, "Дата постановки на учет", this.датаПостановкиНаУчетDate);
            AddRow(организация, "Часовая зона (от МСК)", this.spinEditЧасоваяЗона);
            AddRow(организация, "", this.checkBox5PercentRestriction);
            AddRow(организация, "", this.checkEditЕстьСчета80и90);
            AddRow(организация, "", this.checkEditЗадатьСпециализированнуюОрганизацию);
            AddRow(организация, "", this.dxLookupControlСпециализированнаяОрганизация);
            this.информацияОбОрганизацииTabPage.Controls.Add(организация);

            var контакты = CreateTable();
            AddRow(контакты, "Фамилия", this.SurnameBox);
            AddRow(контакты, "Имя", this.NameBox);
            AddRow(контакты, "Отчество", this.MiddleNameBox);
            AddRow(контакты, "Телефон", this.ContactPhoneBox);
            AddRow(контакты, "Факс", this.FaxBox);
            AddRow(контакты, "Электронная почта", this.EmailBox);
            AddRow(контакты, "Адрес", this.адресTextBox);
            AddRow(контакты, "Дополнительно", this.контактнаяИнформацияДополнительноTextBox);
            this.контактнаяИнформацияTabPage.Controls.Add(контакты);

            this.бюджетыЗаказчикаGridView.Dock = DockStyle.Fill;
            this.бюджетыTabPage.Controls.Add(this.бюджетыЗаказчикаGridView);
            this.объемЗакупокПоГодамdxGridView.Dock = DockStyle.Fill;
            this.сгозTabPage.Controls.Add(this.объемЗакупокПоГодамdxGridView);

            var еис = CreateTable();
            AddRow(еис, "", this.label23);
            AddRow(еис, "Логин", this.loginFz44TextBox);
            AddRow(еис, "Пароль", this.passwordFz44TextBox);
            AddRow(еис, "Сертификат", this.certificateFz44Lookup);
            AddRow(еис, "", this.PasswordManualLink);
            AddRow(еис, "", this.labelControl4);
            AddRow(еис, "Логин", this.loginFz223TextBox);
            AddRow(еис, "Пароль", this.passwordFz223TextBox);
            AddRow(еис, "Сертификат", this.certificateFz223Lookup);
            AddRow(еис, "", this.Password223Link);
            this.оосTabPage.Controls.Add(еис);

            this.информацияОбОрганизацииTabControl.Dock = DockStyle.Fill;
            this.информацияОбОрганизацииTabControl.TabPages.Add(this.информацияОбОрганизацииTabPage);
            this.информацияОбОрганизацииTabControl.TabPages.Add(this.контактнаяИнформацияTabPage);
            this.информацияОбОрганизацииTabControl.TabPages.Add(this.бюджетыTabPage);
            this.информацияОбОрганизацииTabControl.TabPages.Add(this.сгозTabPage);
            this.информацияОбОрганизацииTabControl.TabPages.Add(this.оосTabPage);

            this.Controls.Add(this.информацияОбОрганизацииTabControl);
            this.информацияОбОрганизацииTabControl.BringToFront();
            this.ClientSize = new System.Drawing.Size(640, 720);
            this.Name = "ЗаказчикEditView";
            this.ResumeLayout(false);
        }

        private static TableLayoutPanel CreateTable()
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
            return table;
        }

        private static void AddRow(TableLayoutPanel table, string caption, Control editor, Control hint = null)
        {
            var row = table.RowCount;
            table.RowCount = row + 1;
            table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            if (!string.IsNullOrEmpty(caption))
                table.Controls.Add(new LabelControl { Text = caption, AutoSize = true }, 0, row);
            editor.Dock = DockStyle.Fill;
            table.Controls.Add(editor, 1, row);
            if (hint != null)
                table.Controls.Add(hint, 2, row);
        }
    }
}
