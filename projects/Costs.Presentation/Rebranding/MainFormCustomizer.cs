using System.Drawing;
using Costs.Presentation.Presenters;
using Costs.Presentation.Rebranding.View;
using DevExpress.XtraBars;

namespace Costs.Presentation.Rebranding
{
    /// <summary>
    /// What a rebranding may change on the main window: extra ribbon commands, the background, the icon, and the form
    /// manager its commands open their forms through.
    /// </summary>
    public class MainFormCustomizer : IMainFormCustomizer
    {
        private readonly IMainView mainView;

        public MainFormCustomizer(IMainView mainView, IFormManager formManager)
        {
            this.mainView = mainView;
            FormManager = formManager;
        }

        public IFormManager FormManager { get; }

        public void AddItem2Page(BarItem item, MainFormRibbonPages page)
        {
            mainView.MainFormBarManager.AddItem2Page(item, page);
        }

        public void SetBackgroundImage(Image image)
        {
            mainView.SetBackgroundImage(image);
        }

        public void SetApplicationIcon(Icon icon)
        {
            mainView.SetApplicationIcon(icon);
        }
    }
}
