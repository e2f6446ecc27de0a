/*
 * A license key dialog that shows the current license and raises ApplykeyClicked when the user
 * applies a typed key. The handler reports back through KeyValid, which closes the dialog with OK
 * only for a valid key. Texts come from the rebranding factory's resource manager, so
 * RebrandingConfiguration.SetFactory must run before this form is built.
 */
using System;
using System.Windows.Forms;
using Costs.Controls;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.Rebranding.View
{
	public partial class LicenseRequestForm : BaseView, ILicenseRequestView
	{
		private readonly CostsResourceManager resourceManager;

		public LicenseRequestForm()
		{
			InitializeComponent();

			// The key box is exposed to callers through LicenseKey.
			LicenseKey = new StringDataSourceEx(keyTextBox);
			resourceManager = RebrandingConfiguration.GetRebrandingFactory().ResourceManager;

			RefreshOkButtonEnabling();
			SetDescription();
		}

		public event EventHandler ApplykeyClicked;

		public void SetLicenseInfo(string licenseInfo)
		{
			currentLicenseTextBox.Text = licenseInfo;
		}

		public void KeyValid(bool valid)
		{
			if (valid)
			{
				// An invalid key leaves the dialog open so the user can enter another key.
				DialogResult = DialogResult.OK;
			}
		}

		public IDataSource<string> LicenseKey { get; private set; }

		private void RefreshOkButtonEnabling()
		{
			// OK is enabled only when the key contains non-whitespace text.
			okButton.Enabled = keyTextBox.Text.Trim() != string.Empty;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (ApplykeyClicked != null)
				ApplykeyClicked(this, new EventArgs());
		}

		private void exitButton_Click(object sender, EventArgs e)
		{
			// Closes the dialog with Cancel.
			DialogResult = DialogResult.Cancel;
		}

		private void keyTextBox_TextChanged(object sender, EventArgs e)
		{
			RefreshOkButtonEnabling();
		}

		#region ILicenseRequestView Members
		DialogResult ILicenseRequestView.ShowDialog()
		{
			return ShowDialog();
		}
		#endregion

		public void SetDescription()
		{
			titleTopLabel.Text = resourceManager.LicenseRequestForm_ProductName;
			siteAddressLink.Text = resourceManager.LicenseRequestForm_SiteURL;
			siteAddressLink.Properties.Caption = resourceManager.LicenseRequestForm_SiteCaption;
			emailAddressLink.Text = resourceManager.LicenseRequestForm_Email;
			emailAddressLink.Properties.Caption = resourceManager.LicenseRequestForm_EmailCaption;
			titleBottomLabel.Text = resourceManager.LicenseRequestForm_Developer;
		}
	}
}
