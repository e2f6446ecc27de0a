/*
 * A DevExpress splash screen base with version lookup and empty ShowLicense and HideProgressBar
 * hooks for subclasses to override. ShowView shows and activates the screen, and the screen then
 * closes as soon as it loses focus.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;

namespace Costs.Presentation.Rebranding.SplashScreen
{
	public class CostsSplashScreenBase : DevExpress.XtraSplashScreen.SplashScreen, IИнформацияОПрограммеView
	{
		public static string GetExecutingAssemblyInfoVersion()
		{
			var assembly = Assembly.LoadFile(Application.ExecutablePath);
			// Reads the informational version from the executable file and falls back to the
			// executing assembly's version when that attribute is absent.
			var assemblyInformationalVersionAttribute = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), inherit: false)
				.OfType<AssemblyInformationalVersionAttribute>().FirstOrDefault();
			return assemblyInformationalVersionAttribute != null ? assemblyInformationalVersionAttribute.InformationalVersion : GetExecutingAssemblyVersion();
		}

		private static string GetExecutingAssemblyVersion()
		{
			return Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
		}

		public CostsSplashScreenBase()
		{
			InitializeComponent();
		}

		public virtual void ShowLicense(Costs.Licensing.License license)
		{
		}

		public virtual void HideProgressBar()
		{
		}

		public void ShowView()
		{
			// Subscribes on each call, so losing focus closes the screen.
			Deactivate += CloseOnDeactivate;
			Show();
			Activate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// CostsSplashScreenBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 331);
			this.Name = "CostsSplashScreenBase";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}

		private IContainer components;

		private void CloseOnDeactivate(object sender, EventArgs e)
		{
			Close();
		}
	}
}
