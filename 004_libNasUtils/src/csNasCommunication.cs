using System;

namespace libNasUtils
{
    // SKELETON (issue 6 fills it)
    public static class csNasCommunication
    {
        public static bool NasSelect { get; set; }
        public static int ncGetNasList(string mode) { throw new NotImplementedException("issue 6"); }
        public static int ncAbortJob(int jobId) { throw new NotImplementedException("issue 6"); }
        public static int ncSetNASInfo(string section, string adminPwd) { throw new NotImplementedException("issue 6"); }
        public static int ncSetDHCP(string section, string adminPwd) { throw new NotImplementedException("issue 6"); }
        public static int ncSetDDNS(string section, string adminPwd, string ddnsId, string ddnsPwd) { throw new NotImplementedException("issue 6"); }
        public static int ncEnableFTP(string section, string adminPwd, bool enable) { throw new NotImplementedException("issue 6"); }
        public static int ncEnableUPNP(string section, string adminPwd, bool enable) { throw new NotImplementedException("issue 6"); }
        public static int ncEnableTorrent(string section, string adminPwd, bool enable) { throw new NotImplementedException("issue 6"); }
    }
}
