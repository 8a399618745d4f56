namespace libNasUtils
{
    /// <summary>
    /// One NAS device as the search found it; Section names it in the NAS ini.
    /// </summary>
    public struct NasData
    {
        public string Section;
        public string SrvName;
        public string MacAddress;
        public string IpAddress;
        public string SubNetMask;
        public string Gateway;
        public string PrimaryDns;
        public string SecondDns;
        public string DDNS;
        public bool DdnsEnable;
        public bool FtpEnable;
        public bool NewNasFW;
    }
}
