using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace Costs.Presentation
{
    /// <summary>
    /// Places extra commands on the main form's ribbon: an item goes into the last group of the page it is meant for
    /// (a new group when the page has none).
    /// </summary>
    public class MainFormBarManager : IMainFormBarManager
    {
        private readonly MainForm mainForm;

        public MainFormBarManager(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }

        public void AddItem2Page(BarItem item, MainFormRibbonPages page)
        {
            var ribbonPage = mainForm.GetRibbonPage(page);
            var group = ribbonPage.Groups.LastOrDefault();
            if (group == null)
            {
                group = new RibbonPageGroup(ribbonPage.Text);
                ribbonPage.Groups.Add(group);
            }
            group.ItemLinks.Add(item);
        }
    }
}
