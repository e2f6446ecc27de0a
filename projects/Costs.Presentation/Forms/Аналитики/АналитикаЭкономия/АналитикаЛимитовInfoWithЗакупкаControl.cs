using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.ClientApi.Interfaces.АналитикаЭкономия;
using DevExpress.XtraEditors;
using Mirivex.Controls.Config;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Presentation;

namespace Costs.Presentation.Forms.Аналитики.АналитикаЭкономия
{
	/// <summary>
	/// One tab of the limit breakdown: the detail rows of one fact, and the purchase of a row
	/// opened on double click or by "Открыть закупку".
	/// </summary>
	public class АналитикаЛимитовInfoWithЗакупкаControl : XtraUserControl, IConfigurableContainer
	{
		private readonly DXGridView grid;

		public event EntityActionHandler<АналитикаЭкономияRecordDetailDto> ЗакупкаOpenning;

		public АналитикаЛимитовInfoWithЗакупкаControl()
		{
			grid = new DXGridView { Dock = DockStyle.Fill };
			Controls.Add(grid);
			grid.DoubleClicked += (s, e) => OpenЗакупка();
			grid.AddAction("Открыть закупку", (s, e) => OpenЗакупка(), null);
		}

		public Fact Fact { get; set; }

		public void SetColumnBuilder(ColumnBuilder<АналитикаЭкономияRecordDetailDto> columnBuilder)
		{
			grid.Init(columnBuilder, x => x, false, true);
		}

		public void Setup(IList<АналитикаЭкономияRecordDetailDto> records)
		{
			grid.SetItems(records);
		}

		private void OpenЗакупка()
		{
			var record = grid.GetSelectedItems<АналитикаЭкономияRecordDetailDto>().FirstOrDefault();
			if (record != null)
				ЗакупкаOpenning?.Invoke(this, new EntityEventArgs<АналитикаЭкономияRecordDetailDto>(record));
		}

		/// <summary>
		/// The grid's layout is saved under this tab's name, so every tab keeps its own.
		/// </summary>
		public IEnumerable<IConfigurable> GetConfigurableObjects()
		{
			grid.Name = Name + "Grid";
			yield return grid;
		}
	}
}
