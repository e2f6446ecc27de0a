/*
 * Adapts either an ordinary or a special plan-schedule position into one grid row. Each property
 * reads from Ппг first, then from Озпг, and falls back to a neutral value when both are null.
 */
using System;
using System.Linq.Expressions;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using Mirivex.Domain;

namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
	public class ВыборПпгViewModel
	{
		public ППГ20Dto Ппг { get; set; }
		public ОЗПГ20Dto Озпг { get; set; }

		/// <summary>
		/// The row key is the wrapped DTO object itself, not a numeric identifier.
		/// </summary>
		public object Id
		{
			get
			{
				if (Ппг != null) { return Ппг; }
				if (Озпг != null) { return Озпг; }
				return null;
			}
		}

        /// <summary>
        /// Special positions have no ОКПД2 source here, so their rows show an empty string.
        /// </summary>
        public string ОКПД2ЧерезЗапятую
        {
	        get
	        {
	            if (Ппг != null) { return Ппг.ОКПД2ЧерезЗапятую; }
	            return String.Empty;
	        }
        }

	    public decimal ПланОплатНаТекущийГод
		{
			get
			{
				if (Ппг != null) { return Ппг.ПланОплатНаТекущийГод; }
				if (Озпг != null) { return Озпг.ПланОплатНаТекущийГод; }
				return 0;
			}
		}

		public string ИКЗ
		{
			get
			{
				if (Ппг != null) { return Ппг.ИКЗ; }
				if (Озпг != null) { return Озпг.ИКЗ; }
				return null;
			}
		}

		public int НомерПозицииВПг
		{
			get
			{
				if (Ппг != null) { return Ппг.НомерПозицииВПг; }
				if (Озпг != null) { return Озпг.НомерПозицииВПг; }
				return 0;
			}
		}

		public ПГSelector ПГ
		{
			get
			{
				if (Ппг != null) { return Ппг.ПГ; }
				if (Озпг != null) { return Озпг.ПГ; }
				return default(ПГSelector);
			}
		}
		public string Наименование
		{
			get
			{
			    if (Ппг != null) { return Ппг.Name; }
			    if (Озпг != null) { return Озпг.Name; }
			    return String.Empty;
			}
		}
	}
}
