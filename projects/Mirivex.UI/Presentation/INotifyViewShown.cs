/*
 * Events for a view being shown or its showing being canceled.
 */
using System;

namespace Mirivex.Presentation
{
	public interface INotifyViewShown
	{
		event EventHandler ViewShown;
		event EventHandler ViewShownCanceled;
	}
}
