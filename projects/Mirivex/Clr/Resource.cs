using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Mirivex.Clr
{
    /// <summary>
    /// Provides access to assembly resources.
    /// </summary>
    public class Resource
    {
        /// <summary>
        /// Gets resource with the specified name from the calling assembly.
        /// </summary>
        /// <param name="name">The resource name. Can be full name or a partial one with the wildcard at the beginning.</param>
        public static Resource Name(string name)
        {
            // GetCallingAssembly gives the assembly of the method that calls Name; inlining of the
            // caller can change which assembly that is.
            return Name(Assembly.GetCallingAssembly(), name);
        }

        /// <summary>
        /// Gets resource with the specified name from the specified assembly.
        /// </summary>
        /// <param name="assembly">The assembly where the resource is located.</param>
        /// <param name="name">The resource name. Can be full name or a partial one with the wildcard at the beginning.</param>
        public static Resource Name(Assembly assembly, string name)
        {
            // Resolves the full resource name once, so later reads use the exact manifest name.
            return new Resource(assembly, FindResource(assembly, name));
        }

        private static string FindResource(Assembly assembly, string name)
        {
            // Matches by suffix, e.g. "Data.xml" finds "My.App.Data.xml"; with several matches the
            // first listed wins, and an empty name matches any resource.
            string foundName = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.EndsWith(name, StringComparison.Ordinal));


            if (foundName == null)
                throw new FileNotFoundException("Resource not found.", name);

            return foundName;
        }

        /// <summary>
        /// Gets resource as XDocument.
        /// </summary>
        public XDocument AsXDocument()
        {
            // Disposing the XmlReader also closes the resource stream, since XmlReader.Create
            // closes the stream by default.
            using (var reader = XmlReader.Create(assembly.GetManifestResourceStream(name)))
                return XDocument.Load(reader);
        }

        /// <summary>
        /// Gets resource as XmlDocument.
        /// </summary>
        public XmlDocument AsXmlDocument()
        {
            using (var reader = XmlReader.Create(assembly.GetManifestResourceStream(name)))
            {
                var document = new XmlDocument();
                document.Load(reader);
                return document;
            }
        }

        /// <summary>
        /// Gets the stream with the resource content.
        /// </summary>
        public Stream AsStream()
        {
            // Each call opens a new stream that the caller must dispose.
            return assembly.GetManifestResourceStream(name);
        }

        /// <summary>
        /// Gets the resource content as string.
        /// </summary>
        public string AsString()
        {
            // Decodes with StreamReader's default detection, UTF-8 unless a byte-order mark says
            // otherwise.
            return new StreamReader(assembly.GetManifestResourceStream(name)).ReadToEnd();
        }

        private Resource(Assembly assembly, string name)
        {
            this.assembly = assembly;
            this.name = name;
        }

        private readonly string name;
        private readonly Assembly assembly;
    }
}
