using System.Windows.Forms;
namespace Mirivex.Controls.GroupList.Sections
{
	/// <summary>
	/// Определение делегата для действия, когда кнопка click или !click.
	/// </summary>
	/// <param name="check">Значение, которое, при нажатии кнопки, устанавливается свойству Checked.</param>
	public delegate void OnTriggerButtonPressedDelegate(bool check);
    
}
