/*
 * Hosts ДоляРоссийскихТоваровControl in a non-modal tab view for 44-ФЗ. Unlike the 223 form's
 * designer, which sets ПечатнаяФормаButtonVisible to false, this form's designer leaves that
 * property alone. The constructor builds the controls, sets the title and binds the presenter to
 * the ДоляРоссийскихТоваров44 id before initialising the control. ShowFormInTab goes through that
 * presenter, and OnShown forwards to the control's Shown after the base handler.
 */
using System;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces;
using Costs.Presentation.Forms.Отчеты.ДоляРосТоваров.Reporting;
using Costs.Tools;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Отчеты.ДоляРосТоваров
{
    public partial class ДоляРоссийскихТоваров44Form : BaseView
    {
        private readonly ДоляРоссийскихТоваровPresenter presenter;
        public IPresenter Presenter
        {
            get { return presenter; }
        }

        public ДоляРоссийскихТоваров44Form(IUIFactory ui)
        {
            InitializeComponent();

            Text = " Доля закупок российских товаров (ПП 2014 для 44-ФЗ)";
            IsModal = false;
            presenter = new ДоляРоссийскихТоваровPresenter(this);
            // The printable form comes from the server's Excel service; the law is picked in the
            // control's filter.
            доляРоссийскихТоваровControl.Init(ui, ui.ServiceFactory.GetДоляРосТоваровService(), ui.ServiceFactory.GetДоляРосТоваровExcelService());
        }

        public void ShowFormInTab()
        {
            presenter.Show();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            доляРоссийскихТоваровControl.Shown();
        }

        private class ДоляРоссийскихТоваровPresenter : BasePresenter
        {
            public ДоляРоссийскихТоваровPresenter(ДоляРоссийскихТоваров44Form form)
                : base(KnownPresenters.ДоляРоссийскихТоваров44.Id, form)
            {
            }
        }
    }
}
