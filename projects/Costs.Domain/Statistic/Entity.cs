namespace Costs.Statistic
{
	/// <summary>
	/// Values that statistics events named by a path carry.
	/// </summary>
	public static class Entity
	{
		public static class Basic
		{
			/// <summary>
			/// A value with no fields: the event is only counted.
			/// </summary>
			public class Impl
			{
			}
		}
	}
}
