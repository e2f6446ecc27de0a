/*
 * Shows a purchase's medicinal products in a grid: one main product plus its interchangeable
 * variants, which can be tagged with the name of their interchangeability group. Fill sorts
 * incoming DTOs by their Тип value into the main-product field and the variant list and takes the
 * first group it finds; FillGrid then rebuilds the rows from those three fields. Each private
 * setter updates one field and calls FillGrid. SetЛекарственныйПрепарат4Закупка works the other
 * way: it edits a grid row in place and re-derives the fields from the grid. Edit requests leave
 * the control only as events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Mirivex.Controls.DXGrid;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.ReadonlyСправочники;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Контрол отображения списка лекарственных препаратов
    /// </summary>
    public partial class ЛекарственныйПрепарат4ЗакупкаListControl : DXGridView
    {
        /// <summary>
        /// Срабатывает при нажатии кнопки "Изменить".
        /// </summary>
        public event EventHandler ИзменитьЛекарственныйПрепаратButtonClicked;

        /// <summary>
        /// Срабатывает при желании открыть форму редактирования лекарственного препарата.
        /// </summary>
        public event EventHandler<int> OpenForEdit;

        /// <summary>
        /// Helper для работы с единицами измерения.
        /// </summary>
        private ЕдиницаИзмеренияЛекарстваHelper _единицаИзмеренияЛекарстваHelper;

        /// <summary>
        /// Основной ЛП
        /// </summary>
        private ЛекарственныйПрепарат4Закупка _основнойЛекарственныйПрепарат;

        /// <summary>
        /// Все допустимые варианты
        /// </summary>
        private List<ЛекарственныйПрепарат4ЗакупкаДопВариант> _взаимозаменяемыеЛекарственныеПрепараты;

        /// <summary>
        /// Группа взаимозаменяемости.
        /// </summary>
        private ГруппаВзаимозаменяемости _группаВзаимозаменяемости;

        /// <summary>
        /// Designer component container; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Основной лекарственный препарат.
        /// </summary>
        public IDataSource<ЛекарственныйПрепарат4Закупка> ОсновнойЛекарственныйПрепарат { get; }

        /// <summary>
        /// Взаимозаменяемые лекарственные препараты.
        /// </summary>
        public IDataSource<ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант>> ВзаимозаменяемыеЛекарственныеПрепараты { get; }

        /// <summary>
        /// Группа взаимозаменяемости.
        /// </summary>
        public IDataSource<ГруппаВзаимозаменяемости> ГруппаВзаимозаменяемости { get; }

        /// <summary>
        /// Добавить данные.
        /// </summary>
        /// <param name="лекарственныйПрепаратDtos"></param>
        public void Fill(IList<ЛекарственныйПрепаратDto> лекарственныйПрепаратDtos)
        {
            // A null list leaves the current rows and fields untouched. An empty list instead
            // clears both product fields and the group, so FillGrid shows no rows.
            if (лекарственныйПрепаратDtos == null)
                return;

            // Nothing here is built until the variant list below enumerates it. The main product
            // is constructed separately, so it never shares an instance with a variant.
            var лекарственныйПрепаратs = лекарственныйПрепаратDtos.Select(c => new ЛекарственныйПрепарат4Закупка(c));

            // Only the first DTO whose Тип is "Основной" becomes the main product. With none, the
            // field stays null and FillGrid filters it out.
            _основнойЛекарственныйПрепарат = лекарственныйПрепаратDtos.Select(c => new ЛекарственныйПрепарат4Закупка(c)).FirstOrDefault(c => c.Тип == "Основной");

            // Each product is wrapped as a variant before the Тип filter runs. DTOs whose Тип is
            // neither "Основной" nor "Взаимозаменяемые" end up in no field and are never shown.
            _взаимозаменяемыеЛекарственныеПрепараты = лекарственныйПрепаратs.Select(c=>new ЛекарственныйПрепарат4ЗакупкаДопВариант(c)).Where(c => c.Тип == "Взаимозаменяемые").ToList();

            // Takes the group from the first DTO that carries one. If none does, the group is null
            // and no group name is stamped on the variants.
            _группаВзаимозаменяемости = лекарственныйПрепаратDtos.FirstOrDefault(c => c.ВыбраннаяГруппаВзаимозаменяемости != null)?.ВыбраннаяГруппаВзаимозаменяемости;

            FillGrid();
        }

        /// <summary>
        /// Вернуть выделенный лекарственный препарат.
        /// </summary>
        /// <returns></returns>
        public ЛекарственныйПрепарат4Закупка GetЛекарственныйПрепарат4Закупка(int index)
        {
            return GetItem<ЛекарственныйПрепарат4Закупка>(index);
        }

        /// <summary>
        /// изменить данные Закупки
        /// </summary>
        /// <param name="index"></param>
        /// <param name="лекарственныйПрепарат4Закупка"></param>
        public void SetЛекарственныйПрепарат4Закупка(int index, ЛекарственныйПрепарат4Закупка лекарственныйПрепарат4Закупка)
        {
            // Grid refresh is suspended while the row is replaced and the fields are rebuilt; the
            // finally block resumes it even if this throws.
            gridView.BeginDataUpdate();
            try
            {
                // The grid already holds the new row after this call, so FillGrid is not rerun and
                // the group name is not restamped.
                ReplaceItem(index, лекарственныйПрепарат4Закупка);
                var items = GetItems<ЛекарственныйПрепарат4Закупка>();

                // The fields are re-derived from the grid by Тип, so an edited row whose Тип
                // changed moves between main and variants. Example: rows [variant A, main M], with
                // row 1 replaced by M2 typed "Основной", leave M2 as the main product and A as the
                // only variant.
                _основнойЛекарственныйПрепарат = items.FirstOrDefault(c => c.Тип == "Основной");

                // The existing list is cleared and refilled rather than replaced, so a reference
                // taken earlier from GetВзаимозаменяемыеЛекарственныеПрепараты sees the new
                // contents.
                _взаимозаменяемыеЛекарственныеПрепараты.Clear();
                _взаимозаменяемыеЛекарственныеПрепараты.AddRange(items.Where(c => c.Тип == "Взаимозаменяемые").Select(c => (ЛекарственныйПрепарат4ЗакупкаДопВариант)c));
            }
            finally
            {
                gridView.EndDataUpdate();
            }
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        /// <param name="okeiService"></param>
        internal void Init(OkeiService okeiService)
        {
            _единицаИзмеренияЛекарстваHelper = new ЕдиницаИзмеренияЛекарстваHelper(okeiService);
        }
        /// <summary>
        /// Изменить
        /// </summary>
        private void ИзменитьButtonClicked()
        {
            ИзменитьЛекарственныйПрепаратButtonClicked(this, EventArgs.Empty);
        }
        /// <summary>
        /// Добавляет значение в список
        /// </summary>
        private void FillGrid()
        {
            IEnumerable<ЛекарственныйПрепарат4Закупка> elements;
            // The variant list must be non-null, as Fill or the variant setter leaves it. The
            // group name is written onto the variant objects themselves.
            if (_группаВзаимозаменяемости != null && _взаимозаменяемыеЛекарственныеПрепараты.Count > 0)
            {
                foreach (var препараты in _взаимозаменяемыеЛекарственныеПрепараты)
                {
                    препараты.НазваниеГруппыВзаимозаменяемости = _группаВзаимозаменяемости.GroupName;
                }
            }
            // Rows come out as the variants first and then the main product, with a null main
            // product dropped. Example: two variants and a main product give rows 0 and 1 for the
            // variants and row 2 for the main product.
            elements = _взаимозаменяемыеЛекарственныеПрепараты.Select(c => (ЛекарственныйПрепарат4Закупка)c).Append(_основнойЛекарственныйПрепарат).Where(c => c != null);

            gridView.BeginDataUpdate();

            try
            {
                ClearItems();
                AddItems(elements);
                // Focuses the first variant when any exist, otherwise the main product.
                FocusedRowSourceIndex = 0;
            }
            finally
            {
                gridView.EndDataUpdate();
            }
        }

        /// <summary>
        /// Вернуть основной лекарственный препарат.
        /// </summary>
        /// <returns></returns>
        private ЛекарственныйПрепарат4Закупка GetОсновнойЛекарственныйПрепарат()
        {
            return _основнойЛекарственныйПрепарат;
        }

        /// <summary>
        /// заполнить интерфейс информацией
        /// </summary>
        /// <param name="лекарственныйПрепарат4Закупка"></param>
        private void SetОсновнойЛекарственныйПрепарат(ЛекарственныйПрепарат4Закупка лекарственныйПрепарат4Закупка)
        {
            // A null argument is ignored, so the main product cannot be cleared through this
            // setter.
            if (лекарственныйПрепарат4Закупка == null)
                return;

            _основнойЛекарственныйПрепарат = лекарственныйПрепарат4Закупка;

            // Forcing Тип keeps the product findable when SetЛекарственныйПрепарат4Закупка
            // re-derives the main product by Тип.
            _основнойЛекарственныйПрепарат.Тип = "Основной";

            FillGrid();
        }

        /// <summary>
        /// Вернуть взаимозаменяемые лекарственные препараты.
        /// </summary>
        /// <returns></returns>
        private ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант> GetВзаимозаменяемыеЛекарственныеПрепараты()
        {
            return _взаимозаменяемыеЛекарственныеПрепараты;
        }

        private void SetВзаимозаменяемыеЛекарственныеПрепараты(ICollection<ЛекарственныйПрепарат4ЗакупкаДопВариант> взаимозаменяемыеЛекарственныеПрепараты)
        {
            if (взаимозаменяемыеЛекарственныеПрепараты == null) return;

            // The copy keeps later changes to the caller's collection out of the rows. The product
            // objects are still shared, and their Тип is overwritten below.
            _взаимозаменяемыеЛекарственныеПрепараты = new List<ЛекарственныйПрепарат4ЗакупкаДопВариант>(взаимозаменяемыеЛекарственныеПрепараты);

            foreach (var препарат in _взаимозаменяемыеЛекарственныеПрепараты)
                препарат.Тип = "Взаимозаменяемые";

            FillGrid();
        }

        /// <summary>
        /// Вернуть группу взаимозаменяемости.
        /// </summary>
        /// <returns></returns>
        private ГруппаВзаимозаменяемости GetГруппаВзаимозаменяемости()
        {
            return _группаВзаимозаменяемости;
        }

        /// <summary>
        /// Устанавливает группу взаимозаменяемости.
        /// </summary>
        /// <param name="группаВзаимозаменяемости"></param>
        private void SetГруппаВзаимозаменяемости(ГруппаВзаимозаменяемости группаВзаимозаменяемости)
        {
            // Null is ignored, so an existing group stays in place; FillGrid stamps a new group's
            // name on the variants.
            if (группаВзаимозаменяемости == null)
                return;

            _группаВзаимозаменяемости = группаВзаимозаменяемости;

            FillGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ЛекарственныйПрепарат4ППГДопВариантListControl";
            ResumeLayout(false);
            PerformLayout();
        }

        private void ИзменитьBarItemClick(object sender, ItemClickEventArgs e)
        {
            ИзменитьButtonClicked();
        }

        private void OpenForEditRequested(object sender, EventArgs e)
        {
            // OpenForEdit is raised only when a row has focus, and it carries that row's source
            // index in the order FillGrid added the rows.
            if (FocusedRowSourceIndex.HasValue)
                OpenForEdit(this, FocusedRowSourceIndex.Value);
        }
    }
}
