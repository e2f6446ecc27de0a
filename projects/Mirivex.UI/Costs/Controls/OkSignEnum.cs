/*
 * Three states for the OK sign of a validating view.
 */
namespace Costs.Controls
{
	public enum OkSignEnum
	{
		OK, Warning, Error
	}
}
