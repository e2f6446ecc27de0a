/*
 * Text control holding a decimal, with configurable precision and a positive-only flag.
 */
using System;
using System.Windows.Forms;

namespace Mirivex.Controls.ControlWrappers
{
	interface IDecimalDataSourceControl
	{
		Control GetControl();
		string Text { get; set; }
		event EventHandler TextChanged;
		int Precision { get; set; }
		bool OnlyPositive { get; set; }		
	}
}
