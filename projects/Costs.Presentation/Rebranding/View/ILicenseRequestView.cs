/*
 * Defines a license-key dialog that raises ApplykeyClicked and exposes the typed key as a string
 * source. It also takes license text and a validity flag, and through ISynchronizeInvoke it
 * accepts calls marshalled from other threads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.UICommon;

namespace Costs.Presentation.Rebranding.View
{
    public interface ILicenseRequestView : IView, ISynchronizeInvoke, IWin32Window, IDisposable
    {
        event EventHandler ApplykeyClicked;
        
        void SetLicenseInfo(string licenseInfo);

        void KeyValid(bool valid);
        
        IDataSource<string> LicenseKey { get; }

        DialogResult ShowDialog();
    }
}
