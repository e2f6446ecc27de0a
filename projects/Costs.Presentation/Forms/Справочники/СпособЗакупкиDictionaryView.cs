/*
 * Grid dictionary view for purchase methods that defines their columns and sets up the form's
 * designer fields. The columns show text, enum and bool fields, and the Перманентный flag is shown
 * as "Стандартный", the same flag the presenter checks before deletion.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Domain;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.Справочники
{
    public class СпособЗакупкиDictionaryView : SimpleDxGridDictionaryView<СпособЗакупки>
    {
        private IContainer components;

        public СпособЗакупкиDictionaryView()
        {
            InitializeComponent();
        }

        protected override ColumnBuilder<СпособЗакупки> CreateColumnBuilder()
        {
            return new ColumnBuilder<СпособЗакупки>()
                .String("Наименование", x => x.Наименование)
                .Enum("Закон", x => x.Закон)
                .Enum("Тип размещения", x => x.ТипРазмещения)
                .Enum("Подтип размещения", x => x.ПодтипРазмещения)
                .Enum("Случай размещения", x => x.СлучайРазмещения)
                .Bool("Электронный", x => x.ВЭлектроннойФорме)
                .Bool("По ст. 111", x => x.ПоСтатье111)
                .Bool("Стандартный", x => x.Перманентный);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only on explicit disposal, before
            // the call is passed on to the base class.
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components    = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize    = new System.Drawing.Size(800, 450);
            Text          = @"Способы закупки";
        }
    }
}
