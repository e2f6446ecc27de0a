/*
 * Plain holder of five boolean flags and one integer percentage, with no logic or validation.
 */
namespace Costs.Presentation.Forms.MainForm
{
   public class НастройкиРабочегоМестаValues
   { 
    public bool ОткрыватьНовостиПриЗапуске { get; set; }
    public bool ВосстанавливатьВкладкиПриЗапуске { get; set; }
    public bool ОтключитьВеб { get; set; }
    public bool DetachWeb { get; set; }
    public bool KeepЗакупкаTabOpen { get; set; }
    /// <summary>
    /// Unset, it stays 0; no range is enforced.
    /// </summary>
    public int WebZoomPercent { get; set; }
   } //~class
}    //~namespace
