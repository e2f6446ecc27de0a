/*
 * States 0 to 8 of the search-and-save control, each numbered explicitly.
 */
namespace Costs.Presentation.Forms.ИмпортЗакупокИзЕис
{
	public enum SearchAndSaveVisualState
	{
		Initial=0,
		Searching=1,
		SearchFaulted=2,
		FoundSome=3,
		FoundNone=4,
		Saving = 5,
		SavingSuccess=6,
		SavingFaulted=7,
		Undefined=8

		
	}
}
