/*
 * Contract for models that expose a window and are started with an owner model.
 */
using System.Windows;
using Application = System.Windows.Application;

namespace Costs.SyncUtility.Models
{
	public interface IViewModel
	{
		Window View { get; }
		void Run(IViewModel owner);
	}
}
