/*
 * The dialog is built in code as a fill panel of fields above a bottom panel of buttons. Each
 * editor is wrapped in a data source: Файл, Закон and Заказчик are what the presenter reads.
 * "Отмена" closes the dialog directly through Exit with Cancel. "Отправить" only raises the event
 * and leaves closing to the handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Costs.Domain;
using DevExpress.XtraEditors;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXLookupControls;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Dialog for sending a chosen XML file to ЕИС by hand: the file, the law and the customer on whose
    /// behalf it goes. "Отправить" raises ОтправитьClick; the presenter closes the dialog through Exit.
    /// </summary>
    public class ManualXmlSenderView : BaseView, IManualXmlSenderView
    {
        private readonly TextEdit файлEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly SimpleButton выбратьФайлButton = new SimpleButton { Text = "Выбрать файл...", Dock = DockStyle.Top };
        private readonly ComboBoxEdit законCombo = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly DXLookupControlЗаказчик заказчикLookup = new DXLookupControlЗаказчик { Dock = DockStyle.Top };

        public event EventHandler ОтправитьClick;

        public ManualXmlSenderView()
        {
            Name = "ManualXmlSenderView";
            Text = "Отправка XML в ЕИС";
            ClientSize = new Size(520, 260);
            StartPosition = FormStartPosition.CenterParent;

            var sendButton = new SimpleButton { Text = "Отправить", Size = new Size(100, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var cancelButton = new SimpleButton { Text = "Отмена", Size = new Size(90, 26), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            // The buttons are placed once from the form width set above: cancel at 520 − 90 − 12 =
            // 418 and send at 418 − 100 − 8 = 310. Their right anchor keeps them at that distance
            // from the edge.
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 40, Width = ClientSize.Width };
            cancelButton.Location = new Point(ClientSize.Width - cancelButton.Width - 12, 7);
            sendButton.Location = new Point(cancelButton.Left - sendButton.Width - 8, 7);
            buttons.Controls.Add(sendButton);
            buttons.Controls.Add(cancelButton);
            sendButton.Click += (s, e) => ОтправитьClick?.Invoke(this, EventArgs.Empty);
            cancelButton.Click += (s, e) => Exit(DialogResult.Cancel);

            var fields = new Panel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            // Among top-docked controls, the one added last sits highest. That is why these are
            // added bottom-up: on screen the order reads XML-файл label, path, file button, law,
            // customer.
            fields.Controls.Add(заказчикLookup);
            fields.Controls.Add(new LabelControl { Text = "Заказчик", Dock = DockStyle.Top });
            fields.Controls.Add(законCombo);
            fields.Controls.Add(new LabelControl { Text = "Закон", Dock = DockStyle.Top });
            fields.Controls.Add(выбратьФайлButton);
            fields.Controls.Add(файлEdit);
            fields.Controls.Add(new LabelControl { Text = "XML-файл", Dock = DockStyle.Top });
            // Fields is added first and buttons last. WinForms docks from the last-added control,
            // so the bottom panel claims its 40 pixels first and the fill panel takes the rest.
            Controls.Add(fields);
            Controls.Add(buttons);

            выбратьФайлButton.Click += (s, e) => ВыбратьФайл();

            Файл = new StringDataSourceEx(файлEdit);
            // When nothing is chosen in the combo, the adapter maps the null to default(Закон).
            // Закон therefore never yields null, and an empty choice reaches the presenter as the
            // enum's default value.
            Закон = new DataSourceAdapter<Закон?, Закон>(new EnumDataSource<Закон>(законCombo), x => x ?? default(Закон), x => x);
            // The Заказчик property reads through this wrapper, so the lookup must be hooked up
            // before the presenter asks for a customer.
            ЗаказчикWrapper = new DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик>(заказчикLookup);
        }

        private void ВыбратьФайл()
        {
            using (var dialog = new OpenFileDialog { Filter = "XML-файлы (*.xml)|*.xml|Все файлы (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Writing through the Файл data source fills the text edit. Cancelling the
                    // file dialog leaves the previous path in place.
                    Файл.Value = dialog.FileName;
                }
            }
        }

        /// <summary>The factory puts the customer lookup controller into this wrapper.</summary>
        public DataSourceWrapperBad<Заказчик, DXLookupControlЗаказчик> ЗаказчикWrapper { get; }

        public IDataSource<string> Файл { get; }
        public IDataSource<Закон> Закон { get; }
        public IDataSource<Заказчик> Заказчик => ЗаказчикWrapper;

        public void Exit(DialogResult dialogResult)
        {
            // DialogResult is set before Close, so ShowDialog returns exactly this value to the
            // presenter's Run.
            DialogResult = dialogResult;
            Close();
        }
    }
}
