/*
 * Entity holding a workstation GUID and last connection time; Validate returns a fresh
 * ValidationResult without adding errors.
 */
using System;
using Mirivex.Domain;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

using Costs.Domain;

namespace Costs.Domain
{
	public class WorkingPlace : VersionedEntityImpl, IValidable
	{
		public virtual Guid WorkingPlaceGUID { get; set; }

		public virtual DateTime LastConnectionDateTime { get; set; }

		public virtual ValidationResult Validate()
		{
			return new ValidationResult();
		}
	}
}
