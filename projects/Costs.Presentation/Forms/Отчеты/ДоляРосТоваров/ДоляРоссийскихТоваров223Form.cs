/*
 * Hosts ДоляРоссийскихТоваровControl in a non-modal tab view for the 223-ФЗ variant, wired to the
 * same two services the 44-ФЗ form uses. InitializeComponent must run before Init because the
 * control only exists after it. The nested presenter binds the form to the
 * ДоляРоссийскихТоваров223 presenter id.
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
    public partial class ДоляРоссийскихТоваров223Form : BaseView
    {
        readonly ДоляРоссийскихТоваровPresenter presenter;
        public IPresenter Presenter
        {
            get { return presenter; }
        }

        public ДоляРоссийскихТоваров223Form(IUIFactory ui)
        {
            InitializeComponent();

            Text = "Доля закупок российских товаров (ПП 2013 для 223-ФЗ)";
            IsModal = false;
            presenter = new ДоляРоссийскихТоваровPresenter(this);
            доляРоссийскихТоваровControl.Init(ui, ui.ServiceFactory.GetДоляРосТоваровService(), ui.ServiceFactory.GetДоляРосТоваровExcelService());
        }

        public void ShowFormInTab()
        {
            presenter.Show();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Runs after the base handler, so the control's Shown is called once the form itself
            // has been shown.
            доляРоссийскихТоваровControl.Shown();
        }

        private class ДоляРоссийскихТоваровPresenter : BasePresenter
        {
            public ДоляРоссийскихТоваровPresenter(ДоляРоссийскихТоваров223Form form)
                : base(KnownPresenters.ДоляРоссийскихТоваров223.Id, form)
            {

            }
        }
    }
}
