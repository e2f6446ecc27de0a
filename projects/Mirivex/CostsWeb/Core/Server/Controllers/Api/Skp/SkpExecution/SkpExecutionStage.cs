/*
 * Plain data shapes for an execution plan: a stage carries a number, a finish date and a list of
 * steps, and each step carries its name, law text, date-format choices, day count, execution date
 * and an optional previous-step value.
 */
namespace CostsWeb.Core.Server.Controllers.Api.Skp.SkpExecution
{
    using Mirivex.Skp.Standard;
    using System;
    using System.Collections.Generic;

    public class SkpExecutionStage
    {
        public string StageNumber { get; set; }

        public List<SkpExecutionStep> SkpExecutionSteps { get; set; }

        public DateTime ExecutionFinish { get; set; }
    }

    public class SkpExecutionStep
    {

        public int Id { get; set; }

        public string Name { get; set; }

        public string Law { get; set; }

        public List<DateFormatChoice> DateCalculateMethodChoices { get; set; }

        public DateFormatChoice DateCalculateMethodFormat { get; set; }

        public int TermInDaysCount { get; set; }

        public DateTime ExecutionDate { get; set; }

        public int? PreviousStep { get; set; }
    }
}
