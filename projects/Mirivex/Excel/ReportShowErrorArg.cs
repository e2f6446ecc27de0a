/*
 * Event data carrying an error message and a default file name. Handlers may set SaveToFile and
 * SaveFilePath, which start as false and null.
 */
using System;

namespace Mirivex.Excel
{
    public class ReportShowErrorArg: EventArgs
    {
        public bool SaveToFile { get; set; }

        public string SaveFilePath { get; set; }        

        public string DefaultFileName { get; private set; }

        public string ErrorMessage { get; private set; }

        public ReportShowErrorArg(string errorMessage, string defaultFileName)
        {
            SaveToFile = false;
            SaveFilePath = null;
            DefaultFileName = defaultFileName;
            ErrorMessage = errorMessage;
        }
    }
}
