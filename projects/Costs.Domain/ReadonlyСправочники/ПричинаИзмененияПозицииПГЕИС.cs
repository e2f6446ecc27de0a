/*
 * Plain record of a position change reason, holding an identifier, a code, names, a cancel chance
 * and legal details as strings. It renders as ShortName.
 */
namespace Costs.Domain.ReadonlyСправочники
{
	public class ПричинаИзмененияПозицииПГЕИС
	{
		public string Id
		{
			get;
			set;
		}

		public string Code
		{
			get;
			set;
		}

		public string FullName
		{
			get;
			set;
		}

		public string ShortName
		{
			get;
			set;
		}

		public string CancelChance
		{
			get;
			set;
		}

		public string LegalActDetails
		{
			get;
			set;
		}

		public override string ToString()
		{
			return ShortName;
		}
	}
}
