/*
 * Supplies a fixed column's string value for a given row index.
 */
using Mirivex.Domain;
using System.Windows.Forms;

namespace Costs.Tools.CustomizableImportFromExcel
{
    public interface IFixedColumnValueProvider
    {
        string GetValue(int rowIndex);
    }
}
