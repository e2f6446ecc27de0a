/*
 * Presenter contract: its view and ID, closed and cancelable opening events, and a deferred-load
 * flag.
 */
using System;
using System.ComponentModel;

namespace Mirivex.UICommon
{
	public interface IPresenter
	{
		IView View { get; }
		PresenterId PresenterId { get; }
		event EventHandler Closed;
		event CancelEventHandler Opening;

		bool UseDeferredLoad { get; set; }
	}
}
