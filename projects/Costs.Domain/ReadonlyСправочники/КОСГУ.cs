/*
 * Plain KOSGU record holding a code, name, actuality flag and parent code, with no behaviour.
 */
namespace Costs.Domain.ReadonlyСправочники
{
	public class КОСГУ
	{
		public
			string
			Code
		{
			get;
			set;
		}

		public string
			Name
		{
			get;
			set;
		}

		public bool
			Actual
		{
			get;
			set;
		}

		public string
			ParentCode
		{
			get;
			set;
		}
	}
}
