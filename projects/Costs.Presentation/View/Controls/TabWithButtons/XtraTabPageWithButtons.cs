using DevExpress.XtraTab;

namespace Costs.Presentation.View.Controls.TabWithButtons
{
    /// <summary>
    /// A page of <see cref="XtraTabControlWithButtons"/>.
    /// </summary>
    public class XtraTabPageWithButtons : XtraTabPage
    {
    }
}
