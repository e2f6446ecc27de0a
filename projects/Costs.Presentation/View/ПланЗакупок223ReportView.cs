/*
 * Builds a fixed-size dialog with a customer lookup, a year spin editor and a small-volume
 * checkbox. Each editor is exposed through a data-source wrapper (Заказчик, Год, МалыйОбъем),
 * which outside code reads and writes. OK only raises OkClicked. ShowView opens the dialog through
 * ShowModal(true), and it ends with OK only when HideView is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    /// <summary>
    /// The 223-FZ purchase plan report dialog: customer, year and whether small-volume purchases are included.
    /// "Сформировать" raises OkClicked; the presenter checks the input and hides the dialog when it is valid.
    /// </summary>
    public class ПланЗакупок223ReportView : BaseView
    {
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Dock = DockStyle.Top };
        private readonly SpinEdit годSpinEdit = new SpinEdit { Dock = DockStyle.Top };
        private readonly CheckEdit малыйОбъемCheckEdit = new CheckEdit { Dock = DockStyle.Top, Text = "Включать закупки малого объема" };
        /// <summary>
        /// No DialogResult is set, so neither a click nor Enter closes the dialog by itself.
        /// </summary>
        private readonly SimpleButton okButton = new SimpleButton { Text = "Сформировать", Width = 110 };
        /// <summary>
        /// DialogResult.Cancel lets this button, and Esc through CancelButton, close the modal
        /// dialog.
        /// </summary>
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Width = 100, DialogResult = DialogResult.Cancel };

        public event EventHandler OkClicked;

        public DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик> Заказчик { get; }

        public IDataSource<int> Год { get; }

        public IDataSource<bool> МалыйОбъем { get; }

        public ПланЗакупок223ReportView()
        {
            Name = "ПланЗакупок223ReportView";
            Text = "План закупок (223-ФЗ)";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 190);
            NotResizeFromConfig = true;

            // Flowing right to left, the cancel button, added first, sits at the far right with OK
            // to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);

            // Top-docked controls added later sit above earlier ones, so the order on screen is
            // the customer label, lookup, year label, spin editor, then the checkbox.
            Controls.Add(малыйОбъемCheckEdit);
            Controls.Add(годSpinEdit);
            Controls.Add(new LabelControl { Text = "Год", Dock = DockStyle.Top });
            Controls.Add(заказчикLookup);
            Controls.Add(new LabelControl { Text = "Заказчик", Dock = DockStyle.Top });
            Controls.Add(buttons);

            // Enter clicks okButton and so also raises OkClicked.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // Each wrapper is built over its editor, so values set or read through these
            // properties go to the controls on the form.
            Заказчик = new DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик>(заказчикLookup);
            Год = new ГодDataSource(годSpinEdit);
            МалыйОбъем = new CheckEditDataSource(малыйОбъемCheckEdit);

            okButton.Click += (s, e) => OkClicked?.Invoke(this, EventArgs.Empty);
        }

        public void ShowView()
        {
            ShowModal(true);
        }

        public void HideView()
        {
            // Setting DialogResult to OK ends the modal showing with that result; the form is
            // hidden, not disposed.
            DialogResult = DialogResult.OK;
            Hide();
        }
    }
}
