/*
 * Modal dialog for one penalty payment: it hosts the payment control and creates its own presenter
 * in the constructor. The presenter reaches the fields through the explicit IHandler.Handle, which
 * returns the inner control.
 */
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using JetBrains.Annotations;
using Mirivex.Controls;
using DevExpress.XtraEditors;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
	public partial class ОплатаНеустойкиEditView : EditorView, IHandler<IОплатаНеустойкиMappingView>
	{
		public ОплатаНеустойкиEditView()
		{
			InitializeComponent();

			OkCaption = OkButtonCaption.OK;
			Presenter = new ОплатаНеустойкиPresenter(this);
		}

        [UsedImplicitly]
        internal ОплатаНеустойкиPresenter Presenter { get; set; }

        /// <summary>
        /// Name of the entity this editor works on.
        /// </summary>
        protected override string EntityName
        {
            get { return "Документ об оплате"; }
        }

        IОплатаНеустойкиMappingView IHandler<IОплатаНеустойкиMappingView>.Handle
        {
            get { return оплатаНеустойкиControl1; }
        }
	}
}
