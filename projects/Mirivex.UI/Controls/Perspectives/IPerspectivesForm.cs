/*
 * Form hosting perspectives, exposing its configuration registry, text, config name and DevExpress
 * toolbar.
 */
using DevExpress.XtraBars;
using Mirivex.Controls.Config;
using Mirivex.Presentation;

namespace Mirivex.Controls.Perspectives
{
	public interface IPerspectivesForm
	{
		ConfigurationRegistry ConfigurationRegistry { get; }
		string Text { get; set; }
		string ConfigName { get; }
		Bar ToolStrip { get; }
	}
}
