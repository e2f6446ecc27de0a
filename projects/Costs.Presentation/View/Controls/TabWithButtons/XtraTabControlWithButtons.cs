using DevExpress.XtraTab;

namespace Costs.Presentation.View.Controls.TabWithButtons
{
    /// <summary>
    /// Tab control whose pages are <see cref="XtraTabPageWithButtons"/>; the tab strip and page switching are the
    /// base tab control's.
    /// </summary>
    public class XtraTabControlWithButtons : XtraTabControl
    {
    }
}
