using System.Collections.Generic;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// The list's designer part: its three data sources over the main drug, the interchangeable ones and their group,
    /// the grid's columns, the "Изменить" button and the double click that opens a row.
    /// </summary>
    public partial class ЛекарственныйПрепарат4ЗакупкаListControl
    {
        public ЛекарственныйПрепарат4ЗакупкаListControl()
        {
            InitializeComponent();
            _взаимозаменяемыеЛекарственныеПрепараты = new List<ЛекарственныйПрепарат4ЗакупкаДопВариант>();
            ОсновнойЛекарственныйПрепарат = new LambdaDataSource<ЛекарственныйПрепарат4Закупка>(GetОсновнойЛекарственныйПрепарат, SetОсновнойЛекарственныйПрепарат);
            ВзаимозаменяемыеЛекарственныеПрепараты = new LambdaDataSource<ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант>>(GetВзаимозаменяемыеЛекарственныеПрепараты, SetВзаимозаменяемыеЛекарственныеПрепараты);
            ГруппаВзаимозаменяемости = new LambdaDataSource<ГруппаВзаимозаменяемости>(GetГруппаВзаимозаменяемости, SetГруппаВзаимозаменяемости);

            Init(new ColumnBuilder<ЛекарственныйПрепарат4Закупка>()
                    .String("Тип", x => x.Тип)
                    .String("Торговое наименование", x => x.ТорговоеНаименование)
                    .String("МНН", x => x.НаименованиеМНН)
                    .String("Лекарственная форма", x => x.ЛекарственнаяФорма)
                    .String("Дозировка", x => x.ПолнаяФормаДозировки)
                    .Decimal("Количество", x => x.Количество)
                    .String("Группа взаимозаменяемости", x => x.НазваниеГруппыВзаимозаменяемости),
                x => x);
            AddAction("Изменить", ИзменитьBarItemClick, null);
            DoubleClicked += OpenForEditRequested;
        }
    }
}
