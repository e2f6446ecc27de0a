/*
 * View that exposes its validating view manager.
 */
using Costs.Controls.Editors;

namespace Costs.Controls
{
	public interface IViewWithValidations
	{
		IValidatingViewManager ValidatingViewMan { get; }
	}
}
