/*
 * View listing ЗапущенныйЭкзмеплярRecord entries with server info, a service URL and a nullable
 * work-place limit. It raises RefreshClick, shows modelessly or as a WinForms dialog, and
 * implements ISynchronizeInvoke for cross-thread calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Costs.Licensing;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Presenters
{
    public interface IConnectionsView : ISynchronizeInvoke
    {
        void SetMaxWorkPlaces(int? count);
        void Fill(IList<ЗапущенныйЭкзмеплярRecord> list);
        void SetServerInfo(ЗапущенныйЭкзмеплярRecord serverInfo);
        void SetServiceUrl(string serviceUrl);

        event EventHandler RefreshClick;
        void Show();
        DialogResult ShowDialog();
    }
}
