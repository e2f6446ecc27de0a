/*
 * Defines the execution-document grid's columns twice: once as a typed ColumnBuilder list for the
 * group-list control and once directly on a DevExpress GridView. Both bind the same
 * ДокументИсполненияRowViewModel properties in the same order with mostly matching captions and
 * widths. They share no code, so a column added, renamed or resized in one must be repeated in the
 * other. Only the GridView version adds pinning, footer summaries, the switchable stage column and
 * the optional SID column.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Grid;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.ДокументыList.Grid
{
    internal class ДокументИсполненияVmColumnBuilder
    {
        /// <summary>
        /// Each call returns a new builder. The chain fixes column order from left to right, and
        /// each entry pairs a caption, a property selector and a width. Money columns use the
        /// custom format #,0.00, so 1234.5 renders as 1,234.50, with group and decimal separators
        /// taken from the current culture.
        /// </summary>
        internal static ColumnBuilder<ДокументИсполненияRowViewModel> GetДокументИсполненияVmColumnBuilder()
        {
            return new ColumnBuilder<ДокументИсполненияRowViewModel>()
                    .String("Тип исполнения", x => x.ТипИсполнения).Width(120)
                    .String("Этап", x => x.ЭтапCaption).Width(70)
                    .String("Название документа", x => x.НазваниеДокумента).Width(300)
                    .Date("Дата документа", x => x.ДатаДокумента).Width(100)
                    .Date("Дата подписания", x => x.ДатаПодписания).Width(100)
                    .String("Номер документа", x => x.НомерДокумента).Width(100)
                    .Decimal("Оплачено на сумму", x => x.ОплаченоНаСумму, "{0:#,0.00}").Width(100)
                    .Decimal("Поставлено на сумму", x => x.ПоставленоНаСумму, "{0:#,0.00}").Width(100)
                    .String("Оплата за поставку", x => x.ДокументыОбОплатеЗаПоставку).Width(100)
                    .Date("Дата публикации в ЕИС", x => x.ДатаПубликацииВЕис).Width(100)
                    .Int("Количество файлов", x => x.КоличествоФайлов).Width(100)
                    .String("Примечание", x => x.Примечание).Width(150)
                    .String("Источник финансирования ", x => x.ИсточникФинансирования).Width(150)
                    .String("КБК", x => x.КБК).Width(150)
                    .String("Статья", x => x.Статья).Width(150)
                    .String("Объем поставленного товара", x => x.ОбъемыПоставленногоТовараСтрокой).Width(200)
                    .DecimalFunc("Сумма к списанию", x => x.СуммаКСписанию, "{0:#,0.00}").Width(100)
            ;
        }

        /// <summary>
        /// Adds the columns to an existing GridView in a fixed order. showЭтапы decides whether the
        /// stage column starts visible, and showSID decides whether the SID column is created at
        /// all.
        /// </summary>
        internal static void SetupGridViewColumns(GridView gridView, bool showЭтапы, bool showSID = false)
        {
            gridView.With<ДокументИсполненияRowViewModel>(s =>
            {
                s.Columns.Add(x => x.ТипИсполнения, cs =>
                {
                    cs.Width = 120;
                    cs.Caption = "Тип исполнения";
                    // Pins the type column to the left edge so it stays in view during horizontal
                    // scrolling, and the two options below stop the user from dragging it
                    // elsewhere or hiding it through column customization.
                    cs.Fixed = FixedStyle.Left;
                    cs.OptionsColumn.AllowMove = false;
                    cs.OptionsColumn.AllowShowHide = false;
                });
                s.Columns.Add(x => x.ЭтапCaption, cs =>
                {
                    cs.Width = 70;
                    cs.Caption = "Этап";
                    // The stage column is always created and only its visibility follows
                    // showЭтапы, so callers can hide it without changing the set of columns.
                    cs.Visible = showЭтапы;
                });
                s.Columns.Add(x => x.НазваниеДокумента, cs =>
                {
                    cs.Width = 300;
                    cs.Caption = "Название документа";
                });
                s.Columns.Add(x => x.ДатаДокумента, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Дата документа";
                });
                s.Columns.Add(x => x.ДатаПодписания, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Дата подписания";
                });
                s.Columns.Add(x => x.НомерДокумента, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Номер документа";
                });
                s.Columns.Add(x => x.ОплаченоНаСумму, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Оплачено на сумму";
                    cs.DisplayFormat.FormatType = FormatType.Numeric;
                    cs.DisplayFormat.FormatString = "{0:N2}";
                    // The footer summary reads cs.FieldName, which the Add call has already bound
                    // to the property, and totals every row's value with two decimals: rows of
                    // 100.5 and 200 give 300.50.
                    cs.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, cs.FieldName, "{0:N2}"));
                });
                s.Columns.Add(x => x.ПоставленоНаСумму, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Поставлено на сумму";
                    cs.DisplayFormat.FormatType = FormatType.Numeric;
                    cs.DisplayFormat.FormatString = "{0:N2}";
                    cs.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, cs.FieldName, "{0:N2}"));
                });
                s.Columns.Add(x => x.ДокументыОбОплатеЗаПоставку, cs =>
                {
                    cs.Width = 150;
                    cs.Caption = "Оплата за поставку";
                });
                s.Columns.Add(x => x.ДатаПубликацииВЕис, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Дата публикации в ЕИС";
                    // A Max summary on this date column puts the latest publication date in the
                    // footer, formatted as day, month and four-digit year separated by dots.
                    cs.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Max, cs.FieldName, "{0:dd.MM.yyyy}"));
                });
                s.Columns.Add(x => x.КоличествоФайлов, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Количество файлов";
                    cs.DisplayFormat.FormatType = FormatType.Numeric;
                    // Format d prints the integer count with no separators or decimals, and the
                    // footer sums the counts across rows, so rows with 2 and 3 files give 5.
                    cs.DisplayFormat.FormatString = "{0:d}";
                    cs.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, cs.FieldName, "{0:d}"));
                });
                s.Columns.Add(x => x.Примечание, cs =>
                {
                    cs.Width = 150;
                    cs.Caption = "Примечание";
                });
                s.Columns.Add(x => x.ИсточникФинансирования, cs =>
                {
                    cs.Width = 150;
                    cs.Caption = "Источник финансирования";
                });
                s.Columns.Add(x => x.КБК, cs =>
                {
                    cs.Width = 150;
                    cs.Caption = "КБК";
                });
                s.Columns.Add(x => x.Статья, cs =>
                {
                    cs.Width = 150;
                    cs.Caption = "Статья";
                });
                s.Columns.Add(x => x.ОбъемыПоставленногоТовараСтрокой, cs =>
                {
                    cs.Width = 200;
                    cs.Caption = "Объем поставленного товара";
                });
                s.Columns.Add(x => x.СуммаКСписанию, cs =>
                {
                    cs.Width = 100;
                    cs.Caption = "Сумма к списанию";
                    cs.DisplayFormat.FormatType = FormatType.Numeric;
                    cs.DisplayFormat.FormatString = "{0:N2}";
                    cs.Summary.Add(new GridColumnSummaryItem(SummaryItemType.Sum, cs.FieldName, "{0:N2}"));
                });
                // The SID column is appended only on request and so always comes last. With the
                // default false, the method adds seventeen columns.
                if (showSID)
                {
                    s.Columns.Add(x => x.SIDstring, cs =>
                    {
                        cs.Width = 200;
                        cs.Caption = "Идентификатор документа о приемке";
                        cs.Visible = true;
                    });
                }
            });
        }
    }
}
