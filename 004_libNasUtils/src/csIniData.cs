using System;
using System.Collections.Generic;

namespace libNasUtils
{
    // SKELETON (issue 6 fills it)
    public static class csIniData
    {
        public static string NasIniPath { get { throw new NotImplementedException("issue 6"); } }
        public static string NasIniFileName { get { throw new NotImplementedException("issue 6"); } }
        public static int GetNasCount { get { throw new NotImplementedException("issue 6"); } }
        public static NasData GetNasData(string section) { throw new NotImplementedException("issue 6"); }
        public static List<NasData> GetNasLists() { throw new NotImplementedException("issue 6"); }
        public static void SetNas(NasData nas) { throw new NotImplementedException("issue 6"); }
    }
}
