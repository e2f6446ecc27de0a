/*
 * String value source that uses the generic ColumnDataSource behaviour unchanged.
 */
namespace Mirivex.Controls.DXGrid
{
  class StringColumnDataSource : ColumnDataSource<string>
  {
    
  }
}
