using System;
using System.Collections.Generic;

namespace Costs.Presentation.View.ВводИсполненияLight
{
    /// <summary>
    /// The files the user picked from disk, by their full paths.
    /// </summary>
    public class SelectFilesEventArgs : EventArgs
    {
        public SelectFilesEventArgs(IReadOnlyList<string> fileNames)
        {
            FileNames = fileNames ?? Array.Empty<string>();
        }

        public IReadOnlyList<string> FileNames { get; }
    }
}
