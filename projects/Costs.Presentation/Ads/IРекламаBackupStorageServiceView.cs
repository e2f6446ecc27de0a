/*
 * Declares a view that can be disposed and whose single operation shows it as a dialog and returns
 * a DialogResult.
 */
using System;
using System.Windows.Forms;

namespace Costs.Presentation.Ads
{
    public interface IРекламаBackupStorageServiceView : IDisposable
    {
        DialogResult ShowDialog();
    }
}
