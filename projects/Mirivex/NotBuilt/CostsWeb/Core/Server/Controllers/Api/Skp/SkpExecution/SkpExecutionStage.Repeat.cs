using System;
using System.Collections.Generic;

namespace CostsWeb.Core.Server.Controllers.Api.Skp.SkpExecution
{
	public class SkpExecutionStage
	{
		/// <summary>
		/// номер этапа(внутртренний)
		/// </summary>
		public string StageNumber { get; set; }
		/// <summary>
		/// окончание иполнения контракта
		/// </summary>
		public DateTime ExecutionFinish { get; set; }
		/// <summary>
		/// все соременные шаги(этапы) исполнения
		/// </summary>
		public List<SkpExecutionStep> SkpExecutionSteps { get; set; }
	}
}
