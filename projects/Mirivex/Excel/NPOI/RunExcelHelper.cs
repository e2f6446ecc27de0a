using Mirivex.Clr;

#pragma warning disable IDE0060, IDE0063

namespace Mirivex.Excel.NPOI {
    internal static class RunExcelHelper {
        #region Methods
        #region -RunWithExcel(string)
        /// <summary>
        /// Opens the exported file for the user; if nothing opens it, shows its folder so the
        /// result can still be found.
        /// </summary>
        public static void RunWithExcel(string outputFilePath) {
            // A false return is taken to mean no associated app could open the file.
            if(!DirectoryAndFileUtilities.OpenFileViaAssociatedApp(outputFilePath)) {
                // fallback to the directory if we didn't have any apps associated with Excel
                DirectoryAndFileUtilities.OpenContainingDirectory(outputFilePath);
            }
        }
        #endregion
        #endregion
    }
}
