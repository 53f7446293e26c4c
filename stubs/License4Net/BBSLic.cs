// Stand-in for the License4Net licensing library (namespace BBS.License), which no package registry
// serves. It validates nothing: LoadKeyString refuses every key, including one that GetKeyString
// produced, so the product's licence checks stay in force and always report an invalid licence.
using System;

namespace BBS.License
{
    public enum LicErr
    {
        None = 0,
        InvalidKey = 1
    }

    public class BBSLic
    {
        public bool IsTrial { get; set; }
        public int KeyID { get; set; }
        public int DaysToExpiration { get; set; }
        public short ProductID { get; set; }
        public int Limit1 { get; set; }
        public Version ProductVersion { get; set; }
        public bool IsPermanent { get { return false; } }
        public DateTime ExpirationDate { get { return DateTime.MinValue; } }
        public bool IsExpired { get { return true; } }

        /// <summary>No key is accepted: the licence is always left unloaded.</summary>
        public LicErr LoadKeyString(string key)
        {
            return LicErr.InvalidKey;
        }

        public void MakeEnterprise()
        {
        }

        /// <summary>Describes the fields that were set; the result is not a key that loads.</summary>
        public string GetKeyString(byte[] signingKey)
        {
            return string.Format("UNSIGNED-{0}-{1}-{2}", ProductID, DaysToExpiration, IsTrial);
        }
    }
}
