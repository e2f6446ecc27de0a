/*
 * Shows an editable grid of СуммаУменьшенияНаНеустойку rows and exposes it through DataSource as a
 * collection data source. The constructor must call InitializeComponent first, because the
 * presenter wraps editableDXGridView, which is created there. It then declares the columns, and
 * GetТипИПричинаCaption supplies the display text for the enum column.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

using Costs.Domain.Контракты.Исполнение;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНеустойки
{
    public partial class СуммыУменьшенияНаНеустойкиGrid : XtraUserControl
    {
        private readonly EditableObjectListPresenter<СуммаУменьшенияНаНеустойку> gridPresenter;

        public IDataSource<ICollection<СуммаУменьшенияНаНеустойку>> DataSource => gridPresenter;

        public СуммыУменьшенияНаНеустойкиGrid()
        {
            this.InitializeComponent();

            // The Id selector gives the presenter a key for each row.
            this.gridPresenter = new EditableObjectListPresenter<СуммаУменьшенияНаНеустойку>(this.editableDXGridView, x => x.Id);

            // Тип взыскания and Сумма are marked NotNull, and the date column gets a
            // DateTime.Today factory.
            this.gridPresenter.Enum<ТипВзысканияНаНеустойку>("Тип взыскания", x => x.ТипВзыскания, this.GetТипИПричинаCaption)
                              .NotNull()
                              .WidthByDefault(200)
                              .String("Наименование документа", x => x.НаименованиеДокументаТребованияЗаказчика)
                              .WidthByDefault(250)
                              .String("Номер документа", x => x.НомерДокументаТребованияЗаказчика)
                              .WidthByDefault(150)
                              .DateTime("Дата документа", x => x.ДатаДокументаТребованияЗаказчика, () => DateTime.Today)
                              .WidthByDefault(100)
                              .Decimal("Сумма", x => x.Сумма)
                              .NotNull();
        }

        /// <summary>
        /// Штраф and Пени get their full captions; null or any other value gives an empty string,
        /// so a row with no type chosen shows blank text.
        /// </summary>
        private string GetТипИПричинаCaption(ТипВзысканияНаНеустойку? тип)
        {
            switch (тип)
            {
                case ТипВзысканияНаНеустойку.Штраф:
                    return "Штраф (ненадлежащее исполнение обязательств, за исключением просрочки)";
                case ТипВзысканияНаНеустойку.Пени:
                    return "Пени (просрочка исполнения обязательств)";

                default:
                    return string.Empty;
            }
        }
    }
}
