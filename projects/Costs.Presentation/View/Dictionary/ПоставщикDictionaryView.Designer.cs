using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JetBrains.Annotations;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Costs.Presentation.Properties;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Dictionary {
    public class ПоставщикDictionaryView : Mirivex.Controls.SimpleDxGridDictionaryView<Costs.Domain.Справочники.Поставщик>, IПоставщикDictionaryView {
        public ПоставщикDictionaryView(
            [NotNull] Func<string, string> getПоКодуОписаниеОргПравовойФормы
        )
        {
            InitializeComponent();
            _getПоКодуОписаниеОргПравовойФормы = getПоКодуОписаниеОргПравовойФормы;
        }

        protected override void InitButtons()
        {
            base.InitButtons();

            var загрузитьИзФайлаButton = ToolStrip.Manager.Items.CreateButton("Загрузить из файла");
            загрузитьИзФайлаButton.Glyph = Resources.excel_download_16x16;
            загрузитьИзФайлаButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            загрузитьИзФайлаButton.ItemClick += (s,a) => ImportFromExcel(this,a);
            загрузитьИзФайлаButton.ItemClick += (s, e) => this.OnToolbarButtonClicked(загрузитьИзФайлаButton.Caption);
            ToolStrip.LinksPersistInfo.Insert(2, new DevExpress.XtraBars.LinkPersistInfo(загрузитьИзФайлаButton));
        }

        protected override ColumnBuilder<Costs.Domain.Справочники.Поставщик> CreateColumnBuilder() {
            return new ColumnBuilder<Costs.Domain.Справочники.Поставщик>()
                .StartCategory("Общая информация")
                .String("Наименование", x => x.Наименование)
                .String("Сокращенно", x => x.КраткоеНаименование)
                .String("ОГРН / ОГРНИП", x => x.ОГРН)
                .String("ИНН", x => x.ИНН)
                .String("КПП", x => x.КПП)
                .HideByDefault()
                .String("Юридический адрес", x => x.Юр_адрес)
                .String("Фактический адрес", x => x.АдресМестаНахождения)
                .String("Почтовый индекс", x => x.ПочтовыйИндекс)
                .String("Руководитель", x=> x.Руководитель)
                .String("Орг. правовой формы. Код", z => z.ОргПравоваяФормаКод).HideByDefault()
                .String("Орг. правовой формы. Название", z => _getПоКодуОписаниеОргПравовойФормы(z.ОргПравоваяФормаКод)).HideByDefault()
                .Date("Дата постановки на учет в налоговом органе", z => z.ДатаПостановкиНаУчет).HideByDefault()
                .String("ОКТМО", z => z.ОКТМО).HideByDefault()
                .String("ОКПО", x => x.ОКПО).HideByDefault()
                .String("ОКСМ", x => x.GetОКСМ()).HideByDefault()
                .String("ОКФС", x => x.ОКФС).HideByDefault()
                .StartCategory("Статусы")
                .Bool("Субъект малого предпринимательства", x => x.СубъектМалогоПредпринимательства).HideByDefault()
                .Bool("Субъект среднего предпринимательства", x => x.СубъектСреднегоПредпринимательства).HideByDefault()
                .Bool("Социально-ориентированная некомерческая организация", x => x.СОНО).HideByDefault()
                .Bool("Организация инвалидов", x => x.ОрганизацияИнвалидов).HideByDefault()
                .Bool("Учреждение УИС", x => x.УчреждениеУИС)
                .Bool("Микропредприятие", x => x.Микропредприятие)
                .HideByDefault()
                .StartCategory("Контактная информация")
                .String("Фамилия", x => x.КонтактнаяИнформация.Фамилия).HideByDefault()
                .String("Имя", x => x.КонтактнаяИнформация.Имя).HideByDefault()
                .String("Отчество", x => x.КонтактнаяИнформация.Отчество).HideByDefault()
                .String("Номер телефона", x => x.КонтактнаяИнформация.Телефон).HideByDefault()
                .String("Email", x => x.КонтактнаяИнформация.ЭлектроннаяПочта).HideByDefault()
                .String("Дополнительно", x => x.КонтактнаяИнформация.Дополнительно).HideByDefault()
            ;
        }

        public event EventHandler ImportFromExcel = delegate { };

        [UsedImplicitly]
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.pGridView.Size = new System.Drawing.Size(743, 372);
            // 
            // ПоставщикDictionaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 397);
            this.Name = "ПоставщикDictionaryView";
            this.Text = "Поставщики";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.ComponentModel.IContainer components;
        private readonly Func<string, string> _getПоКодуОписаниеОргПравовойФормы;
    }
}
