/*
 * Hosts the control for searching and loading EIS purchases in a non-modal window, together with a
 * private presenter created in the constructor. Init must run before the window is shown: it hands
 * the UI factory and this window to the control, and arranges for the control to be told when the
 * form closes. ShowInTabForm can preset the customer, shows the window through the presenter, and
 * only then calls the control's Shown.
 */
using System.Windows.Forms;
using Costs.Tools;
using Mirivex.Controls;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// Окно загрузки закупок из ЕИС: держит контрол поиска и загрузки, которым управляет
    /// ЗагрузкаЗакупокИзЕисПоискPresenter.
    /// </summary>
    public class ЗагрузкаЗакупокИзЕисView : BaseView
    {
        private readonly ЗагрузкаЗакупокИзЕисPresenter presenter;
        private readonly ЗагрузкаЗакупокИзЕисПоискControl поискControl;
        private IUIFactory ui;

        public IPresenter Presenter
        {
            get { return presenter; }
        }

        public ЗагрузкаЗакупокИзЕисView()
        {
            Name = "ЗагрузкаЗакупокИзЕисView";
            Text = "Загрузка закупок из ЕИС";
            IsModal = false;
            поискControl = new ЗагрузкаЗакупокИзЕисПоискControl { Dock = DockStyle.Fill };
            Controls.Add(поискControl);
            presenter = new ЗагрузкаЗакупокИзЕисPresenter(this);
        }

        public void Init(IUIFactory ui)
        {
            this.ui = ui;
            поискControl.Init(ui, this);
            FormClosed += (s, e) => поискControl.ControlClosing();
        }

        /// <summary>
        /// Открывает окно во вкладке; заданный заказчик подставляется в поиск.
        /// </summary>
        public void ShowInTabForm(int? заказчикId)
        {
            // Without a value, the control's InitialЗаказчикId is left as it was.
            if (заказчикId.HasValue)
            {
                поискControl.InitialЗаказчикId = заказчикId.Value;
            }

            // The control's Shown runs only after the presenter has shown the window.
            presenter.Show();
            поискControl.Shown();
        }

        /// <summary>
        /// Adds nothing to BasePresenter except the fixed string id.
        /// </summary>
        private class ЗагрузкаЗакупокИзЕисPresenter : BasePresenter
        {
            public ЗагрузкаЗакупокИзЕисPresenter(ЗагрузкаЗакупокИзЕисView view)
                : base(new StringPresenterId("ЗагрузкаЗакупокИзЕис"), view)
            {
            }
        }
    }
}
