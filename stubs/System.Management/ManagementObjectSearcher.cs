// Stand-in for Windows' WMI (System.Management), which this machine does not have and Mono only
// leaves unimplemented. It answers the one query the program makes, the Plug and Play device
// list, from the rows that running logger stand-ins publish: a file "<port>.pnp" beside each
// port link in the working folder (lines "DeviceID=...", "Name=...", "Caption=..."). A row is
// listed only while its port link exists.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>
    /// WMI照会の失敗
    /// </summary>
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    /// <summary>
    /// WMIオブジェクト（デバイス1件）
    /// </summary>
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// プロパティ値（無い名前は null）
        /// </summary>
        public object this[string propertyName]
        {
            get { return properties.TryGetValue(propertyName, out object value) ? value : null; }
        }
    }

    /// <summary>
    /// 照会結果
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    /// <summary>
    /// WQL照会（SELECT * FROM Win32_PnPEntity [WHERE プロパティ LIKE '...']）
    /// </summary>
    public class ManagementObjectSearcher
    {
        private readonly string scope;
        private readonly string query;

        public ManagementObjectSearcher(string scope, string query)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            if (!string.Equals(scope, @"root\CIMV2", StringComparison.OrdinalIgnoreCase))
            {
                throw new ManagementException("Invalid namespace: " + scope);
            }
            Match wql = Regex.Match(query, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)(\s+WHERE\s+(\w+)\s+LIKE\s+'([^']*)')?\s*$", RegexOptions.IgnoreCase);
            if (!wql.Success)
            {
                throw new ManagementException("Invalid query: " + query);
            }

            var rows = new List<ManagementObject>();
            if (!string.Equals(wql.Groups[1].Value, "Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
            {
                return new ManagementObjectCollection(rows);
            }
            // LIKE: % は任意の文字列、_ は任意の1文字、大文字小文字は区別しない
            Regex like = wql.Groups[2].Success
                ? new Regex("^" + Regex.Escape(wql.Groups[4].Value).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline)
                : null;

            foreach (string file in Directory.GetFiles(Directory.GetCurrentDirectory(), "*.pnp").OrderBy(f => f))
            {
                string link = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file));
                if (!File.Exists(link))
                {
                    continue;
                }
                var properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) properties[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
                if (like != null && !like.IsMatch(properties.TryGetValue(wql.Groups[3].Value, out object value) ? value as string ?? "" : ""))
                {
                    continue;
                }
                rows.Add(new ManagementObject(properties));
            }
            return new ManagementObjectCollection(rows);
        }
    }
}
