/*
 * Interface for anything that tries to open a form from EntityIdOpenArgs, returning whether it
 * did.
 */
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.FormManagers
{
	public interface IEntityIdFormOpener
	{
		bool TryOpen(EntityIdOpenArgs entityIdOpenArgs);
	}
}
