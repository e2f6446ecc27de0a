/*
 * Resolves a bookmark object to a Uri, with the same signature as IНССPresenter.GetUrl.
 */
using System;

namespace Costs.Presentation.Presenters.Utilities
{
    public interface IBookmarksManager
    {
        Uri GetUrl(object bookmark);
    }
}
