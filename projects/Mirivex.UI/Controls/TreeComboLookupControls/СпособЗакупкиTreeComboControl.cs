/*
 * Tree combo fixed to СпособЗакупки values; TreeComboControl supplies all behaviour and the
 * constructor adds nothing.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Mirivex.Clr;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;


namespace Mirivex.Controls.TreeComboLookupControls
{
	public partial class СпособЗакупкиTreeComboControl : TreeComboControl<СпособЗакупки>
	{
		public СпособЗакупкиTreeComboControl()
		{

		}
	}
}
