/*
 * Draws the Aero wizard header with the page title top-aligned and the page description text drawn
 * beneath it in the page appearance. It relies on the view info and model being
 * CustomWizardViewInfo and CustomWizardAeroModel, which DXWizardCustom sets up.
 */
namespace Costs.Presentation.Controls
{
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Paint;
    using DevExpress.XtraWizard;

    class CustomWizardAeroClientPainter : WizardAeroClientPainter
    {
        public CustomWizardAeroClientPainter(WizardViewInfo viewInfo) : base(viewInfo)
        {
        }

        protected override void DrawHeaderTitleText(GraphicsInfoArgs e)
        {
            // Alignment is set on the shared paint appearance before the base draws, and the
            // change stays for later paints.
            ViewInfo.PaintAppearance.PageTitle.TextOptions.VAlignment = VertAlignment.Top;
            base.DrawHeaderTitleText(e);
            var al = ViewInfo.PaintAppearance.Page;
            al.TextOptions.VAlignment = VertAlignment.Top;
            // The bounds come from GetDescriptionTitleBounds, 19 pixels below the header title
            // bounds.
            al.DrawString(e.Cache, (ViewInfo as CustomWizardViewInfo).DescriptionText, (Model as CustomWizardAeroModel).GetDescriptionTitleBounds());
        }

        protected override void DrawDividers(GraphicsInfoArgs e)
        {
             base.DrawDividers(e);
        }
    }
}
