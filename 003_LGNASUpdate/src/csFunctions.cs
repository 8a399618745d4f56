using LGNASLog;

namespace LGNASUpdate
{
    public static class csFunctions
    {
        /// <summary>
        /// Whether a file listed in update.dat needs updating: its installed copy is missing or its
        /// size differs from filedate.ini [sizeinfo]. A file update.dat does not list never does.
        /// </summary>
        public static bool User_Update_File_Check(string file)
        {
            foreach (string[] item in csUpdateList.ReadList(csInfo.DataPath + @"\update.dat"))
            {
                if (item[0] == file.Trim())
                {
                    return csUpdateList.NeedsUpdate(item[0], item[1], csInfo.DataPath + @"\filedate.ini");
                }
            }
            return false;
        }

        /// <summary>
        /// A byte count as text: "512 B", "1.5 KB", "2.25 MB", "1 GB".
        /// </summary>
        public static string FormatFileSize(double bytes)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            int i = 0;
            while (bytes >= 1024 && i < units.Length - 1)
            {
                bytes /= 1024;
                i++;
            }
            return bytes.ToString("0.##") + " " + units[i];
        }
    }
}
