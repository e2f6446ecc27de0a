/*
 * Collects the parameters of a quarterly or half-yearly report in a fixed-size dialog and passes
 * them to a presenter through data sources. The ДетализацияПериода given to the constructor
 * decides whether the period combo lists four quarters or two half-years. GetОтчетныйПериод and
 * SetОтчетныйПериод translate between the combo's index and an ОтчетныйПериод. Both report
 * interfaces the class implements are given the same customer and funding-source data sources.
 * "Сформировать" reaches the presenter as OkClicked, and the dialog ends with OK when the
 * presenter calls HideView. Funding sources are picked in a modal checked list opened from the
 * nested control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Presentation.Presenters;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Отчеты.КвартальныйОтчет
{
    /// <summary>
    /// Parameters of the quarterly / "1-закупки" report: customer, reporting period (year and quarter, or year and
    /// half-year when the report is split by half-years), "from the start of the year" and the funding sources.
    /// "Сформировать" raises OkClicked; the presenter builds the report and hides the dialog.
    /// </summary>
    public class КвартальныйОтчетView : BaseView, IКвартальныйОтчетView, IТоргиЗакупкиReportView
    {
        /// <summary>
        /// Set once in the constructor; it decides the combo items, the caption above the combo and
        /// how a combo index maps to a period.
        /// </summary>
        private readonly ДетализацияПериода детализация;
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Dock = DockStyle.Top };
        private readonly SpinEdit годSpinEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly ComboBoxEdit периодComboBox = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly CheckEdit сНачалаГодаCheckEdit = new CheckEdit { Dock = DockStyle.Top };
        private readonly ИсточникиФинансированияControl источникиControl = new ИсточникиФинансированияControl { Dock = DockStyle.Top };
        private readonly SimpleButton okButton = new SimpleButton { Text = "Сформировать", Width = 110 };
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Width = 100, DialogResult = DialogResult.Cancel };

        public event EventHandler OkClicked;

        public КвартальныйОтчетView(ДетализацияПериода детализация)
        {
            Name = "КвартальныйОтчетView";
            this.детализация = детализация;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 300);
            NotResizeFromConfig = true;

            // Limits the year the user can enter; SetОтчетныйПериод writes the year it is given
            // into this spin edit.
            годSpinEdit.Properties.MinValue = 2000;
            годSpinEdit.Properties.MaxValue = 2100;
            // With text editing off, the combo takes only its listed items, so SelectedIndex alone
            // carries the period number.
            периодComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // Item order matters: GetОтчетныйПериод and SetОтчетныйПериод treat index i as quarter
            // or half-year i + 1.
            периодComboBox.Properties.Items.AddRange(детализация == ДетализацияПериода.Полугодия
                ? new object[] { "1 полугодие", "2 полугодие" }
                : new object[] { "1 квартал", "2 квартал", "3 квартал", "4 квартал" });
            сНачалаГодаCheckEdit.Properties.Caption = "Нарастающим итогом с начала года";
            // Starts checked, so a cumulative total from the start of the year is the default.
            сНачалаГодаCheckEdit.Checked = true;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);

            // Docking is applied from the last-added control, so these Top-docked controls appear
            // in reverse order of adding. The customer caption ends up first and the funding
            // sources last, with the buttons docked along the bottom.
            Controls.Add(источникиControl);
            Controls.Add(new LabelControl { Text = "Источники финансирования", Dock = DockStyle.Top });
            Controls.Add(сНачалаГодаCheckEdit);
            Controls.Add(периодComboBox);
            Controls.Add(new LabelControl { Text = детализация == ДетализацияПериода.Полугодия ? "Полугодие" : "По квартал включительно", Dock = DockStyle.Top });
            Controls.Add(годSpinEdit);
            Controls.Add(new LabelControl { Text = "Год", Dock = DockStyle.Top });
            Controls.Add(заказчикLookup);
            Controls.Add(new LabelControl { Text = "Заказчик", Dock = DockStyle.Top });
            Controls.Add(buttons);

            // Enter clicks "Сформировать" and Esc triggers Cancel, whose DialogResult closes the
            // modal dialog.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // The customer and funding-source wrappers work on a single control each; the period
            // is spread over two editors, so it goes through the two lambdas instead.
            Заказчик = new DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик>(заказчикLookup);
            ИсточникиФинансирования = new DataSourceWrapperBad<ICollection<ИсточникФинансирования>, IEntityCollectionView>(источникиControl);
            ОтчетныйПериод = new LambdaDataSource<ОтчетныйПериод>(GetОтчетныйПериод, SetОтчетныйПериод);
            // Fills the year and combo with the default period, so the dialog opens with a period
            // already selected.
            SetОтчетныйПериод(null);

            // The button has no DialogResult, so a click does not close the dialog; the presenter
            // either calls HideView or ShowError.
            okButton.Click += (s, e) => OkClicked?.Invoke(this, EventArgs.Empty);
        }

        public DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик> Заказчик { get; }

        public DataSourceWrapperBad<ICollection<ИсточникФинансирования>, IEntityCollectionView> ИсточникиФинансирования { get; }

        public IDataSource<ОтчетныйПериод> ОтчетныйПериод { get; }

        /// <summary>
        /// Read straight from the check box on each access.
        /// </summary>
        public bool СНачалаГода => сНачалаГодаCheckEdit.Checked;

        /// <summary>
        /// Explicit implementations give both interfaces the same data source objects, so either
        /// presenter sees the same selection.
        /// </summary>
        IDataSource<Заказчик> IКвартальныйОтчетView.Заказчик => Заказчик;
        IDataSource<Заказчик> IТоргиЗакупкиReportView.Заказчик => Заказчик;
        IDataSource<ICollection<ИсточникФинансирования>> IКвартальныйОтчетView.ИсточникиФинансирования => ИсточникиФинансирования;
        IDataSource<ICollection<ИсточникФинансирования>> IТоргиЗакупкиReportView.ИсточникиФинансирования => ИсточникиФинансирования;

        private ОтчетныйПериод GetОтчетныйПериод()
        {
            // SelectedIndex is -1 when nothing is selected, which gives номер 0.
            var номер = периодComboBox.SelectedIndex + 1;
            if (детализация == ДетализацияПериода.Полугодия)
            {
                // A half-year also sets ПоКварталВключительно to its last quarter: half-year 1
                // gives quarter 2, half-year 2 gives quarter 4.
                return new ОтчетныйПериод { Год = (int)годSpinEdit.Value, Полугодие = номер, ПоКварталВключительно = номер * 2 };
            }
            return new ОтчетныйПериод { Год = (int)годSpinEdit.Value, ПоКварталВключительно = номер };
        }

        /// <summary>
        /// Null (the default) is the last finished period: the previous quarter or half-year of today.
        /// </summary>
        private void SetОтчетныйПериод(ОтчетныйПериод период)
        {
            if (период == null)
            {
                var today = DateTime.Today;
                // Integer division gives the number of the quarter before the current one. Months
                // 4 to 6 give 1 and months 10 to 12 give 3. January to March give 0, which the
                // next lines turn into quarter 4 of the previous year.
                var квартал = (today.Month - 1) / 3;
                var год = today.Year;
                if (квартал == 0)
                {
                    квартал = 4;
                    год--;
                }
                // The half-year is the one that contains that quarter: quarter 3 gives (3 + 1) / 2
                // = 2 with ПоКварталВключительно 4, and quarter 1 or 2 gives half-year 1 with
                // quarter 2.
                период = детализация == ДетализацияПериода.Полугодия
                    ? new ОтчетныйПериод { Год = год, Полугодие = (квартал + 1) / 2, ПоКварталВключительно = (квартал + 1) / 2 * 2 }
                    : new ОтчетныйПериод { Год = год, ПоКварталВключительно = квартал };
            }
            годSpinEdit.Value = период.Год;
            // Полугодие, when set, is taken as the index; a quarter-mode period built above leaves
            // it unset, so ПоКварталВключительно is used, for example quarter 4 selects index 3.
            периодComboBox.SelectedIndex = (период.Полугодие ?? период.ПоКварталВключительно) - 1;
        }

        public void ShowView()
        {
            ShowModal(true);
        }

        public void HideView()
        {
            // Setting DialogResult ends the modal loop with OK, while the Cancel button ends it
            // with Cancel.
            DialogResult = DialogResult.OK;
            Hide();
        }

        public void ShowError(Exception ex)
        {
            // Shows only the exception's message, in a modal box owned by this dialog.
            XtraMessageBox.Show(this, ex.Message, "Ошибка формирования отчета", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The chosen funding sources as text and a "Выбрать" button; the choice is made in a checked list.
        /// </summary>
        private class ИсточникиФинансированияControl : XtraUserControl, IEntityCollectionView
        {
            private readonly TextEdit descriptionTextEdit = new TextEdit { Dock = DockStyle.Fill };
            private readonly SimpleButton chooseButton = new SimpleButton { Dock = DockStyle.Right, Text = "Выбрать", Width = 80 };

            public event EventHandler ChooseClicked;

            public ИсточникиФинансированияControl()
            {
                descriptionTextEdit.Properties.ReadOnly = true;
                // The button is docked to the right edge first, since it was added last, and the
                // text box fills what remains.
                Controls.Add(descriptionTextEdit);
                Controls.Add(chooseButton);
                Height = 20;
                chooseButton.Click += (s, e) => ChooseClicked?.Invoke(this, EventArgs.Empty);
            }

            public string Description
            {
                // Write-only: the text is shown and is never read back.
                set => descriptionTextEdit.Text = value;
            }

            public void SetErrorMessage(string errorMessage)
            {
                descriptionTextEdit.ErrorText = errorMessage;
            }

            /// <summary>
            /// Returns null when the window is closed without OK, which lets callers tell that
            /// apart from an empty choice; otherwise it returns the checked items in list order.
            /// </summary>
            public ICollection<T> SelectByUser<T>(IList<T> allItems, ICollection<T> alreadySelected)
            {
                using (var form = new XtraForm { Text = "Источники финансирования", Size = new Size(400, 400), StartPosition = FormStartPosition.CenterParent })
                {
                    var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                    foreach (var item in allItems)
                    {
                        // An item starts checked when alreadySelected contains it, by that
                        // collection's own Contains; a null alreadySelected leaves every item
                        // unchecked.
                        list.Items.Add(item, alreadySelected != null && alreadySelected.Contains(item));
                    }
                    var ok = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                    form.Controls.Add(list);
                    form.Controls.Add(ok);
                    form.AcceptButton = ok;
                    if (form.ShowDialog(this) != DialogResult.OK)
                    {
                        return null;
                    }
                    // CheckedItems holds the added objects themselves, so casting them back to T
                    // is enough.
                    return list.CheckedItems.Cast<T>().ToList();
                }
            }
        }
    }
}
