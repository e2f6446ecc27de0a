/*
 * Wraps a read-only text editor with a choose button and a hidden delete button, and turns clicks
 * and keys into ChooseClicked and DeleteClicked events for the owner to handle. Error display has
 * two separate parts: SetErrorMessage sets the error provider text, while ShowError and HideError
 * switch the editor border to ErrorBorderColor and back to the style captured in the constructor.
 * ValueChanged receives typed value notifications, shows the delete button only when a valid
 * non-null value is present, and forwards that value through ValueChangedEvent.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Mirivex.Controls
{
	public partial class LookupWithoutComboControlRed : UserControl, ILookupWithoutComboView
	{
		public event EventHandler ChooseClicked;
        public event EventHandler DeleteClicked;

        private System.Drawing.Color savedBorderColor;
		private BorderStyles savedBorderStyle;

		public System.Drawing.Color ErrorBorderColor { get; set; }

		public LookupWithoutComboControlRed()
		{
			// Set before InitializeComponent runs; the owner can replace the red default at any
			// point before ShowError is called.
			ErrorBorderColor = System.Drawing.Color.Red;
			InitializeComponent();
			// Captured right after InitializeComponent so HideError restores the designer's border
			// rather than whatever ShowError last applied.
			savedBorderStyle = textEdit.BorderStyle;
            savedBorderColor = textEdit.Properties.Appearance.BorderColor;

            // The icon belongs to the whole control, which matches SetErrorMessage setting the
            // error on this rather than on the editor.
            errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
        }

		private void lookupButton_Click(object sender, EventArgs e)
		{
			OnChooseClicked();
		}

		public void SetErrorMessage(string message)
		{
			errorProvider.SetError(this, message);
			// A null or empty message clears the icon, and only a real message calls
			// ControlHelper.OpenTabsContainsControl.
			if (!string.IsNullOrEmpty(message))
			{
				ControlHelper.OpenTabsContainsControl(this);
			}
		}

		public void ShowError()
		{
		    textEdit.BorderStyle = BorderStyles.Simple;
		    textEdit.Properties.Appearance.BorderColor = ErrorBorderColor;
		}

		public void HideError()
		{
			textEdit.BorderStyle = savedBorderStyle;
			textEdit.Properties.Appearance.BorderColor = savedBorderColor;
		}


		public string Description
		{
			get { return textEdit.Text; }
			set { textEdit.Text = value; }
		}

		private void OnChooseClicked()
		{
			if (ChooseClicked != null)
			{
				ChooseClicked(this, new EventArgs());
			}
		}

        private void OnDeleteClicked()
        {
            if (DeleteClicked != null)
            {
                DeleteClicked(this, new EventArgs());
            }
        }

        private void textEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                OnChooseClicked();
            }

            // Delete and Backspace raise DeleteClicked even while the delete button is hidden,
            // because this check does not look at buttonDelete.Visible.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                OnDeleteClicked();
            }
        }

        public event EventHandler ValueChangedEvent;

        public void ValueChanged<T>(object sender, ValueEventArgs<T> e)
            where T : class
        {
            // Invalid states are ignored completely, so neither the delete button nor the
            // listeners are updated.
            if (!e.ValueState.IsValid)
            {
				return;
			}

            // A null value hides the delete button, because there is nothing to clear.
            buttonDelete.Visible = e.ValueState.Value != null;

            if (ValueChangedEvent != null)
            {
                ValueChangedEvent(this, new ObjectEventArgs<T>(e.ValueState.Value));
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            OnDeleteClicked();
        }
    }
}
