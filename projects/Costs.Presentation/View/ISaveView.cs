/*
 * SelectFile returns whether a file was chosen, and FileName exposes the chosen file's name.
 */
namespace Costs.Presentation.View
{
    public interface ISaveView
    {
        bool SelectFile();
        string FileName { get; }
    }
}
