/*
 * Lets callers add a ribbon bar item to a chosen main-form page.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

namespace Costs.Presentation
{
    public interface IMainFormBarManager
    {
        void AddItem2Page(BarItem item, MainFormRibbonPages page);
    }
}
