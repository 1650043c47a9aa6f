/*
 * Reads machine identifiers through WMI: a disk serial number from Win32_PhysicalMedia and a MAC
 * address from Win32_NetworkAdapterConfiguration. The disk serial is read as hex text and turned
 * into ASCII by swapping the bytes in each pair. If that throws, the query runs again and the raw
 * serial is returned. If that also throws, a fixed string comes back. The MAC lookup returns the
 * first non-null address, or a fixed string on error.
 */
using System;
using System.Management;
using System.Text ;
//读取硬盘序列号，网卡号



namespace telletix
{
    public class diskmacid
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string version = "1.0.0";
        /// <summary>
        /// 作者
        /// </summary>
        public string copyright = "示例作者";
        /// <summary>
        /// 帮助
        /// </summary>
         public string help="GetDiskID()  读取物理序列号 ,  GetMaCID() 读网卡号";
          /// <summary>
        /// GetDiskID()  读取物理序列号
        /// </summary>
        /// <returns>硬盘ID</returns>
        public string GetDiskID()
        {
            try
            {
                using ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                using ManagementObjectCollection drives = searcher.Get();
                string diskPMID = "";
                // Only the first drive with a non-null SerialNumber is used; when there is none,
                // diskPMID stays empty.
                foreach (ManagementObject drive in drives)
                {
                    if (drive["SerialNumber"] == null) continue;
                    diskPMID = drive["SerialNumber"].ToString().Trim();
                    break;
                }
                diskPMID = diskPMID.PadRight(40,' ');
                int startindex = 0;
                byte[] bytes = new byte[2];
                string decoded = "";
                // Each pass reads four hex digits as two bytes and emits the low byte first, so
                // "3457" gives 0x57 then 0x34, which is "W4". Ten passes cover 40 characters and
                // yield 20 ASCII characters.
                while (startindex < 40)
                {
                    // Trim removes the padding added above, so a serial with fewer than 40
                    // characters or any non-hex digit throws here, and control moves to the catch
                    // block.
                    string group = diskPMID.Trim().Substring(startindex, 4);
                    string h = group.Substring(0, 2);
                    string l = group.Substring(2, 2);
                    int ih = Convert.ToInt32(h, 16);
                    int il = Convert.ToInt32(l, 16);
                    bytes[0] = (byte)(il);
                    bytes[1] = (byte)(ih);
                    decoded = decoded + Encoding.ASCII.GetString(bytes);
                    startindex = startindex + 4;
                }
                return decoded;
            }
            catch
            {
                // The second attempt repeats the query but skips decoding and returns the trimmed
                // serial as read.
                try
                {
                    using ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                    using ManagementObjectCollection drives = searcher.Get();
                    string diskPMID = "";
                    foreach (ManagementObject drive in drives)
                    {
                        if (drive["SerialNumber"] == null) continue;
                        diskPMID = drive["SerialNumber"].ToString().Trim();
                        break;
                    }

                    return diskPMID;
                }
                catch
                {
                    return "1pzflpxsl";
                }
            }
        }
        /// <summary>
        /// GetMaCID() 读网卡号
        /// </summary>
        /// <returns>网卡号</returns>
        public string GetMacID()
        {
            try
            {
                using ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                using ManagementObjectCollection adapters = searcher.Get();
                string macID = "";
                // The first adapter configuration row that has a MacAddress is read.
                foreach (ManagementObject adapter in adapters)
                {
                    if (adapter["MacAddress"] == null) continue;
                    macID = adapter["MacAddress"].ToString().Trim();
                    break;
                }
                // This is an empty string when no configuration row has a MacAddress.
                return macID;
            }
            catch
            {
                return "2pzflpxsL";
            }
        }

    }
}
