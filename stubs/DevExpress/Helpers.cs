// Stands in for DevExpress WinForms: internal helpers of this replacement (list access by member name, HTML-tag
// stripping for captions), written for the callers in this tree.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress
{
    internal static class ListHelper
    {
        public static IList GetList(object dataSource)
        {
            if (dataSource == null) return new object[0];
            if (dataSource is DataTable t) return t.DefaultView;
            if (dataSource is DataSet ds) return ds.Tables.Count > 0 ? (IList)ds.Tables[0].DefaultView : new object[0];
            if (dataSource is IListSource ls) return ls.GetList();
            if (dataSource is IList l) return l;
            if (dataSource is IEnumerable e) { var a = new ArrayList(); foreach (var o in e) a.Add(o); return a; }
            return new object[0];
        }

        public static object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView rv) return rv.Row.Table.Columns.Contains(member) ? Normalize(rv[member]) : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(member) ? Normalize(dr[member]) : null;
            object current = row;
            foreach (var part in member.Split('.'))
            {
                if (current == null) return null;
                var p = TypeDescriptor.GetProperties(current).Find(part, true);
                if (p != null) { current = p.GetValue(current); continue; }
                var f = current.GetType().GetField(part);
                if (f != null) { current = f.GetValue(current); continue; }
                return null;
            }
            return current;
        }

        public static bool SetMemberValue(object row, string member, object value)
        {
            if (row == null || string.IsNullOrEmpty(member)) return false;
            if (row is DataRowView rv) { rv[member] = value ?? DBNull.Value; return true; }
            var p = TypeDescriptor.GetProperties(row).Find(member, true);
            if (p == null || p.IsReadOnly) return false;
            p.SetValue(row, ConvertTo(value, p.PropertyType));
            return true;
        }

        public static Type GetMemberType(object row, string member)
        {
            if (row is DataRowView rv) return rv.Row.Table.Columns.Contains(member) ? rv.Row.Table.Columns[member].DataType : typeof(object);
            var p = row == null ? null : TypeDescriptor.GetProperties(row).Find(member, true);
            return p?.PropertyType ?? typeof(object);
        }

        public static object ConvertTo(object value, Type type)
        {
            if (value == null || value == DBNull.Value) return null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            try
            {
                if (target.IsEnum) return Enum.Parse(target, value.ToString());
                return Convert.ChangeType(value, target);
            }
            catch (Exception) { return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null; }
        }

        public static object Normalize(object v) => v == DBNull.Value ? null : v;

        public static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null) return a == null && b == null;
            if (Equals(a, b)) return true;
            if (a is IConvertible && b is IConvertible && a.GetType() != b.GetType())
            {
                try { return Equals(Convert.ChangeType(b, a.GetType()), a); } catch (Exception) { return false; }
            }
            return false;
        }
    }

    internal static class DxHtml
    {
        private static readonly Regex Tags = new Regex("<[^>]*>", RegexOptions.Compiled);
        // a link with an address (<href=...>) or without one (<href>, its Link then empty)
        private static readonly Regex Href = new Regex("<href(?:\\s*=\\s*\"?([^\">]*)\"?)?\\s*>", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        public static string Strip(string s) => string.IsNullOrEmpty(s) ? s ?? "" : System.Net.WebUtility.HtmlDecode(Tags.Replace(s.Replace("<br>", Environment.NewLine).Replace("<br/>", Environment.NewLine), ""));
        public static string FirstLink(string s) { if (string.IsNullOrEmpty(s)) return null; var m = Href.Match(s); return m.Success ? m.Groups[1].Value : null; }
    }
}
