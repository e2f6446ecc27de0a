/*
 * Asks the user for a year through a numeric spinner wrapped in an IntDataSource that starts at
 * the current year. OK closes the form with DialogResult.OK only after every source in
 * _dataSources passes validation, and Cancel closes it with DialogResult.Cancel. ShowView returns
 * whatever result those handlers set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Editors
{
    public partial class ОпределениеСГОЗПоXmlView : EditorView, IОпределениеСГОЗПоXmlView
    {
        private readonly IList<IDataSource> _dataSources;

        public ОпределениеСГОЗПоXmlView()
        {
            InitializeComponent();
            Год = new IntDataSource(nudГод, DateTime.Now.Year);
            // Only sources in this list are checked by AllValid, so any new input must be added
            // here to be validated.
            _dataSources = new List<IDataSource> { (IDataSource)Год };
            OkClicked += OnOkClicked;
            CancelClicked += OnCancelClicked;
        }

        private void OnCancelClicked(object sender, EventArgs eventArgs)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnOkClicked(object sender, EventArgs eventArgs)
        {
            // Invalid input leaves the dialog open.
            if (!AllValid())
                return;
            DialogResult = DialogResult.OK;
            Close();
        }

        public IDataSource<int> Год { get; private set; }

        public DialogResult ShowView()
        {
            IsModal = true;
            ShowModal(false);
            return DialogResult;
        }

        private bool AllValid()
        {
            bool allValid = true;
            // The loop doesn't stop at the first failure, so each invalid source shows its own
            // message.
            foreach (IDataSource dataSource in _dataSources)
            {
                if (!dataSource.IsValid)
                {
                    dataSource.ShowUserValidationResult();
                    allValid = false;
                }
            }
            return allValid;
        }
    }
}
