/*
 * Presenter for a modal dialog where prices with the registry-number source are entered for one
 * drug row of a maximum contract price calculation. Run fills the grid from the edited row, if
 * there is one, and shows the dialog. The add-to-calculation button validates the grid, turns its
 * rows into registry prices and merges them into a copy of the row. It then hands the old and new
 * rows to the edit callback. Grid conversion goes both ways: GetОчищенныеЦены builds grid rows
 * from prices, GetРеестровыеЦены builds prices back from grid rows.
 */
namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
    using System.Collections.Generic;
    using System.Linq;
    using Mirivex.Clr;
    using Domain.РасчетНМЦК;
    using Domain.РасчетНМЦК.Лекарства;
    using Mirivex.Controls.EditableDxGrid;
    using Mirivex.Presentation;

    public class ВводЦенИзКПдляРасчетаНМЦКпоЛекарствамPresenter : IRunable
    {
        private readonly IВводЦенИзКПдляРасчетаНМЦК view;

        private readonly EditableObjectListPresenter<ОчисткаЦенДляНМЦК> listPresenter;

        private readonly НМЦКRowEditHandler onEdited;

        /// <summary>
        /// Row being edited, or null when a new row is being created; it is never changed here, and
        /// all edits go into a copy.
        /// </summary>
        private readonly СтрокаРасчетаНМЦКДляЛекарств стараяСтрока;

        private readonly int выбратьЦенНеБолее;

        /// <summary>
        /// Called each time a grid row or a new calculation row is created, so each one gets its
        /// own precision object.
        /// </summary>
        private readonly System.Func<IТочностьРасчетаНМЦК> точностьProvider;

        public ВводЦенИзКПдляРасчетаНМЦКпоЛекарствамPresenter(
            object id,
            IВводЦенИзКПдляРасчетаНМЦК view,
            EditableObjectListPresenter<ОчисткаЦенДляНМЦК> listPresenter,
            СтрокаРасчетаНМЦКДляЛекарств editedRow,
            НМЦКRowEditHandler onEdited,
            int выбратьЦенНеБолее,
            System.Func<IТочностьРасчетаНМЦК> точностьProvider)
        {
            this.view = view;
            this.listPresenter = listPresenter;
            this.onEdited = onEdited;
            this.стараяСтрока = editedRow;
            this.выбратьЦенНеБолее = выбратьЦенНеБолее;
            this.точностьProvider = точностьProvider;

            // Handlers are attached in the constructor, so Run only has to fill the grid and show
            // the dialog.
            view.ДобавитьСтрокуClicked += View_ДобавитьСтрокуClicked;
            view.УдалитьСтрокуClicked += View_УдалитьСтрокуClicked;
            view.ДобавитьВРасчетНМЦКClicked += View_ДобавитьВРасчетНМЦКClicked;
        }

        public void Run()
        {
            if (стараяСтрока != null)
            {
                // Only prices from the registry-number source are put in the grid; prices from
                // other sources stay in the row and are restored when saving.
                view.Цены.Value = GetОчищенныеЦены(
                    стараяСтрока.GetValuableЦены()
                                .Where(x => x.Источник == ИсточникЦены.РеестровыйНомер)
                                .ToList());
            }

            view.ShowModal(false);
        }

        private void View_ДобавитьВРасчетНМЦКClicked(object sender, System.EventArgs e)
        {
            // Each guard returns without closing the dialog, so an invalid grid, an empty grid or
            // any row with errors or warnings leaves the user on the form.
            if (!view.Цены.IsValid)
            {
                return;
            }

            var введенныеЦены = view.Цены.Value;

            if (введенныеЦены.IsEmpty())
            {
                return;
            }

            if (введенныеЦены.Any(x => x.Validate()
                                       .HasErrorsOrWarnings()))
            {
                return;
            }
            
            // Working on a copy keeps the original row unchanged for the callback; Parent is set
            // explicitly on the copy.
            var работаемSтрокой = стараяСтрока != null ? стараяСтрока.CreateCopy() : new СтрокаРасчетаНМЦКДляЛекарств(null, точностьProvider());

            if (стараяСтрока != null)
            {
                работаемSтрокой.Parent = стараяСтрока.Parent;
            }

            //работаем только с реестровыми ценами

            var реестровыеЦены = GetРеестровыеЦены(введенныеЦены).ToList();
            
            if (стараяСтрока != null)
            {
                // Registry prices in the old list are turned into null while other sources keep
                // their positions; that list, the new registry prices and null are passed to
                // FillGapsAndConcat.
                работаемSтрокой.LoadЦены(
                    стараяСтрока.GetAllЦены()
                        .Select(x => x?.Источник == ИсточникЦены.РеестровыйНомер ? null : x)
                        .FillGapsAndConcat(реестровыеЦены, null).ToList());
            }
            else
            {
                работаемSтрокой.LoadЦены(реестровыеЦены);
            }

            // Receives the old row, or null for a new one, together with the built row.
            onEdited(стараяСтрока, работаемSтрокой);

            view.Close();
        }

        private IEnumerable<ЦенаЛекарства> GetРеестровыеЦены(ICollection<ОчисткаЦенДляНМЦК> введенныеЦены)
        {
            // A grid row with no calculation price gives a price of 0 rather than being skipped.
            return введенныеЦены.Select(
                x => new ЦенаЛекарства(ИсточникЦены.РеестровыйНомер)
                         {
                             Цена = x.ЦенаДляРасчета ?? 0,
                             КоммерческоеПредложение = x.Наименование,
                             КоличествоВУпаковке = x.КоличествоЕдиницВУпаковке,
                             Ндс = x.НДС,
                             ОптоваяНадбавка = x.ОптоваяНадбавка,
                             ЦенаИзКонтракта = x.ЦенаЗаЕдиницуИзмерения
                         });
        }

        private List<ОчисткаЦенДляНМЦК> GetОчищенныеЦены(ICollection<ЦенаЛекарства> реестровыеЦены)
        {
            // Each grid row gets a fresh Guid, so the identity of a row is new every time the
            // dialog is opened.
            return реестровыеЦены.Select(
                x => new ОчисткаЦенДляНМЦК(
                         точностьProvider(),
                         x.ЦенаИзКонтракта,
                         x.КоммерческоеПредложение,
                         x.ContractRegNum,
                         System.Guid.NewGuid()) { КоличествоЕдиницВУпаковке = x.КоличествоВУпаковке, НДС = x.Ндс, ОптоваяНадбавка = x.ОптоваяНадбавка })
                .ToList();
        }

        private void View_ДобавитьСтрокуClicked(object sender, System.EventArgs e)
        {
            ICollection<ОчисткаЦенДляНМЦК> buffer = listPresenter.Value;

            // New blank row: no contract price, empty name and empty registry number.
            buffer.Add(new ОчисткаЦенДляНМЦК(точностьProvider(), null, string.Empty, string.Empty, System.Guid.NewGuid()));

            // The collection is assigned back so the list presenter takes the added row.
            listPresenter.Value = buffer;
        }

        private void View_УдалитьСтрокуClicked(object sender, System.EventArgs e)
        {
            ICollection<ОчисткаЦенДляНМЦК> buffer = listPresenter.Value;

            ОчисткаЦенДляНМЦК row = view.GetSelectedRow();

            // If the list is null, nothing is removed, even when a row is selected.
            if (buffer == null)
            {
                return;
            }

            buffer.Remove(row);

            listPresenter.Value = buffer;
        }
    }
}
