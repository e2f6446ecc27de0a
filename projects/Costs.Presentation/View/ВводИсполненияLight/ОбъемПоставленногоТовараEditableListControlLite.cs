/*
 * Shows a contract's specification lines in a banded DevExpress grid so a delivered quantity or
 * amount can be entered for each line. Each Record keeps quantity and amount in step: setting
 * either one recomputes the other from the unit price and raises the record's СуммаChanged.
 * SetRecords binds the records and re-raises every record's event through the control's own
 * СуммаChanged. The remainder columns read the contract's delivered totals each time they are
 * read, and НевозможноОпределитьКоличество shows or hides them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Costs.Domain.Контракты;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    public class ОбъемПоставленногоТовараEditableListControlLite : XtraUserControl
    {
        /// <summary>
        /// Defaults to false, so both remainder columns stay visible until the property is set.
        /// </summary>
        private bool невозможноОпределитьКоличество;
        /// <summary>
        /// Setting true hides both remaining columns, since a remainder has no meaning when the
        /// quantity cannot be determined.
        /// </summary>
        public bool НевозможноОпределитьКоличество
        {
            get => невозможноОпределитьКоличество;
            set
            {
                невозможноОпределитьКоличество = value;
                columnОстатокКоличества.Visible = !value;
                columnОстатокСуммы.Visible = !value;
            }
        }
        /// <summary>
        /// Starts with an empty handler so it can be raised without a null check.
        /// </summary>
        public event EventHandler СуммаChanged = (a, b) => { };
        /// <summary>
        /// InitializeComponent must run first, because it creates mainGridView before the handler
        /// is attached.
        /// </summary>
        public ОбъемПоставленногоТовараEditableListControlLite()
        {
            InitializeComponent();
            mainGridView.RowCellStyle += GridViewOnRowCellStyle;
        }
        private void GridViewOnRowCellStyle(object sender, RowCellStyleEventArgs args)
        {
            var columnRecord = mainGridView.GetRow(args.RowHandle) as Record;
        }

        /// <summary>
        /// Before SetRecords the data source is the designer BindingSource, which is not an
        /// IEnumerable&lt;Record&gt;, so this returns null.
        /// </summary>
        public IEnumerable<Record> GetRecords() => mainGridControl.DataSource as IEnumerable<Record>;

        /// <summary>
        /// The grid binds to a BindingList wrapped around the given list. Each record gets a
        /// handler that re-raises its change with this control as sender, and a second call adds
        /// another handler to records passed again.
        /// </summary>
        public void SetRecords(IList<Record> records)
        {
            mainGridControl.DataSource = new BindingList<Record>(records);
            foreach (var record in records)
            {
                record.СуммаChanged += (s, a) => СуммаChanged?.Invoke(this, new EventArgs());
            }
        }
        /// <summary>
        /// One grid row per contract specification. The constructor accepts any arguments, but
        /// every price, display and remainder member dereferences СпецификацияКонтракта, so a null
        /// specification throws when one of them is first read.
        /// </summary>
        public class Record
        {
            public Record(Контракт контракт, СпецификацияКонтракта спецификацияКонтракта)
            {
                Контракт = контракт;
                СпецификацияКонтракта = спецификацияКонтракта;
            }
            public event EventHandler СуммаChanged = (a, b) => { };
            /// <summary>
            /// Feeds the grey second-row cell in the description band. A missing unit or unit name
            /// falls back to "ед.", and a null price prints as empty text.
            /// </summary>
            public string ЦенаЗаЕдиницу => $"Цена за ед: {СпецификацияКонтракта.ЦенаЗаЕдиницу} руб./{СпецификацияКонтракта.ЕдиницаИзмерения?.Наименование ?? "ед."}";

            public СпецификацияКонтракта СпецификацияКонтракта { get; private set; }
            public Контракт Контракт { get; private set; }


            /// <summary>
            /// Also written directly by the Сумма setter, which bypasses this property's
            /// recalculation.
            /// </summary>
            private decimal? поставили;
            public decimal? Поставили
            {
                get => поставили;
                set
                {
                    // The backing field сумма is written directly rather than through Сумма, so
                    // the two setters never call each other. With no unit price the amount becomes
                    // 0, while a null quantity with a price gives a null amount.
                    поставили = value;
                    // For example, price 150 and quantity 2 give 300.
                    if (СпецификацияКонтракта.ЦенаЗаЕдиницу != null)
                        сумма = поставили * СпецификацияКонтракта.ЦенаЗаЕдиницу;
                    else
                        сумма = 0;

                    // Fires on every assignment, even when the value is unchanged, so subscribers
                    // may see repeated notifications.
                    СуммаChanged(this, new EventArgs());
                }
            }
            /// <summary>
            /// Contract quantity minus what earlier deliveries already cover minus this entry, with
            /// no entry counting as 0. For example, 10 - 4 - 3 = 3.
            /// </summary>
            public decimal? ОстатокКоличества => СпецификацияКонтракта.Количество - Контракт.КоличествоПоставленогоТовара(СпецификацияКонтракта, null) - (Поставили ?? 0);
            /// <summary>
            /// Also written directly by the Поставили setter.
            /// </summary>
            private decimal? сумма;
            public decimal? Сумма
            {
                get => сумма;
                set
                {
                    сумма = value;
                    // Does the inverse of Поставили: quantity is amount divided by price, rounded
                    // to 2 decimals away from zero. For example, amount 100 at price 3 gives
                    // 33.33, so multiplying back gives 99.99 rather than 100. The zero-price check
                    // avoids a DivideByZeroException. With no usable price, a non-null amount sets
                    // quantity 0 and a null amount sets it to null.
                    if (СпецификацияКонтракта.ЦенаЗаЕдиницу != null && СпецификацияКонтракта.ЦенаЗаЕдиницу != 0 && сумма != null)
                        поставили = Math.Round(сумма.Value / СпецификацияКонтракта.ЦенаЗаЕдиницу.Value, 2, MidpointRounding.AwayFromZero);
                    else if (сумма != null)
                        поставили = 0;
                    else
                        поставили = null;
                    // Notifies unconditionally, as the Поставили setter does.
                    СуммаChanged(this, new EventArgs());
                }
            }
            /// <summary>
            /// Same rule as ОстатокКоличества, applied to money: contract sum minus amount already
            /// delivered minus this entry.
            /// </summary>
            public decimal? ОстатокСуммы => СпецификацияКонтракта.Сумма - Контракт.СуммаПоставленогоТовара(СпецификацияКонтракта, null) - (Сумма ?? 0);
        }

        private void repositoryItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Commits the checkbox value to the row immediately instead of waiting for the cell to
            // lose focus.
            mainGridView.PostEditor();
        }

        /// <summary>
        /// The binding source was created inside components, so it is disposed here together with
        /// the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each band holds two rows. The top row has the description and the editable quantity and
        /// amount columns. RowIndex 1 holds the unit-price text and the read-only remainders. The
        /// quantity editor's regex mask accepts a whole part without leading zeros and an optional
        /// comma followed by 1 to 5 digits. The amount editor has no mask. Column headers are
        /// hidden, so the band captions act as headers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainGridControl = new DevExpress.XtraGrid.GridControl();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.columnОписаниеСпецификации = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnЕдизмСпецификации = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.columnПоставили = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEditКоличество = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.columnОстатокКоличества = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEditОстатокКоличества = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.columСумма = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEditСумма = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.columnОстатокСуммы = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemTextEditОстатокСуммы = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridBandНМЦК = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandПоставили = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBandСумма = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditКоличество)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditОстатокКоличества)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditСумма)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditОстатокСуммы)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainGridControl
            // 
            this.mainGridControl.Cursor = System.Windows.Forms.Cursors.Default;
            this.mainGridControl.DataSource = this.bindingSource;
            this.mainGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGridControl.Location = new System.Drawing.Point(0, 0);
            this.mainGridControl.MainView = this.mainGridView;
            this.mainGridControl.Name = "mainGridControl";
            this.mainGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit,
            this.repositoryItemTextEditКоличество,
            this.repositoryItemTextEditСумма,
            this.repositoryItemTextEditОстатокСуммы,
            this.repositoryItemPictureEdit1,
            this.repositoryItemTextEditОстатокКоличества});
            this.mainGridControl.Size = new System.Drawing.Size(730, 403);
            this.mainGridControl.TabIndex = 13;
            this.mainGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainGridView});
            // 
            // bindingSource
            // 
            this.bindingSource.AllowNew = false;
            this.bindingSource.DataSource = typeof(Record);
            // 
            // mainGridView
            // 
            this.mainGridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.mainGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.mainGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBandНМЦК,
            this.gridBandПоставили,
            this.gridBandСумма});
            this.mainGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.columnОписаниеСпецификации,
            this.columnЕдизмСпецификации,
            this.columnПоставили,
            this.columСумма,
            this.columnОстатокКоличества,
            this.columnОстатокСуммы});
            this.mainGridView.GridControl = this.mainGridControl;
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.OptionsFind.AlwaysVisible = true;
            this.mainGridView.OptionsFind.FindNullPrompt = "Найти…";
            this.mainGridView.OptionsView.ShowColumnHeaders = false;
            this.mainGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.mainGridView.OptionsView.ShowGroupPanel = false;
            this.mainGridView.RowSeparatorHeight = 1;
            // 
            // columnОписаниеСпецификации
            // 
            this.columnОписаниеСпецификации.Caption = "Описание спецификации";
            this.columnОписаниеСпецификации.DisplayFormat.FormatString = "{0}";
            this.columnОписаниеСпецификации.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.columnОписаниеСпецификации.FieldName = "СпецификацияКонтракта.ОписаниеInline";
            this.columnОписаниеСпецификации.Name = "columnОписаниеСпецификации";
            this.columnОписаниеСпецификации.OptionsColumn.AllowEdit = false;
            this.columnОписаниеСпецификации.Visible = true;
            this.columnОписаниеСпецификации.Width = 296;
            // 
            // columnЕдизмСпецификации
            // 
            this.columnЕдизмСпецификации.AppearanceCell.ForeColor = System.Drawing.Color.Gray;
            this.columnЕдизмСпецификации.AppearanceCell.Options.UseForeColor = true;
            this.columnЕдизмСпецификации.Caption = "Ед. изм.";
            this.columnЕдизмСпецификации.FieldName = "ЦенаЗаЕдиницу";
            this.columnЕдизмСпецификации.Name = "columnЕдизмСпецификации";
            this.columnЕдизмСпецификации.OptionsColumn.AllowEdit = false;
            this.columnЕдизмСпецификации.RowIndex = 1;
            this.columnЕдизмСпецификации.Visible = true;
            this.columnЕдизмСпецификации.Width = 296;
            // 
            // columnПоставили
            // 
            this.columnПоставили.AutoFillDown = true;
            this.columnПоставили.Caption = "Поставили";
            this.columnПоставили.ColumnEdit = this.repositoryItemTextEditКоличество;
            this.columnПоставили.DisplayFormat.FormatString = "N";
            this.columnПоставили.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columnПоставили.FieldName = "Поставили";
            this.columnПоставили.Name = "columnПоставили";
            this.columnПоставили.Visible = true;
            this.columnПоставили.Width = 120;
            // 
            // repositoryItemTextEditКоличество
            // 
            this.repositoryItemTextEditКоличество.AutoHeight = false;
            this.repositoryItemTextEditКоличество.Mask.EditMask = "[1-9]\\d*(,\\d{1,5})?|0(,\\d{1,5})?";
            this.repositoryItemTextEditКоличество.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTextEditКоличество.Mask.ShowPlaceHolders = false;
            this.repositoryItemTextEditКоличество.Name = "repositoryItemTextEditКоличество";
            // 
            // columnОстатокКоличества
            // 
            this.columnОстатокКоличества.AppearanceCell.ForeColor = System.Drawing.Color.Gray;
            this.columnОстатокКоличества.AppearanceCell.Options.UseForeColor = true;
            this.columnОстатокКоличества.AutoFillDown = true;
            this.columnОстатокКоличества.Caption = "Остаток";
            this.columnОстатокКоличества.ColumnEdit = this.repositoryItemTextEditОстатокКоличества;
            this.columnОстатокКоличества.CustomizationCaption = "Остаток";
            this.columnОстатокКоличества.DisplayFormat.FormatString = "Остаток {0:N2}";
            this.columnОстатокКоличества.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.columnОстатокКоличества.FieldName = "ОстатокКоличества";
            this.columnОстатокКоличества.Name = "columnОстатокКоличества";
            this.columnОстатокКоличества.OptionsColumn.AllowEdit = false;
            this.columnОстатокКоличества.RowIndex = 1;
            this.columnОстатокКоличества.Visible = true;
            this.columnОстатокКоличества.Width = 120;
            // 
            // repositoryItemTextEditОстатокКоличества
            // 
            this.repositoryItemTextEditОстатокКоличества.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.repositoryItemTextEditОстатокКоличества.Appearance.Options.UseForeColor = true;
            this.repositoryItemTextEditОстатокКоличества.AppearanceDisabled.ForeColor = System.Drawing.Color.Gray;
            this.repositoryItemTextEditОстатокКоличества.AppearanceDisabled.Options.UseForeColor = true;
            this.repositoryItemTextEditОстатокКоличества.AppearanceFocused.ForeColor = System.Drawing.Color.Gray;
            this.repositoryItemTextEditОстатокКоличества.AppearanceFocused.Options.UseForeColor = true;
            this.repositoryItemTextEditОстатокКоличества.AppearanceReadOnly.ForeColor = System.Drawing.Color.Gray;
            this.repositoryItemTextEditОстатокКоличества.AppearanceReadOnly.Options.UseForeColor = true;
            this.repositoryItemTextEditОстатокКоличества.AutoHeight = false;
            this.repositoryItemTextEditОстатокКоличества.Name = "repositoryItemTextEditОстатокКоличества";
            this.repositoryItemTextEditОстатокКоличества.ReadOnly = true;
            // 
            // columСумма
            // 
            this.columСумма.AutoFillDown = true;
            this.columСумма.Caption = "Сумма";
            this.columСумма.ColumnEdit = this.repositoryItemTextEditСумма;
            this.columСумма.DisplayFormat.FormatString = "N";
            this.columСумма.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.columСумма.FieldName = "Сумма";
            this.columСумма.Name = "columСумма";
            this.columСумма.Visible = true;
            this.columСумма.Width = 100;
            // 
            // repositoryItemTextEditСумма
            // 
            this.repositoryItemTextEditСумма.AutoHeight = false;
            this.repositoryItemTextEditСумма.Name = "repositoryItemTextEditСумма";
            // 
            // columnОстатокСуммы
            // 
            this.columnОстатокСуммы.AppearanceCell.ForeColor = System.Drawing.Color.Gray;
            this.columnОстатокСуммы.AppearanceCell.Options.UseForeColor = true;
            this.columnОстатокСуммы.AutoFillDown = true;
            this.columnОстатокСуммы.Caption = "Остаток";
            this.columnОстатокСуммы.ColumnEdit = this.repositoryItemTextEditОстатокСуммы;
            this.columnОстатокСуммы.CustomizationCaption = "Остаток";
            this.columnОстатокСуммы.DisplayFormat.FormatString = "Остаток {0:N2}";
            this.columnОстатокСуммы.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.columnОстатокСуммы.FieldName = "ОстатокСуммы";
            this.columnОстатокСуммы.Name = "columnОстатокСуммы";
            this.columnОстатокСуммы.OptionsColumn.AllowEdit = false;
            this.columnОстатокСуммы.RowIndex = 1;
            this.columnОстатокСуммы.Visible = true;
            this.columnОстатокСуммы.Width = 100;
            // 
            // repositoryItemTextEditОстатокСуммы
            // 
            this.repositoryItemTextEditОстатокСуммы.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.repositoryItemTextEditОстатокСуммы.Appearance.Options.UseForeColor = true;
            this.repositoryItemTextEditОстатокСуммы.AutoHeight = false;
            this.repositoryItemTextEditОстатокСуммы.Name = "repositoryItemTextEditОстатокСуммы";
            this.repositoryItemTextEditОстатокСуммы.ReadOnly = true;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            this.repositoryItemCheckEdit.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit_CheckedChanged);
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridBandНМЦК
            // 
            this.gridBandНМЦК.Caption = "Товар (работу, услугу)";
            this.gridBandНМЦК.Columns.Add(this.columnОписаниеСпецификации);
            this.gridBandНМЦК.Columns.Add(this.columnЕдизмСпецификации);
            this.gridBandНМЦК.Name = "gridBandНМЦК";
            this.gridBandНМЦК.VisibleIndex = 0;
            this.gridBandНМЦК.Width = 296;
            // 
            // gridBandПоставили
            // 
            this.gridBandПоставили.Caption = "Количество";
            this.gridBandПоставили.Columns.Add(this.columnПоставили);
            this.gridBandПоставили.Columns.Add(this.columnОстатокКоличества);
            this.gridBandПоставили.Name = "gridBandПоставили";
            this.gridBandПоставили.VisibleIndex = 1;
            this.gridBandПоставили.Width = 120;
            // 
            // gridBandСумма
            // 
            this.gridBandСумма.Caption = "Сумма";
            this.gridBandСумма.Columns.Add(this.columСумма);
            this.gridBandСумма.Columns.Add(this.columnОстатокСуммы);
            this.gridBandСумма.Name = "gridBandСумма";
            this.gridBandСумма.VisibleIndex = 2;
            this.gridBandСумма.Width = 100;
            // 
            // ОбъемПоставленногоТовараEditableListControlLite
            // 
            this.Controls.Add(this.mainGridControl);
            this.Name = "ОбъемПоставленногоТовараEditableListControlLite";
            this.Size = new System.Drawing.Size(730, 403);
            ((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditКоличество)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditОстатокКоличества)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditСумма)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditОстатокСуммы)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl mainGridControl;
        /// <summary>
        /// An advanced banded view, so each band stacks its columns in two rows.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView mainGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnПоставили;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnЕдизмСпецификации;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnОписаниеСпецификации;
        /// <summary>
        /// Typed as Record so the designer can list the columns. SetRecords replaces it as the
        /// grid's data source, and AllowNew false stops the grid adding new rows through it.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditКоличество;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columСумма;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditСумма;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnОстатокКоличества;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditОстатокКоличества;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnОстатокСуммы;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditОстатокСуммы;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandНМЦК;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandПоставили;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBandСумма;
    }
}
