// Stand-in for Windows' WMI (System.Management), whose searcher Mono does not implement. It answers the
// program's one query, for serial ports, with one object per link named COM<n> in the current
// directory that points to a character device (Mono opens a port name as such a path).
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Unix;

namespace System.Management
{
    public class SelectQuery
    {
        public SelectQuery(string queryOrClassName)
        {
            QueryString = queryOrClassName;
        }

        public string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher
    {
        private readonly SelectQuery query;

        public ManagementObjectSearcher(SelectQuery query)
        {
            this.query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            foreach (string path in Directory.GetFileSystemEntries(Environment.CurrentDirectory))
            {
                string name = Path.GetFileName(path);
                if (!Regex.IsMatch(name, @"^COM\d+$")) continue;
                UnixSymbolicLinkInfo link = new UnixSymbolicLinkInfo(path);
                if (!link.IsSymbolicLink || !link.HasContents) continue;
                UnixFileSystemInfo target = link.GetContents();
                if (!target.Exists || target.FileType != FileTypes.CharacterDevice) continue;
                ManagementObject item = new ManagementObject();
                item.properties["Caption"] = string.Format("Serial Port ({0})", name);
                item.properties["PNPDeviceID"] = target.FullName;
                found.Add(item);
            }
            return found;
        }
    }

    public class ManagementObject
    {
        internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object GetPropertyValue(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) ? value : null;
        }
    }
}
