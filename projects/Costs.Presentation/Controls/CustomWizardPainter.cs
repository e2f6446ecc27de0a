/*
 * Makes the wizard paint its client area with CustomWizardAeroClientPainter, passing the view info
 * cast to CustomWizardViewInfo.
 */
namespace Costs.Presentation.Controls
{
    using DevExpress.XtraWizard;

    class CustomWizardPainter : WizardPainter
    {
        protected override WizardClientPainterBase CreateClientPainter(WizardViewInfo viewInfo)
        {
            return new CustomWizardAeroClientPainter(viewInfo as CustomWizardViewInfo);
        }
    }
}
