// Prints the schema that NHibernate's SchemaExport makes from the Costs.NH mappings, configured the way the
// server configures them (UnitOfWorkFactoryBuilder), as the body of the DB updater's init script (no drops).
// "check" lists associations that lead to an unmapped class instead.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using NHibernate.Mapping;
using NHibernate.Tool.hbm2ddl;

static class GenCostsSql
{
    static void Check(string path, IValue value, HashSet<string> mapped)
    {
        if (value is ToOne one && !mapped.Contains(one.ReferencedEntityName))
            Console.WriteLine("UNMAPPED " + one.ReferencedEntityName + " <- " + path);
        if (value is Component component)
            foreach (var p in component.PropertyIterator) Check(path + "." + p.Name, p.Value, mapped);
    }

    static int Main(string[] args)
    {
        var cfg = Costs.Server.UnitOfWorkFactoryBuilder.BuildNHConfiguration(new Costs.Infrastructure.NLogLogger("gencostssql"));
        // the export only prints; it connects once to read the server's reserved words (hbm2ddl.keywords auto-quote)
        cfg.SetProperty("connection.connection_string", "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User Id=root");
        if (args.Length > 0 && args[0] == "check")
        {
            try { cfg.BuildMappings(); } catch (Exception e) { Console.WriteLine(e.Message); }
            var mapped = new HashSet<string>();
            foreach (var c in cfg.ClassMappings) mapped.Add(c.EntityName);
            foreach (var c in cfg.CollectionMappings)
            {
                var name = (c.Element as OneToMany)?.ReferencedEntityName ?? (c.Element as ManyToOne)?.ReferencedEntityName;
                if (name != null && !mapped.Contains(name)) Console.WriteLine("UNMAPPED " + name + " <- " + c.Role);
            }
            foreach (var c in cfg.ClassMappings)
                foreach (var p in c.PropertyIterator) Check(c.EntityName + "." + p.Name, p.Value, mapped);
            return 0;
        }
        // strings mapped without a length that hold JSON, lists (Csv, the purchase's caches), XML (Content) or a serialized
        // object: long text, where the export gives VARCHAR(255)
        foreach (var c in cfg.ClassMappings)
            foreach (var col in c.Table.ColumnIterator)
                if (col.Value.Type is NHibernate.Type.StringType && col.Length == Column.DefaultLength && col.SqlType == null
                    && Regex.IsMatch(col.Name, "Json$|Csv$|^Cache_|^Content$|^Serialized"))
                    col.SqlType = "LONGTEXT";
        var sb = new StringBuilder();
        new SchemaExport(cfg).Execute(s =>
        {
            var t = s.Trim();
            if (t.StartsWith("drop ", StringComparison.OrdinalIgnoreCase) || t.StartsWith("alter table", StringComparison.OrdinalIgnoreCase) && t.Contains(" drop "))
                return;
            sb.Append(t).Append(";\n\n");
        }, false, false);
        Console.Out.Write(sb.ToString());
        return 0;
    }
}
