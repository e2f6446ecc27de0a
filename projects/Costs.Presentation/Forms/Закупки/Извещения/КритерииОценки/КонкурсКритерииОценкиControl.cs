/*
 * A user control holding the consultancy check box and the criteria grid. It builds its
 * data-source wrapper over itself and re-raises each change of the grid's collection as
 * КритерииChanged, with null event arguments.
 */
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
	public partial class КонкурсКритерииОценкиControl : XtraUserControl
	{
		internal IКонкурсКритерииОценкиDataSources DataSources { get; private set; }
		
		public КонкурсКритерииОценкиControl()
		{
			InitializeComponent();
			
			// This must follow InitializeComponent, because the wrapper's constructor reads
			// checkEditКонсультации, which is created there.
			DataSources = new КонкурсКритерииОценкиDataSources(this);
			
			конкурсКритерииОценкиListControl.DataSource.ValueChanged += delegate { КритерииChanged.InvokeHandler(this, null); };
		}

		internal event System.EventHandler КритерииChanged;
		
		internal void Init(IUIFactory ui)
		{
            конкурсКритерииОценкиListControl.Init(ui);
		}
	}
}
