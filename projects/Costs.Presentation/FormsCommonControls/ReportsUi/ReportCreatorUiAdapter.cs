/*
 * Implements the report creator's UI callbacks with WinForms. It offers a save dialog seeded from
 * the default path when another location is needed, and reports errors and warnings through a
 * message view. The message view is obtained from the factory at each call rather than at
 * construction.
 */
using System;
using System.Windows.Forms;
using Costs.Controls;
using Mirivex.Excel.Domain.Common;

namespace Costs.Presentation.FormsCommonControls.ReportsUi
{
    internal class ReportCreatorUiAdapter : IReportCreatorUi
    {
        private readonly Func<IMessageView> _messageView;

        public ReportCreatorUiAdapter(Func<IMessageView> messageView)
        {
            _messageView = messageView;
        }

        public string AskDifferentLocation(string defaultPath, string message)
        {
            // The dialog starts in the default path's directory, with its file name and extension,
            // and its filter offers xlsx or all files.
            using (var openFileDialog = new SaveFileDialog
            {
                InitialDirectory = System.IO.Path.GetDirectoryName(defaultPath),
                FileName = System.IO.Path.GetFileName(defaultPath),
                DefaultExt = System.IO.Path.GetExtension(defaultPath),
                Filter = @"Электронные таблицы (*.xlsx)|*.xlsx|Все файлы (*.*)|*.*"
            })
            {
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    return openFileDialog.FileName;
                }
                else
                {
                    // Null tells the caller the user cancelled the dialog without choosing a file.
                    return null;
                }
            }
        }

        public void ReportFailure(string message)
        {
            _messageView().Error(message);
        }

        public void ShowGenerationWarnings(string msg)
        {
            _messageView().Warning(msg);
        }
    }
}
