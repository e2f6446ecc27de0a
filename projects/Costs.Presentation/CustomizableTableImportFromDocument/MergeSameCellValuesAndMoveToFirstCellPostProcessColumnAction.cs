/*
 * Scans one column for runs of adjacent cells with equal text, skipping cells flagged as errors or
 * empty, then blanks every cell in each run except the first. For values A, A, (empty), A, B, B
 * the runs are (A,0,1), (A,3,3) and (B,4,5), so cells 1 and 5 are cleared. The run list and
 * current-run fields are rebuilt by FindSameCellText at the start of every ExecuteFor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Объединяем одинаковые текстовые значения в ячейках в одну её часть. 
    /// Оставшиеся ячейки отчищаем.
    /// </summary>
    internal class MergeSameCellValuesAndMoveToFirstCellPostProcessColumnAction : IPostProcessColumnAction
    {
        /// <summary>
        /// Inclusive index ranges found by the latest FindSameCellText call.
        /// </summary>
        private List<(string Text, int StartIndex, int EndIndex)> _sameCellTextGroupList = new List<(string, int, int)>();
        /// <summary>
        /// Null means no run is open.
        /// </summary>
        private string _currentCellText;
        private int _currentCellTextStartIndex;
        private int _currentCellTextEndIndex;

        public void ExecuteFor(List<TableCellParseResult> columnTableCellParseResultList)
        {
            FindSameCellText(columnTableCellParseResultList);

            foreach (var sameCellItem in _sameCellTextGroupList)
            {
                // в первых ячейках уже есть значение, начинаем очищать с последующих
                for (int i = sameCellItem.StartIndex + 1; i <= sameCellItem.EndIndex; i++)
                {
                    // проверка не нужна, но на всякий случай
                    if (i < columnTableCellParseResultList.Count)
                    {
                        // For a run from 2 to 4, cells 3 and 4 are emptied.
                        columnTableCellParseResultList[i].Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// Stores a single-cell run too, where start equals end, but the clearing loop then changes
        /// nothing.
        /// </summary>
        private void WriteAndReset()
        {
            if (_currentCellText != null)
                _sameCellTextGroupList.Add((_currentCellText, _currentCellTextStartIndex, _currentCellTextEndIndex));

            _currentCellText = null;
            _currentCellTextStartIndex = 0;
            _currentCellTextEndIndex = 0;
        }

        private void FindSameCellText(List<TableCellParseResult> columnTableCellParseResultList)
        {
            _sameCellTextGroupList.Clear();
            WriteAndReset();
            
            foreach (TableCellParseResult tableCellParseResult in columnTableCellParseResultList)
            {
                // An error or empty cell ends the open run, so equal values on either side of it
                // form separate runs.
                if (tableCellParseResult.IsErrorValue || tableCellParseResult.IsEmptyValue)
                {
                    WriteAndReset();
                    continue;
                }

                if (_currentCellText == tableCellParseResult.Value)
                {
                    // Only adjacent cells reach here, so increasing the end index by one tracks
                    // the run.
                    _currentCellTextEndIndex++;
                    continue;
                }

                WriteAndReset();

                _currentCellText = tableCellParseResult.Value;
                _currentCellTextStartIndex = columnTableCellParseResultList.IndexOf(tableCellParseResult);
                _currentCellTextEndIndex = _currentCellTextStartIndex;
            }

            // The last run gets stored here, since no later cell in the loop would close it.
            if (_currentCellText != null)
                WriteAndReset();
        }
    }
}
