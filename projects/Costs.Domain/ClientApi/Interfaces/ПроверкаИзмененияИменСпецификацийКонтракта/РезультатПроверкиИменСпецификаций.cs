/*
 * Collects change markers from a specification name check, or the exception that stopped it.
 */
using Costs.Domain.Контракты;
using System;
using System.Collections.Generic;

namespace Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта
{
	public class РезультатПроверкиИменСпецификаций
	{
		/// <summary>
		/// An empty list, so callers can add markers or count them without a null check.
		/// </summary>
		public РезультатПроверкиИменСпецификаций()
		{
			ПризнакиИзменения = new List<ПризнакИзменения>();
		}

		public List<ПризнакИзменения> ПризнакиИзменения { get; set; }

		public Exception Exception { get; set; }
	}
}
