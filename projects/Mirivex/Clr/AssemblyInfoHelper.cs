using System;
using System.Reflection;

namespace Mirivex.Clr
{
	public class AssemblyInfoHelper
	{
		public AssemblyInfoHelper() : this(Assembly.GetEntryAssembly())
		{
		}

		public AssemblyInfoHelper(Assembly assembly)
		{
			_assembly = assembly;
		}

		public string GetAssemblyAttribute<T>(Func<T, string> value) where T : Attribute
        {
            var att = Attribute.GetCustomAttribute(_assembly, typeof(T)) as T;

            // Returns null when the attribute is absent, so every property built on this can be
            // null.
            return att == null ? default(string) : value(att);
        }


		public string Title => GetAssemblyAttribute<AssemblyTitleAttribute>(x => x.Title);


		public string Copyright => GetAssemblyAttribute<AssemblyCopyrightAttribute>(x => x.Copyright);


		/// <summary>
		/// Taken from the assembly name rather than from an attribute.
		/// </summary>
		public string Version => _assembly.GetName().Version?.ToString();

		public string FileVersion => GetAssemblyAttribute<AssemblyFileVersionAttribute>(x => x.Version);

        public string Description => GetAssemblyAttribute<AssemblyDescriptionAttribute> ( x => x.Description );

        #region Fields

		private readonly Assembly _assembly;

		#endregion
	}
}
