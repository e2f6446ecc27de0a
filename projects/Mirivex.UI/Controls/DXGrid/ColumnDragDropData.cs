/*
 * Holds a single field name string, set once in the constructor and then only read.
 */
namespace Mirivex.Controls.DXGrid
{
	public class ColumnDragDropData
	{
		private readonly string fieldName;

		public string FieldName { get { return fieldName; } }

		public ColumnDragDropData(string fieldName)
		{
			this.fieldName = fieldName;
		}
	}
}
