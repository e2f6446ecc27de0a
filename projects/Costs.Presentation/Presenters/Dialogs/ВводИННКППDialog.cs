/*
 * Builds the search form entirely in code, with a fixed size and centred on its owner. The "Найти"
 * button and the Enter key only raise SearchClicked; the presenter then reads the trimmed ИНН and
 * КПП values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Controls;

namespace Costs.Presentation.Presenters.Dialogs
{
    /// <summary>
    /// Modal dialog for the customer search: the tax ID and the registration code; "Найти" raises
    /// SearchClicked, the presenter closes the dialog when it is done.
    /// </summary>
    public class ВводИННКППDialog : BaseView, IВводИННКППView
    {
        private readonly TextEdit иннTextEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly TextEdit кппTextEdit = new TextEdit { Dock = DockStyle.Top };
        /// <summary>
        /// The search button has no DialogResult, so pressing it (or Enter, through AcceptButton)
        /// leaves the form open; only the cancel button and Esc close it by themselves.
        /// </summary>
        private readonly SimpleButton searchButton = new SimpleButton { Text = "Найти", Dock = DockStyle.Right, Width = 100 };
        private readonly SimpleButton cancelButton = new SimpleButton { Text = "Отмена", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };

        public event EventHandler SearchClicked;

        public ВводИННКППDialog()
        {
            Name = "ВводИННКППDialog";
            Text = "Поиск заказчика по ИНН и КПП";
            ClientSize = new Size(400, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;

            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(searchButton);
            buttons.Controls.Add(cancelButton);
            // Later-added controls dock first, so the last Add ends up on top: the order on screen
            // is the ИНН caption, the ИНН field, the КПП caption, the КПП field, then the button
            // panel at the bottom.
            Controls.Add(buttons);
            Controls.Add(кппTextEdit);
            Controls.Add(new LabelControl { Text = "КПП", Dock = DockStyle.Top });
            Controls.Add(иннTextEdit);
            Controls.Add(new LabelControl { Text = "ИНН", Dock = DockStyle.Top });
            AcceptButton = searchButton;
            CancelButton = cancelButton;

            searchButton.Click += (s, e) => SearchClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The values are trimmed, and they are null when the editor's Text is null.
        /// </summary>
        public string ИНН => иннTextEdit.Text?.Trim();

        public string КПП => кппTextEdit.Text?.Trim();
    }
}
