/*
 * Builds the DevExpress grid views for a two-level import table: procurement objects
 * (ОбъектЗакупки) as master rows, with their characteristics (ХарактеристикаОбъектаЗакупки) as
 * embedded detail rows. BuildValuableColumnCaptionParseSettingsCollection produces the caption
 * list. Each Build…TableView method keeps only the captions for its ТипЯчейки and adds one column
 * per caption to a GridViewBuilder, with dedicated editors for some captions. Repository items are
 * created once per build call, captured by column factories and event handlers, then registered on
 * the grid control. The master links to the detail through the relation name
 * "ХарактеристикаОбъектаЗакупки", the same string the characteristics builder is constructed with.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Costs.Domain.Характеристики;
using Costs.Presentation.Controls;
using Costs.Presentation.Controls.ИдизмLookupRepos;
using Costs.Presentation.Properties;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Stateless helpers; all per-grid state lives in locals captured by the lambdas of each build
    /// call.
    /// </summary>
    static class BuildersHelper
    {
        /// <summary>
        /// Shared setup applied first by both views: checkbox multi-select, no group panel,
        /// filtering, sorting or column menu, in-place editing where Enter moves to the next
        /// column, automatic row heights.
        /// </summary>
        private static void Configure(GridView gridView)
        {
            gridView.OptionsSelection.MultiSelect = true;
            gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 30;

            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ColumnAutoWidth = false;

            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.ShowAutoFilterRowItem = false;

            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowSort = false;

            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            gridView.OptionsBehavior.EditingMode = GridEditingMode.Inplace;
            gridView.OptionsEditForm.ActionOnModifiedRowChange = EditFormModifiedAction.Save;
            gridView.OptionsNavigation.AutoMoveRowFocus = true;
            gridView.OptionsNavigation.EnterMoveNextColumn = true;

            gridView.OptionsSelection.EnableAppearanceFocusedCell = true;

            gridView.OptionsClipboard.CopyColumnHeaders = DefaultBoolean.False;

            gridView.OptionsView.RowAutoHeight = true;

            // Escape closes the active editor and refreshes the data, and is marked handled so the
            // grid does not process the key itself.
            gridView.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {

                    gridView.CloseEditor();
                    gridView.RefreshData();
                    e.Handled = true;
                }
            };

            // Clicking the checkbox selector cell of a data row toggles that row's selection here,
            // followed by RefreshData; clicks outside any column return immediately.
            gridView.MouseDown += (s, e) =>
            {
                var gv = s as GridView;

                GridHitInfo hit = gv.CalcHitInfo(e.Location);

                if (hit.Column == null)
                {
                    return;
                }

                // "DX$CheckboxSelectorColumn" is the field name DevExpress gives the built-in
                // checkbox selector column, so this test matches only clicks on that column.
                if (hit.InDataRow && hit.Column.FieldName == "DX$CheckboxSelectorColumn")
                {
                    if (gv.IsRowSelected(hit.RowHandle))
                    {
                        gv.UnselectRow(hit.RowHandle);
                    }
                    else
                    {
                        gv.SelectRow(hit.RowHandle);
                    }

                    gv.RefreshData();
                }
            };
        }

        /// <summary>
        /// Turns a check edit into a three-state status icon: checked shows the warning image,
        /// unchecked the apply image, grayed the cancel image, each scaled to 16x16.
        /// </summary>
        private static void InitStatusRepositoryItemCheckEdit(RepositoryItemCheckEdit statusRepositoryItemCheckEdit)
        {
            statusRepositoryItemCheckEdit.ImageOptions.ImageChecked =
                new Bitmap(Resources.warning_32x32, 16, 16);
            statusRepositoryItemCheckEdit.ImageOptions.ImageUnchecked =
                new Bitmap(Resources.apply_24x24, 16, 16);
            statusRepositoryItemCheckEdit.ImageOptions.ImageGrayed =
                new Bitmap(Resources.cancel, 16, 16);
            // AllowGrayed enables the third (grayed) state. ReadOnly keeps the user from toggling
            // the icon.
            statusRepositoryItemCheckEdit.AllowGrayed = true;
            statusRepositoryItemCheckEdit.CheckStyle = CheckStyles.UserDefined;
            statusRepositoryItemCheckEdit.ReadOnly = true;
            // Values that are a Статус are mapped to a check state through ToCheckState and marked
            // handled. Any other value is left to the editor's default conversion.
            statusRepositoryItemCheckEdit.QueryCheckStateByValue += (s, e) =>
            {
                if (e.Value is Статус статус)
                {
                    e.CheckState = статус.ToCheckState();
                    e.Handled = true;
                }
            };
        }


        /// <summary>
        /// Lists the captions the import recognises, each tagged with the ТипЯчейки that decides
        /// which of the two grids gets the column. The builder is given a predicate that accepts
        /// only entries whose ТипЯчейки is not Неизвестный. The Build methods compare these exact
        /// strings to pick editors and field names, so renaming a caption here also means changing
        /// those comparisons. The ОКПД2/КТРУ entry gets a SequenceCellTextParser built from digit,
        /// '.' and '-' tests, with an error message for text that fails them.
        /// </summary>
        public static ValuableColumnCaptionParseSettings[] BuildValuableColumnCaptionParseSettingsCollection()
        {
            return new ValuableColumnCaptionParseSettingsBuilder(c => c.ТипЯчейки != ТипЯчейки.Неизвестный)
                .Add("Номер объекта закупки", ТипЯчейки.ОбъектЗакупки)
                .Add("Наименование объекта закупки", ТипЯчейки.ОбъектЗакупки)
                .Add("ОКПД2/КТРУ", ТипЯчейки.ОбъектЗакупки, new SequenceCellTextParser(new Func<char, bool>[]
                {
                    char.IsDigit,
                    c => c == '.',
                    c => c == '-'
                }, 2, "не содержит цифры, '.' или '-'"))
                .Add("Единица измерения объекта закупки", ТипЯчейки.ОбъектЗакупки)
                .Add("Количество", ТипЯчейки.ОбъектЗакупки)
                .Add("Тип объекта закупки", ТипЯчейки.ОбъектЗакупки)
                .Add("Цена за единицу", ТипЯчейки.ОбъектЗакупки)
                .Add("Наименование характеристики", ТипЯчейки.ХарактеристикаОбъектаЗакупки)
                .Add("Значение характеристики", ТипЯчейки.ХарактеристикаОбъектаЗакупки)
                .Add("Единица измерения характеристики", ТипЯчейки.ХарактеристикаОбъектаЗакупки)
                .Add("Инструкция по заполнению характеристик в заявке", ТипЯчейки.ХарактеристикаОбъектаЗакупки)
                .Add("Нац. режим", ТипЯчейки.ОбъектЗакупки)
                .Add("Наименование перечня нац. режим", ТипЯчейки.ОбъектЗакупки)
                .Add("Обоснование", ТипЯчейки.ОбъектЗакупки)
                .Add("Категория расходов", ТипЯчейки.ОбъектЗакупки)
                .Add("Подразделение", ТипЯчейки.ОбъектЗакупки)
                .ValuableColumnCaptionParseSettingsCollection;
        }

        /// <summary>
        /// Finds the narrowest width, starting at minWidth and growing by step, at which the
        /// longest value fits within maxHeight once wrapped. Only the value with the most
        /// characters is measured; among equal lengths the first one wins, because
        /// OrderByDescending keeps the original order. Null and empty values are ignored, and if
        /// nothing is left minWidth is returned. Example with minWidth 150 and step 5: widths 150,
        /// 155, 160 … are tried, and the first one whose measured height is at most maxHeight is
        /// returned.
        /// </summary>
        public static int CalculateColumnWidth(IEnumerable<string> values, Font font, int maxHeight, int minWidth = 150, int step = 5)
        {
            string longestText = values
                .Where(v => !string.IsNullOrEmpty(v))
                .OrderByDescending(v => v.Length)
                .FirstOrDefault();
            if (string.IsNullOrEmpty(longestText))
                return minWidth;

            // The 1x1 bitmap exists only to obtain a Graphics for MeasureString; both are disposed
            // when the width is returned.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int width = minWidth; ; width += step)
                {
                    // MeasureString with a width limit wraps the text at that width, so the
                    // returned Height grows as the width shrinks.
                    var size = g.MeasureString(longestText, font, width, StringFormat.GenericDefault);
                    if (size.Height <= maxHeight)
                        return width;
                }
            }
        }
        /// <summary>
        /// Builds the master grid of procurement objects. Only settings tagged
        /// ТипЯчейки.ОбъектЗакупки become data columns, after a status column and an
        /// expand/collapse button column. The presenter providers supply the КТРУ and ОКПД search
        /// dialogs, пп1875Service supplies the list names offered per row, and readOnly applies to
        /// all columns. updateСтатусAction is invoked after a unit warning is cleared with a
        /// right-click.
        /// </summary>
        public static GridViewBuilder BuildОбъектЗакупкиTableView(
            IEnumerable<ValuableColumnCaptionParseSettings> valuableColumnCaptionParseSettingsCollection,
            List<ЕдиницаИзмеренияVm> едизмElements,
            Func<КлассификаторPresenter> поискКТРУPresenterProvider,
            Func<КлассификаторPresenter> окпдPresenterProvider,
            IПП1875Service пп1875Service,
            bool readOnly,
            Action updateСтатусAction)
        {
            // Each repository item below is a single instance shared by every cell of its column
            // (the memo edit by several columns). The column factories configure them, the event
            // handlers reuse them, and the ConfigureGridControl call registers them.
            var repositoryItemTreeListLookUpEdit = new RepositoryItemTreeListLookUpEdit();


            var expandRepositoryItemButtonEdit = new RepositoryItemButtonEdit();

            var statusRepositoryItemCheckEdit = new RepositoryItemCheckEdit();

            var searchRepositoryItemButtonEdit = new RepositoryItemButtonEdit();

            var типОбъектаЗакупкиRepositoryItemComboBox = new RepositoryItemComboBox();

            var нацРежимRepositoryItemComboBox = new RepositoryItemComboBox();

            var наименованиеПеречняНацРежимRepositoryItemComboBox = new RepositoryItemComboBox();

            // One memo editor, limited to 2000 characters with word wrap, serves every free-text
            // column of the master view.
            var repositoryItemMemoEdit = new RepositoryItemMemoEdit
            {
                WordWrap = true,
                MaxLength = 2000
            };

            // Used both to name the relation for every master row and to find that relation's
            // index when selection changes.
            const string relationName = "ХарактеристикаОбъектаЗакупки";

            
            // Copies each row's own Selected flag into the view's checkbox selection, walking row
            // handles from 0 until IsValidRowHandle fails. A null view (a master row whose detail
            // is not shown) is ignored.
            void UpdateRowsSelection(GridView view)
            {
                if (view == null) return;

                for (int rowHandle = 0; view.IsValidRowHandle(rowHandle); rowHandle++)
                {
                    var row = view.GetRow(rowHandle) as IUnboundGridRowObject;

                    // The two checks are mutually exclusive, so every visited row ends up either
                    // selected or unselected to match its flag.
                    if (row.Selected)
                    {
                        view.SelectRow(rowHandle);
                    }

                    if (!row.Selected)
                    {
                        view.UnselectRow(rowHandle);
                    }
                }
            }

            // The shared Configure runs first, then the master-specific options layered on top.
            var builder = new GridViewBuilder()
                .ConfigureGridView(Configure)

                .ConfigureGridView(view =>
                {
                    view.OptionsDetail.AllowZoomDetail = false;
                    // The detail is embedded under its master row without tabs or zoom. Detail
                    // buttons are hidden, so expansion is driven by the "+/-" column instead.
                    view.OptionsDetail.DetailMode = DetailMode.Embedded;
                    view.OptionsDetail.ShowDetailTabs = false;
                    view.OptionsDetail.AllowZoomDetail = false;
                    view.OptionsDetail.AutoZoomDetail = false;

                    view.OptionsView.ShowDetailButtons = false;

                    view.OptionsSelection.EnableAppearanceFocusedRow = false;
                    view.OptionsBehavior.AutoExpandAllGroups = true;

                    view.OptionsView.RowAutoHeight = true;
                    view.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
                    view.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
                })

                //добавление колонок первого уровня в gridView
                .AddColumn(gridView => {
                    // The status column is bound to ОбъектЗакупки.Статус and shows only the icon
                    // from the check edit, at a fixed 20 px with no caption.
                    InitStatusRepositoryItemCheckEdit(statusRepositoryItemCheckEdit);
                    return new GridColumn
                    {
                        Name = "Status",
                        Width = 20,
                        FieldName = Mirivex.Clr.Field.GetName((ОбъектЗакупки г) => г.Статус),
                        Visible = true,
                        ColumnEdit = statusRepositoryItemCheckEdit,
                        OptionsColumn =
                        {
                            ShowCaption = false,
                            ReadOnly = true,
                            AllowSize = false
                        },
                        ImageIndex = 0,
                        ImageAlignment = StringAlignment.Center,
                    };
                })

                .AddColumn(gridView => {

                    // Reuses the editor's default first button as a "+/-" glyph. Typing is
                    // disabled, so the cell acts purely as a button.
                    expandRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.DisableTextEditor;
                    expandRepositoryItemButtonEdit.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                    expandRepositoryItemButtonEdit.Buttons[0].Caption = "+/-";

                    // Toggles expansion of the focused row. The view's MouseDown handler below
                    // focuses the clicked row before opening a button editor, which makes the
                    // focused row the one whose button was clicked.
                    expandRepositoryItemButtonEdit.Buttons[0].Click += (s, e) =>
                    {
                        bool expanded = gridView.GetMasterRowExpanded(gridView.FocusedRowHandle);

                        gridView.SetMasterRowExpanded(gridView.FocusedRowHandle, !expanded);
                    };

                    // Unbound "Button" column: it holds no data and only carries the editor
                    // button.
                    return new GridColumn
                    {
                        Width = 30,
                        UnboundType = UnboundColumnType.Object,
                        FieldName = "Button",
                        Visible = true,
                        ColumnEdit = expandRepositoryItemButtonEdit,
                        OptionsColumn =
                        {
                            ShowCaption = false,
                            FixedWidth = true,
                            AllowSize = false
                        }
                    };
                });

            //добавление колонок второго уровня в gridView
            foreach (ValuableColumnCaptionParseSettings valuableColumnCaptionParseSettings in
                valuableColumnCaptionParseSettingsCollection.Where(c => c.ТипЯчейки == ТипЯчейки.ОбъектЗакупки))
            {
                // Captions not matched below fall through to a generic unbound memo column.
                if (valuableColumnCaptionParseSettings.Caption == "Наименование объекта закупки")
                {
                    // The object name column starts at a fixed 200 px; DataSourceChanged later
                    // recalculates its width from the loaded text.
                    builder
                        .AddColumn(gridView => new GridColumn
                        {
                            UnboundType = UnboundColumnType.Object,
                            Caption = valuableColumnCaptionParseSettings.Caption,
                            FieldName = valuableColumnCaptionParseSettings.Caption,
                            Visible = true,
                            ColumnEdit = repositoryItemMemoEdit,
                            Width = 200,
                            OptionsColumn =
                            {
                                FixedWidth = true
                            }
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "ОКПД2/КТРУ")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // Removes the default button so the only buttons are the two added
                            // below. In read-only mode none are added, so the search dialogs
                            // cannot be opened.
                            searchRepositoryItemButtonEdit.Buttons.Clear();

                            EditorButton kтрuButton =
                                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
                                {
                                    Caption = "КТРУ",
                                };

                            kтрuButton.ImageOptions.Image = Resources.search_16;
                            kтрuButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;

                            EditorButton окпдButton =
                                new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)
                                {
                                    Caption = "ОКПД",
                                };

                            окпдButton.ImageOptions.Image = Resources.search_16;
                            окпдButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleRight;

                            // Add order fixes the button indexes: 0 is КТРУ, 1 is ОКПД, and the
                            // ButtonClick handler relies on this.
                            if (!readOnly)
                            {
                                searchRepositoryItemButtonEdit.Buttons.Add(kтрuButton);
                                searchRepositoryItemButtonEdit.Buttons.Add(окпдButton);
                            }

                            // Opens the search dialog that matches the clicked button. A missing
                            // provider or a null presenter simply returns. The chosen list is
                            // captured from ЭлементChosen and read only after Run returns, so only
                            // a choice reported during Run is applied. Any exception is swallowed,
                            // leaving the cell unchanged.
                            searchRepositoryItemButtonEdit.ButtonClick += (s, e) =>
                            {
                                try
                                {
                                    List<Costs.Decree.Dictionary.Interfaces.IЭлементСправочника> фкrуList = null;

                                    if (e.Button.Index == 0)
                                    {
                                        var presenter = поискКТРУPresenterProvider?.Invoke();
                                        if (presenter == null)
                                            return;
                                        presenter.ЭлементChosen += (object sender, Mirivex.UICommon.ObjectEventArgs<List<Costs.Decree.Dictionary.Interfaces.IЭлементСправочника>> args) =>
                                        {
                                            фкrуList = args.Value;
                                        };

                                        presenter.Run();
                                    }
                                    else
                                    {
                                        var presenter = окпдPresenterProvider?.Invoke();
                                        if (presenter == null)
                                            return;
                                        presenter.ЭлементChosen += (object sender, Mirivex.UICommon.ObjectEventArgs<List<Costs.Decree.Dictionary.Interfaces.IЭлементСправочника>> args) =>
                                        {
                                            фкrуList = args.Value;
                                        };

                                        presenter.Run();
                                    }
                                    // Only a single chosen element is applied, writing its Код
                                    // into the editor. An empty list or a list of two or more
                                    // elements leaves the value unchanged.
                                    if (фкrуList != null && фкrуList.Count == 1)
                                    {
                                        (s as ButtonEdit).EditValue = фкrуList[0].Код;
                                        gridView.RefreshData();
                                        gridView.Invalidate();
                                    }
                                }
                                catch
                                {
                                }
                            };

                            // Bound to the field "ОКПД2_КТРУ" rather than to the caption text,
                            // unlike the unbound columns.
                            return new GridColumn
                            {
                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = "ОКПД2_КТРУ",
                                Visible = true,
                                ColumnEdit = searchRepositoryItemButtonEdit
                            };
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Тип объекта закупки")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // Null is allowed and shown as empty text. Hiding the text editor
                            // means a value can only be picked from the list.
                            типОбъектаЗакупкиRepositoryItemComboBox.AllowNullInput = DefaultBoolean.True;
                            типОбъектаЗакупкиRepositoryItemComboBox.NullText = string.Empty;
                            типОбъектаЗакупкиRepositoryItemComboBox.ShowDropDown = ShowDropDown.SingleClick;
                            типОбъектаЗакупкиRepositoryItemComboBox.TextEditStyle = TextEditStyles.HideTextEditor;

                            // The list offers every value of ТипОбъектаЗакупки, and the column is
                            // bound to that property of ОбъектЗакупки.
                            var values = ((ТипОбъектаЗакупки[])Enum.GetValues(typeof(ТипОбъектаЗакупки))).ToList();
                            типОбъектаЗакупкиRepositoryItemComboBox.Items.AddRange(values);

                            return new GridColumn
                            {
                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = Mirivex.Clr.Field.GetName((ОбъектЗакупки c) => c.ТипОбъектаЗакупки),
                                Visible = true,
                                ColumnEdit = типОбъектаЗакупкиRepositoryItemComboBox,
                            };
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Нац. режим")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // Same combo setup as above, for the ОграниченияПоНацРежиму property.
                            // Changing this value clears the row's list name in CellValueChanged.
                            нацРежимRepositoryItemComboBox.AllowNullInput = DefaultBoolean.True;
                            нацРежимRepositoryItemComboBox.NullText = string.Empty;
                            нацРежимRepositoryItemComboBox.ShowDropDown = ShowDropDown.SingleClick;
                            нацРежимRepositoryItemComboBox.TextEditStyle = TextEditStyles.HideTextEditor;

                            var values = ((ОграниченияПоНацРежиму[])Enum.GetValues(typeof(ОграниченияПоНацРежиму))).ToList();
                            нацРежимRepositoryItemComboBox.Items.AddRange(values);
                            return new GridColumn
                            {
                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = Mirivex.Clr.Field.GetName((ОбъектЗакупки c) => c.ОграниченияПоНацРежиму),
                                Visible = true,
                                ColumnEdit = нацРежимRepositoryItemComboBox,
                            };
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Наименование перечня нац. режим")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // This combo is only configured here. The column itself displays
                            // through the memo edit, and the combo is swapped in while editing by
                            // CustomRowCellEditForEditing, with items that depend on the row.
                            наименованиеПеречняНацРежимRepositoryItemComboBox.AllowNullInput = DefaultBoolean.True;
                            наименованиеПеречняНацРежимRepositoryItemComboBox.NullText = string.Empty;
                            наименованиеПеречняНацРежимRepositoryItemComboBox.ShowDropDown = ShowDropDown.SingleClick;
                            наименованиеПеречняНацРежимRepositoryItemComboBox.TextEditStyle = TextEditStyles.HideTextEditor;
                            var column = new GridColumn
                            {
                                UnboundType = UnboundColumnType.Object,

                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = valuableColumnCaptionParseSettings.Caption,
                                Visible = true,
                                ColumnEdit = repositoryItemMemoEdit,
                            };
                            // Width is the header caption's rendered width plus 30 px, fixed and
                            // without wrapping. DataSourceChanged reapplies the same rule after
                            // BestFitColumns.
                            column.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
                            var width = TextRenderer
                                .MeasureText(column.Caption, gridView.Appearance.HeaderPanel.Font).Width + 30;
                            column.Width = width;
                            column.OptionsColumn.FixedWidth = true;
                            return column;
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Единица измерения объекта закупки")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // The unit lookup is filled from едизмElements and shows each unit's
                            // Наименование; the column is bound to the ЕдиницаИзмерения field.
                            ЕдиницаИзмеренияLookupHelper.SetupЕдизмLookup(repositoryItemTreeListLookUpEdit, едизмElements);
                            repositoryItemTreeListLookUpEdit.DisplayMember = "Наименование";

                            return new GridColumn
                            {
                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = "ЕдиницаИзмерения",
                                Visible = true,
                                ColumnEdit = repositoryItemTreeListLookUpEdit
                            };
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Номер объекта закупки")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // The header shows "№ п/п", but the field name stays the original
                            // caption "Номер объекта закупки".
                            return new GridColumn
                            {
                                UnboundType = UnboundColumnType.Object,

                                Caption = "№ п/п",
                                FieldName = valuableColumnCaptionParseSettings.Caption,
                                Visible = true,
                                ColumnEdit = repositoryItemMemoEdit,
                                Width = 200
                            };
                        });
                }
                else
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // Generic unbound memo column whose field name is the caption itself,
                            // 200 px wide. This covers captions such as Количество, Цена за
                            // единицу, Обоснование, Категория расходов and Подразделение.
                            return new GridColumn
                            {
                                UnboundType = UnboundColumnType.Object,

                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = valuableColumnCaptionParseSettings.Caption,
                                Visible = true,
                                ColumnEdit = repositoryItemMemoEdit,
                                Width = 200
                            };
                        });
                }
            }

            // Registers every shared repository item with the grid control that hosts the views.
            builder.ConfigureGridControl(gridControl =>
            {
                gridControl.RepositoryItems.Add(repositoryItemTreeListLookUpEdit);
                gridControl.RepositoryItems.Add(expandRepositoryItemButtonEdit);
                gridControl.RepositoryItems.Add(statusRepositoryItemCheckEdit);
                gridControl.RepositoryItems.Add(repositoryItemMemoEdit);
                gridControl.RepositoryItems.Add(searchRepositoryItemButtonEdit);

                gridControl.RepositoryItems.Add(типОбъектаЗакупкиRepositoryItemComboBox);
                gridControl.RepositoryItems.Add(нацРежимRepositoryItemComboBox);
                gridControl.RepositoryItems.Add(наименованиеПеречняНацРежимRepositoryItemComboBox);
            });

            builder.ConfigureGridView(view =>
            {
                // Every master row reports the same single relation, so each object has at most
                // one detail level.
                view.MasterRowGetRelationName += (_, e) =>
                {
                    e.RelationName = relationName;
                };

                // Detail rows are the object's ХарактеристикаОбъектаЗакупкиList. Rows that are not
                // ОбъектЗакупки leave the child list unset.
                view.MasterRowGetChildList += (s, e) =>
                {
                    var entity = ((s as GridView).GetRow(e.RowHandle)) as ОбъектЗакупки;
                    if (entity == null)
                        return;

                    e.ChildList = entity.ХарактеристикаОбъектаЗакупкиList;
                };

                view.MasterRowEmpty += (s, e) =>
                {
                    var entity = ((s as GridView).GetRow(e.RowHandle)) as ОбъектЗакупки;
                    if (entity == null)
                        return;

                    // An object with no characteristics is reported as empty, so no detail is
                    // shown for it.
                    e.IsEmpty = entity.ХарактеристикаОбъектаЗакупкиList.Count == 0;
                };

                // When a row expands, its detail view gets best-fit column widths and its checkbox
                // selection is set from the characteristics' Selected flags.
                view.MasterRowExpanded += (s, e) =>
                {
                    var gridView = s as GridView;
                    var detailView = gridView.GetDetailView(e.RowHandle, e.RelationIndex) as GridView;
                    detailView.BestFitColumns();
                    UpdateRowsSelection(detailView);
                };

                // When the selection of a master row changes, its detail view (found through
                // relationName) is resynchronised from the Selected flags. A collapsed row has no
                // detail view, and the helper then does nothing.
                view.SelectionChanged += (s, e) =>
                {
                    var gridView = s as GridView;

                    var relationIndex = gridView.GetRelationIndex(e.ControllerRow, relationName);
                    var detailView = gridView.GetDetailView(e.ControllerRow, relationIndex) as GridView;

                    UpdateRowsSelection(detailView);
                };

                view.MouseDown += (s, e) =>
                {
                    var gv = s as GridView;

                    GridHitInfo hit = gv.CalcHitInfo(e.Location);

                    // A click on a button-edit cell focuses that cell, opens its editor and
                    // forwards the same mouse press to it, so one click reaches the button instead
                    // of only activating the editor. The event is then marked handled.
                    if (hit.InRowCell)
                    {
                        if (hit.Column.ColumnEdit is RepositoryItemButtonEdit)
                        {
                            gv.FocusedRowHandle = hit.RowHandle;
                            gv.FocusedColumn = hit.Column;
                            gv.ShowEditor();

                            BaseEdit activeEditor = gv.ActiveEditor;
                            // The click point is relative to the grid control; it is converted to
                            // screen coordinates and then into the editor's client coordinates.
                            activeEditor.SendMouse(activeEditor.PointToClient(gv.GridControl.PointToScreen(e.Location)), e.Button);

                            DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                        }

                        // A right-click on the unit cell clears the object's possible-wrong-unit
                        // warning, then calls updateСтатусAction so the status is recalculated.
                        if (e.Button == MouseButtons.Right
                            && hit.Column.FieldName == "ЕдиницаИзмерения")
                        {
                            // Удаляем предупреждения, если выбор единицы был удалён.
                            if (gv.GetRow(hit.RowHandle) is ОбъектЗакупки entity)
                            {
                                entity.ClearВозможенНеправильныйВыборЕдизмWarning();
                                updateСтатусAction();
                            }
                        }
                    }
                };

                // Widths are recalculated each time the data source changes, so they reflect the
                // newly loaded text.
                view.DataSourceChanged += (s, e) =>
                {
                    var view1 = s as GridView;

                    foreach (GridColumn column in view1.Columns)
                    {
                        // The name and Обоснование columns are matched by header caption. Each
                        // gets the narrowest width (at least 150 px, in 5 px steps) at which its
                        // longest display text wraps into no more than 70 px of height.
                        if (column.Caption == "Наименование объекта закупки" || column.Caption == "Обоснование")
                        {
                            // Example: if the longest name needs more than 70 px of height at 150
                            // px and 155 px but fits at 160 px, the column becomes 160 px wide and
                            // fixed.
                            var width = CalculateColumnWidth(Enumerable.Range(0, view1.RowCount).Select(rowHandle => view1.GetRowCellDisplayText(rowHandle, column)), builder.GridView.Appearance.Row.Font, 70);
                            column.Width = width;
                            column.OptionsColumn.FixedWidth = true;
                        }
                    }

                    // Best-fit runs after the custom widths. The list name column is then set back
                    // to its caption-based width.
                    view1.BestFitColumns();

                    var наименованиеПеречняНацРежимColumn = view1.Columns
                        .Cast<GridColumn>()
                        .FirstOrDefault(c => c.Caption == "Наименование перечня нац. режим");

                    if (наименованиеПеречняНацРежимColumn != null)
                    {
                        наименованиеПеречняНацРежимColumn.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
                        var width = TextRenderer
                                .MeasureText(наименованиеПеречняНацРежимColumn.Caption, view1.Appearance.HeaderPanel.Font).Width + 30;
                        наименованиеПеречняНацРежимColumn.Width = width;
                        наименованиеПеречняНацРежимColumn.OptionsColumn.FixedWidth = true;
                    }
                };

                // Runs only for the list name column. It refills the shared combo every time an
                // editor opens, because the allowed names depend on the row's own data.
                view.CustomRowCellEditForEditing += (s, e) =>
                {
                    if (e.Column.FieldName != "Наименование перечня нац. режим")
                        return;

                    var объектЗакупки = (s as GridView)?.GetRow(e.RowHandle) as ОбъектЗакупки;

                    // Items are cleared first, so entries from the previously edited row never
                    // carry over.
                    наименованиеПеречняНацРежимRepositoryItemComboBox.Items.Clear();

                    if (объектЗакупки == null)
                    {
                        // A row that is not an ОбъектЗакупки gets only the empty entry.
                        наименованиеПеречняНацРежимRepositoryItemComboBox.Items.Add(string.Empty);
                        e.RepositoryItem = наименованиеПеречняНацРежимRepositoryItemComboBox;
                        return;
                    }

                    var items = объектЗакупки.GetНаименованиеПеречняНацРежимItems(пп1875Service);
                    // The empty entry always comes first, so the user can clear the value,
                    // followed by the names the object returns for пп1875Service.
                    наименованиеПеречняНацРежимRepositoryItemComboBox.Items.Add(string.Empty);
                    наименованиеПеречняНацРежимRepositoryItemComboBox.Items.AddRange(items.ToArray());

                    e.RepositoryItem = наименованиеПеречняНацРежимRepositoryItemComboBox;
                };

                view.CellValueChanged += (s, e) =>
                {
                    var gv = s as GridView;

                    // After a list name change the layout is recalculated and the row redrawn,
                    // since automatic row heights can change with the new text.
                    if (e.Column.FieldName == "Наименование перечня нац. режим")
                    {
                        gv?.LayoutChanged();
                        gv?.RefreshRow(e.RowHandle);
                    }
                    else if (e.Column.FieldName == Mirivex.Clr.Field.GetName((ОбъектЗакупки x) => x.ОграниченияПоНацРежиму))
                    {
                        // Changing the restriction clears the object's list name and empties the
                        // cell, so a name chosen under the previous restriction does not remain.
                        if (!(gv?.GetRow(e.RowHandle) is ОбъектЗакупки объектЗакупки)) return;
                        объектЗакупки.ClearНаименованиеПеречняНацРежим();
                        gv.SetRowCellValue(e.RowHandle, "Наименование перечня нац. режим", string.Empty);
                        gv.RefreshRow(e.RowHandle);
                    }
                };
            });

            builder.ConfigureGridView(view =>
            {
                foreach (GridColumn col in view.Columns)
                {
                    // Sets ReadOnly to the readOnly argument on every column present in
                    // view.Columns when this runs. This includes columns that set their own
                    // ReadOnly above, such as the status column.
                    col.OptionsColumn.ReadOnly = readOnly;
                }
            });

            return builder;
        }

        /// <summary>
        /// Builds the detail grid of characteristics. The view name given to GridViewBuilder equals
        /// relationName, which ties it to the master's relation. Only settings tagged
        /// ТипЯчейки.ХарактеристикаОбъектаЗакупки become columns, followed by a trailing Справочная
        /// column. updateСтатусAction runs after warnings are cleared by right-clicking a cell.
        /// </summary>
        public static GridViewBuilder BuildХарактеристикаОбъектаЗакупкиTableView(
            IEnumerable<ValuableColumnCaptionParseSettings> valuableColumnCaptionParseSettingsCollection,
            List<ЕдиницаИзмеренияVm> едизмElements,
            Action updateСтатусAction)
        {
            var repositoryItemTreeListLookUpEdit = new RepositoryItemTreeListLookUpEdit();

            var типComboBox = new RepositoryItemComboBox();

            var инструкцияХарактеристикиComboBox = new RepositoryItemComboBox();

            var statusRepositoryItemCheckEdit = new RepositoryItemCheckEdit();

            var repositoryItemMemoEdit = new RepositoryItemMemoEdit
            {
                WordWrap = true,
                MaxLength = 2000
            };

            // Read-only text editor used to show the Boolean Справочная value as text.
            var справочнаяRepositoryItemTextEdit = new RepositoryItemTextEdit { ReadOnly = true };
            var builder = new GridViewBuilder("ХарактеристикаОбъектаЗакупки")

                .ConfigureGridView(Configure)

                .ConfigureGridView(view =>
                    {
                        // The header "select all" checkbox is hidden; rows are still selected one
                        // at a time through the checkbox column.
                        view.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.False;
                        view.OptionsView.RowAutoHeight = true;
                        view.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
                        // Sets the maximum detail height to Int32.MaxValue, so no practical height
                        // limit applies.
                        view.DetailHeight = Int32.MaxValue;
                    }
                )
                //добавление колонок первого уровня в gridView
                .AddColumn(gridView =>
                {
                    // Status icon column bound to ХарактеристикаОбъектаЗакупки.Статус. The column
                    // is not read-only, but the repository item is, so the icon still cannot be
                    // toggled.
                    InitStatusRepositoryItemCheckEdit(statusRepositoryItemCheckEdit);
                    return new GridColumn
                    {
                        Width = 20,
                        FieldName = Mirivex.Clr.Field.GetName((ХарактеристикаОбъектаЗакупки г) => г.Статус),
                        Visible = true,
                        ColumnEdit = statusRepositoryItemCheckEdit,
                        OptionsColumn =
                        {
                            ReadOnly = false,
                            ShowCaption = false,
                            FixedWidth = true,
                            AllowSize = false
                        }
                    };
                });

            //добавление колонок второго уровня в gridView
            foreach (ValuableColumnCaptionParseSettings valuableColumnCaptionParseSettings in
                valuableColumnCaptionParseSettingsCollection.Where(c => c.ТипЯчейки == ТипЯчейки.ХарактеристикаОбъектаЗакупки))
            {
                // The unit caption adds two columns: a Тип combo (qualitative or quantitative)
                // placed before the unit lookup.
                if(valuableColumnCaptionParseSettings.Caption == "Единица измерения характеристики")
                {
                    builder
                        .AddColumn(gridView =>
                        {
                            // Items come from EnumHelper over
                            // ТипХарактеристикиКачественнаяКоличественная. The hidden text editor
                            // limits input to the list, and null is allowed.
                            типComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                            типComboBox.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                            типComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

                            типComboBox.Items.AddRange(EnumHelper<ТипХарактеристикиКачественнаяКоличественная>.GetValueList());

                            return new GridColumn
                            {
                                Caption = "Тип",
                                FieldName = Mirivex.Clr.Field.GetName((ХарактеристикаОбъектаЗакупки c) => c.ТипХарактеристикиКачественнаяКоличественная),
                                Visible = true,
                                ColumnEdit = типComboBox
                            };
                        })
                        .AddColumn(gridView =>
                        {
                            // Same unit lookup setup as in the master view, bound to this
                            // characteristic's ЕдиницаИзмерения field.
                            ЕдиницаИзмеренияLookupHelper.SetupЕдизмLookup(repositoryItemTreeListLookUpEdit, едизмElements);
                            repositoryItemTreeListLookUpEdit.DisplayMember = "Наименование";

                            return new GridColumn
                            {
                                Caption = valuableColumnCaptionParseSettings.Caption,
                                FieldName = "ЕдиницаИзмерения",
                                Visible = true,
                                ColumnEdit = repositoryItemTreeListLookUpEdit
                            };
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Инструкция по заполнению характеристик в заявке")
                {
                    builder.AddColumn(gridView =>
                    {
                        инструкцияХарактеристикиComboBox.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
                        инструкцияХарактеристикиComboBox.NullText = string.Empty;
                        инструкцияХарактеристикиComboBox.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
                        инструкцияХарактеристикиComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

                        // Each ИнструкцияХарактеристики value is turned into a combo model through
                        // the type's explicit cast, and the column is bound to the model property
                        // rather than to the raw enum.
                        var инструкцияХарактеристикиComboBoxModels = ((ИнструкцияХарактеристики[])Enum.GetValues(typeof(ИнструкцияХарактеристики)))
                            .Select(c => (ИнструкцияХарактеристикиComboBoxModel)c).ToList();

                        инструкцияХарактеристикиComboBox.Items.AddRange(инструкцияХарактеристикиComboBoxModels);

                        return new GridColumn
                        {
                            Caption = valuableColumnCaptionParseSettings.Caption,
                            FieldName = "ИнструкцияХарактеристикиComboBoxModel",
                            Visible = true,
                            ColumnEdit = инструкцияХарактеристикиComboBox
                        };
                    });
                }
                else if(valuableColumnCaptionParseSettings.Caption == "Наименование характеристики")
                {
                    // Name and value use fixed 150 px memo columns bound to named properties, not
                    // to the caption.
                    builder
                        .AddColumn(gridView => new GridColumn
                        {
                            Caption = valuableColumnCaptionParseSettings.Caption,
                            FieldName = "НаименованиеХарактеристики",
                            Visible = true,
                            Width = 150,
                            ColumnEdit = repositoryItemMemoEdit,
                            OptionsColumn = { FixedWidth = true }
                        });
                }
                else if (valuableColumnCaptionParseSettings.Caption == "Значение характеристики")
                {
                    builder.AddColumn(gridView => new GridColumn
                    {
                        Caption = valuableColumnCaptionParseSettings.Caption,
                        FieldName = "ЗначениеХарактеристики",
                        Visible = true,
                        Width = 150,
                        ColumnEdit = repositoryItemMemoEdit,
                        OptionsColumn = { FixedWidth = true }
                    });
                }
                else
                {
                    // Any other characteristic caption becomes a plain unbound string column, 150
                    // px wide.
                    builder.AddUnboundColumn(valuableColumnCaptionParseSettings.Caption, columnWidth: 150,
                        unboundColumnType: UnboundColumnType.String);
                }
            }

            builder.AddColumn(gridView =>
            {
                // Trailing Boolean column whose cells are shown as text through the read-only text
                // edit and formatted in CustomColumnDisplayText.
                return new GridColumn()
                {
                    UnboundType = UnboundColumnType.Boolean,
                    Caption = "Справочная",
                    FieldName = "Справочная",
                    Visible = true,
                    ColumnEdit = справочнаяRepositoryItemTextEdit,
                    OptionsColumn =
                    {
                        ReadOnly = false,
                        FixedWidth = true,
                        AllowSize = false,
                        AllowSort = DefaultBoolean.True
                    }
                };
            });

            builder.ConfigureGridView(view =>
            {
                view.CustomColumnDisplayText += (s, e) =>
                {
                    // Matches by caption and shows true as "Да" and false as "Нет".
                    if(e.Column.Caption == "Справочная")
                        e.DisplayText = ((bool)e.Value) ? "Да" : "Нет";
                };

                view.KeyDown += (s, e) =>
                {
                    var gv = s as GridView;

                    // Delete with no modifier keys on the unit cell clears it: the editor is
                    // closed, the focused value set to null and posted. Delete in other columns is
                    // ignored here.
                    if (e.KeyCode == Keys.Delete &&
                        e.Modifiers == 0 &&
                        gv.FocusedColumn is GridColumn col)
                    {
                        if (col.FieldName == "ЕдиницаИзмерения")
                        {
                            gv.CloseEditor();
                            gv.SetFocusedValue(null);

                            gv.PostEditor();
                        }
                    }
                };

                view.MouseDown += (s, e) =>
                {
                    var gv = s as GridView;

                    GridHitInfo hit = gv.CalcHitInfo(e.Location);

                    // A right-click clears the warning tied to the clicked column: the unit, the
                    // value or the instruction. Each clear is followed by updateСтатусAction, and
                    // rows that are not characteristics are skipped.
                    if (e.Button == MouseButtons.Right && hit.Column != null)
                    {
                        if (hit.Column.FieldName == "ЕдиницаИзмерения")
                        {
                            // Удаляем предупреждения, если выбор единицы был удалён.
                            if (gv.GetRow(hit.RowHandle) is ХарактеристикаОбъектаЗакупки entity)
                            {
                                entity.ClearЕдизмWarning();
                                updateСтатусAction();
                            }

                        }
                        
                        if (hit.Column.FieldName == "ЗначениеХарактеристики")
                        {
                            if (gv.GetRow(hit.RowHandle) is ХарактеристикаОбъектаЗакупки entity)
                            {
                                entity.ClearХарактеристикаWarning();
                                updateСтатусAction();
                            }

                        }
                        if (hit.Column.FieldName == "ИнструкцияХарактеристикиComboBoxModel")
                        {
                            if (gv.GetRow(hit.RowHandle) is ХарактеристикаОбъектаЗакупки entity)
                            {
                                entity.ClearИнструкцияWarning();
                                updateСтатусAction();
                            }
                        }
                    }
                };
            });

            // Registers this view's repository items with the hosting grid control.
            builder.ConfigureGridControl(gridControl =>
            {
                gridControl.RepositoryItems.Add(repositoryItemTreeListLookUpEdit);
                gridControl.RepositoryItems.Add(типComboBox);
                gridControl.RepositoryItems.Add(инструкцияХарактеристикиComboBox);
                gridControl.RepositoryItems.Add(statusRepositoryItemCheckEdit);
                gridControl.RepositoryItems.Add(repositoryItemMemoEdit);
                gridControl.RepositoryItems.Add(справочнаяRepositoryItemTextEdit);
            });
            return builder;
        }
    }
}
