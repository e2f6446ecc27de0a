namespace Mirivex.Controls
{
	/// <summary>
	/// An IEditor whose Edit is the given method, for a caller that has an edit method rather than an
	/// editor object. Nothing is held, so Dispose does nothing.
	/// </summary>
	public class LambdaEditorAdapter<T> : IEditor<T>
	{
		public delegate bool EditHandler(T @in, out T @out);

		private readonly EditHandler edit;

		public LambdaEditorAdapter(EditHandler edit)
		{
			this.edit = edit;
		}

		public bool Edit(T @in, out T @out)
		{
			return edit(@in, out @out);
		}

		public void Dispose()
		{
		}
	}
}
