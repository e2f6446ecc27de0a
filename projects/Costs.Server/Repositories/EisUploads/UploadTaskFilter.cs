/*
 * Describes optional criteria for listing upload tasks. The repository ignores any member that is
 * null or empty, and the state list is carried as one comma-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mirivex.Clr;
using Mirivex.Clr.Standard;

using Costs.Domain.ИнтеграцияООС;

namespace Costs.Server.Repositories.EisUploads
{
	public class UploadTaskFilter
	{
		public DateTime? StartDate { get; set; }
		public DateTime? EndDate { get; set; }

		/// <summary>
		/// Use <see cref="PackStates"/> to pack states list to string
		/// </summary>
		public string UploadTaskStates { get; set; }

		public string UserId { get; set; }
		public string DocumentId { get; set; }
		public int? TaskId { get; set; }

		/// <summary>
		/// Joins the enum names with commas, so states A and B give "A,B", which UnpackStates turns
		/// back into a list.
		/// </summary>
		public static string PackStates(IEnumerable<UploadTaskState> state)
		{
			return string.Join(",", state);
		}

		/// <summary>
		/// Splits on commas and parses each piece as an UploadTaskState; a null string throws on
		/// Split.
		/// </summary>
		public static IEnumerable<UploadTaskState> UnpackStates(string states)
		{
			return states.Split(',').Select(EnumHelper<UploadTaskState>.Parse).ToList();
		}
	}
}
