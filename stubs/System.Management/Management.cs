// A plain stand-in for WMI, the Windows service that Linux lacks: it answers telletix.diskmacid's two
// queries from this machine, with only the members that diskmacid calls.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
	public class ManagementObject
	{
		readonly Dictionary<string, object> properties;

		public ManagementObject(Dictionary<string, object> properties)
		{
			this.properties = properties;
		}

		public object this[string propertyName] => properties.GetValueOrDefault(propertyName);
	}

	// The rows that Get() answers; a plain list here, with nothing to release.
	public class ManagementObjectCollection : IEnumerable<ManagementObject>, IDisposable
	{
		readonly List<ManagementObject> rows;

		public ManagementObjectCollection(List<ManagementObject> rows)
		{
			this.rows = rows;
		}

		public IEnumerator<ManagementObject> GetEnumerator() => rows.GetEnumerator();

		Collections.IEnumerator Collections.IEnumerable.GetEnumerator() => GetEnumerator();

		public void Dispose() { }
	}

	public class ManagementObjectSearcher : IDisposable
	{
		// Rows a test puts in place of a class's, by class name.
		public static Dictionary<string, List<ManagementObject>> Rows = new Dictionary<string, List<ManagementObject>>();

		readonly string className;

		// Takes "SELECT * FROM <class>".
		public ManagementObjectSearcher(string query)
		{
			className = query.Substring(query.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
		}

		public ManagementObjectCollection Get()
		{
			return new ManagementObjectCollection(Query());
		}

		public void Dispose() { }

		List<ManagementObject> Query()
		{
			if (Rows.TryGetValue(className, out var rows))
				return rows;
			switch (className)
			{
				case "Win32_PhysicalMedia":
					return Directory.GetDirectories("/sys/block").OrderBy(disk => disk, StringComparer.Ordinal)
						.Select(disk => new[] { "serial", "device/serial" }.Select(name => Path.Combine(disk, name)).FirstOrDefault(File.Exists))
						.Where(serial => serial != null)
						.Select(serial => Row("SerialNumber", File.ReadAllText(serial))).ToList();
				case "Win32_NetworkAdapterConfiguration":
					return NetworkInterface.GetAllNetworkInterfaces().Where(adapter => adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback)
						.Select(adapter => adapter.GetPhysicalAddress().GetAddressBytes())
						.Select(mac => Row("MacAddress", mac.Length == 0 ? null : string.Join(":", mac.Select(part => part.ToString("X2"))))).ToList();
				default:
					return new List<ManagementObject>();
			}
		}

		static ManagementObject Row(string property, object value)
		{
			return new ManagementObject(new Dictionary<string, object> { { property, value } });
		}
	}
}
