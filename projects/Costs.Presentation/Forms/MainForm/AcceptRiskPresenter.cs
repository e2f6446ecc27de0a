/*
 * Drives a warning dialog through the IDbFailedMessageView interface. AskAcceptRisk fills in the
 * text, the icon and the optional confirmation row, calls ShowModal, then returns the answer.
 * While the dialog is open, the view's events keep the button enabled only when confirmation is
 * off or GetСогласен is true.
 */
namespace Costs.Presentation.Forms.MainForm
{
    using System;
    using Mirivex.Controls;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;

    public class AcceptRiskPresenter
    {
        private IDbFailedMessageView view;

        private bool showConfirmation;

        public AcceptRiskPresenter(IDbFailedMessageView view)
        {
            this.view = view;
            view.ПродолжитьBtnEnabled(false);
            view.СогласенChanged += new EventHandler(View_СогласенChanged);
            view.ПродолжитьClicked += new EventHandler(View_ПродолжитьClicked);
        }

        private void View_ПродолжитьClicked(object sender, EventArgs e)
        {
            view.Close();
        }

        private void View_СогласенChanged(object sender, EventArgs e)
        {
            view.ПродолжитьBtnEnabled(!showConfirmation || view.GetСогласен());
        }

        public bool AskAcceptRisk(string warning, ErrorType errType, bool showConfirmation)
        {
            // Stored so that View_СогласенChanged can apply the same enable rule while the dialog
            // is open.
            this.showConfirmation = showConfirmation;
            view.ПродолжитьBtnEnabled(!showConfirmation);
            view.WarningText = warning;
            view.SetType(errType);
            view.SetConfirmationVisible(showConfirmation);
            view.ShowModal(false);
            // This is read after ShowModal returns. With showConfirmation false the result is true
            // whatever the checkbox state.
            return !showConfirmation || view.GetСогласен();
        }
    }
}
