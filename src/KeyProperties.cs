/*
 * Holds one URL check job: grid row index, address and four per-row strings.
 */
using System;

namespace UrlChecker
{
    public class KeyProperties
    {
        public int IncCounter;
        public Uri Address;
        public string urluname;
        public string urlpass;
        public string urldomain;
        public string urlauth;
    }
}
