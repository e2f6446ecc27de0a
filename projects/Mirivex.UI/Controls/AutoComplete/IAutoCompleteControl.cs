/*
 * Auto-complete control contract: it shows a popup of candidate items for a data source and raises
 * events around form configuration writes and reads.
 */
using System.Collections.Generic;
using Costs.Controls;
using Mirivex.Controls.Config;
using Mirivex.UICommon;

namespace Mirivex.Controls.AutoComplete
{
	public interface IAutoCompleteControl : IConfigurable
	{
		void ShowPopup(IAutoCompleteDataSource parent, IList<object> data);

		event ObjectHandler<FormConfig> Writing;
		event ObjectHandler<FormConfig> Reading;
	}
}
