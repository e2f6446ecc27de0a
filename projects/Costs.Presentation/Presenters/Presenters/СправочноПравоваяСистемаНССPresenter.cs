/*
 * Opens pages of the reference legal system for bookmarks. A bookmark is resolved to a URI through
 * a BookmarksManager built from the external-config service. When it resolves, a new system
 * presenter is created for that Open call and run with the URI.
 */
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Presentation.Presenters.Utilities;
using Costs.Tools.СправочноПравоваяСистема;
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Presenters
{
	public interface IНССPresenter
	{
		void Open(object bookmark);

		Uri GetUrl(object bookmark);
	}

	public class СправочноПравоваяСистемаНССPresenter : IНССPresenter
	{
		BookmarksManager bookmarksManager;
		private readonly Func<СправочноПравоваяСистемаPresenter> справочноПравоваяСистемаPresenterCreator;
		public СправочноПравоваяСистемаНССPresenter(Func<СправочноПравоваяСистемаPresenter> справочноПравоваяСистемаPresenterCreator, IExternalConfigsRemoteService externalConfigsRemoteService)
		{
			this.справочноПравоваяСистемаPresenterCreator = справочноПравоваяСистемаPresenterCreator;
			bookmarksManager = new BookmarksManager(externalConfigsRemoteService);
		}
		public void Open(object bookmark)
		{
			var uri = bookmarksManager.GetUrl(bookmark);
			// An unresolved bookmark returns here before any presenter is created, so nothing
			// opens.
			if (uri == null) return;

			var nssPresenter = справочноПравоваяСистемаPresenterCreator();

			nssPresenter.Run(uri);
		}

		/// <summary>
		/// Gives the same resolution as Open but without showing anything.
		/// </summary>
		public Uri GetUrl(object bookmark)
		{
			return bookmarksManager.GetUrl(bookmark);
		}
	}
}
