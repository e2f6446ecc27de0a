/*
 * Reshapes the Aero wizard layout: no title bar, a zero-size back button, content raised by 38
 * pixels, and a header tall enough for the page title plus its wrapped description.
 */
namespace Costs.Presentation.Controls
{
    using System.Drawing;

    using DevExpress.XtraWizard;

    class CustomWizardAeroModel : WizardViewInfo.WizardAeroModel
    {
        public CustomWizardAeroModel(CustomWizardViewInfo v) : base(v)
        {
        }
        public override Rectangle GetTitleBarBounds()
        {
            // Empty bounds leave no room for a title bar.
            return Rectangle.Empty;
        }
        public override Rectangle GetContentBounds()
        {
            var x = base.GetContentBounds();
            // Content moves up 38 pixels while its bottom stays put: Y 100 with height 300 becomes
            // Y 62 with height 338.
            x.Y -= 38;
            x.Height += 38;
            return x;
        }
        public override Rectangle GetBackButtonBounds()
        {
            return Rectangle.Empty;
        }
        public Rectangle GetDescriptionTitleBounds()
        {
            var r = GetHeaderTitleBounds();
            GetDescriptionTitleHeight(Wizard.SelectedPage, r);
            // The description is placed 19 pixels below the header title bounds, keeping their
            // width and height.
            r.Y += 19;
            return r;
        }

        public override Rectangle GetHeaderTitleBounds(BaseWizardPage page)
        {
            var r = base.GetHeaderTitleBounds(page);
            // The header grows by the description height plus 9 and moves down 19: base Y 10 and
            // height 20 with a 15-pixel description give Y 29 and height 44.
            r.Height += (GetDescriptionTitleHeight(page, r) + 9);
            r.Y += 19;
            return r;
        }

        private int GetDescriptionTitleHeight(BaseWizardPage page, Rectangle rect)
        {
            var descriptionPage = page as WizardPage;
            // Pages that are not WizardPage have no description and contribute 0.
            if (descriptionPage == null) return 0;

            var t = descriptionPage == null ? "" : ((WizardPage)descriptionPage).DescriptionText;
            // Height of the description wrapped to the given width in the page appearance.
            return CalcTextSize(t, ViewInfo.PaintAppearance.Page, rect.Width).Height;
        }
    }
}
