/*
 * Presenter contract that opens a bookmark or returns its Uri.
 */
using System;

namespace Costs.Presentation.Presenters.Presenters
{
    public interface IНССPresenter
    {
        void Open(object bookmark);
        Uri GetUrl(object bookmark);
    }
}
