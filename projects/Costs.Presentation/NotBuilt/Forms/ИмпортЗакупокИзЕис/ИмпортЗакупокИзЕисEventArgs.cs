/*
 * Event argument classes for the search-and-load control. One carries the search parameters, and
 * the other carries the chosen ЗакупкаInfo list with its PurchasePart selection. Both classes are
 * Serializable and have public setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
	[Serializable]
	public class ЗакупкаSearchParamsEventArgs : EventArgs
	{
		/// <summary>
		/// Stores every argument as given, without validation.
		/// </summary>
		public ЗакупкаSearchParamsEventArgs(int свойствоДляФильтра, Mirivex.Clr.SimpleDate from, int up, bool searchIn44Fz, bool searchIn223Fz, Заказчик заказчик)
		{
			Заказчик = заказчик;
			СвойствоДляФильтра = свойствоДляФильтра;
			Up = up;
			SearchIn44Fz = searchIn44Fz;
			SearchIn223Fz = searchIn223Fz;
			From = from;
		}

		public Заказчик Заказчик { get; set; }
		public int Up { get; set; }
		/// <summary>
		/// An int code rather than СвойствоДляФильтраEnum, matching GetСвойствоДляФильтра on the
		/// control.
		/// </summary>
		public int СвойствоДляФильтра { get; set; }
		public bool SearchIn44Fz { get; set; }
		public bool SearchIn223Fz { get; set; }
		public Mirivex.Clr.SimpleDate From { get; set; }


	}

	[Serializable]
	public class ЗакупкаInfosAndPartsEventArgs : EventArgs
	{
		public ЗакупкаInfosAndPartsEventArgs(List<ЗакупкаInfo> infos, PurchasePart parts)
		{
			Infos = infos;
			Parts = parts;
		}

		public List<ЗакупкаInfo> Infos { get; set; }
		
		/// <summary>
		/// Null when Infos is null or empty. Otherwise it is the first item, so for a list of three
		/// entries it returns the first and ignores the other two.
		/// </summary>
		public ЗакупкаInfo Info =>  Infos?.FirstOrDefault();

		public PurchasePart Parts { get; set; }
	}

}
