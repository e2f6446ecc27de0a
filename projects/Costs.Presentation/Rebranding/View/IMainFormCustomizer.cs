/*
 * Lets other code customize the main form: it can add a bar item to a given ribbon page and set
 * the background image and application icon.
 */
using System.Drawing;
using DevExpress.XtraBars;

namespace Costs.Presentation.Rebranding.View
{
    public interface IMainFormCustomizer
    {
        IFormManager FormManager { get; }
        
        void AddItem2Page(BarItem item, MainFormRibbonPages page);

        void SetBackgroundImage(Image image);

        void SetApplicationIcon(Icon icon);
    }
}
