/*
 * Disposable presenter that is also a lookup dictionary of T. It runs as a dictionary, optionally
 * modal, and reports deleted entities.
 */
using System;
using Mirivex.Domain;
using Mirivex.Domain.Standard;

namespace Mirivex.UICommon
{
	public interface IDictionaryPresenter<T> : IPresenter, ILookupDictionary<T>, IDisposable where T : class
	{
		event EventHandler<SomeEntityDeletedEventArgs<T>> OnSomeEntityDeleted;
		void RunAsDictionary(bool modal=false);
	}
}
