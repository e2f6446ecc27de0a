using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Presentation.Exceptions;
using Mirivex.Controls.GenericListView;
using Mirivex.Controls.GroupList;

namespace Costs.Presentation.View.Dialogs
{
	/// <summary>
	/// Asks the user to pick one of the given items from a list with the given columns. Cancelling
	/// throws UserCancelledException, which the callers catch to stop quietly.
	/// </summary>
	public static class ВыборЭлементаDialog
	{
		public static T ChooseItem<T>(string caption, IEnumerable<T> items, ColumnBuilder<T> columnBuilder)
		{
			using (var view = new GenericListView<T>())
			{
				view.ViewTitle = caption;
				view.Caption = caption;
				view.ShowCaption = true;
				view.EnableEmptySelection = false;
				view.Setup(columnBuilder, x => x, false);
				view.Fill(items);
				if (view.ShowDialog() != DialogResult.OK || view.Result.Count == 0)
					throw new UserCancelledException();
				return view.Result.First();
			}
		}
	}
}
