/*
 * Holds the details of one licensed product: the License object, a major and minor version, a
 * product name and a public key, each stored in a private field behind a get/set property with no
 * checks.
 */
namespace App
{
    internal sealed class LicenseInfo
    {

        private License license;


        private int majorVersion;


        private int minorVersion;


        private string productName;


        private string publicKey;


        /// <summary>
        /// ProductId reads through this value, so replacing or clearing the License immediately
        /// changes what ProductId returns.
        /// </summary>
        public License License
        {
            get {
                return license;
            }
            set {
                license = value;
            }
        }


        /// <summary>
        /// Derived, not stored: null when no License is set, otherwise that License's ProductId.
        /// </summary>
        public int? ProductId
        {
            get {
                return license == null ? (int?)null : license.ProductId;
            }
        }


        public int MajorVersion
        {
            get {
                return majorVersion;
            }
            set {
                majorVersion = value;
            }
        }


        public int MinorVersion
        {
            get {
                return minorVersion;
            }
            set {
                minorVersion = value;
            }
        }


        public string ProductName
        {
            get {
                return productName;
            }
            set {
                productName = value;
            }
        }


        public string PublicKey
        {
            get {
                return publicKey;
            }
            set {
                publicKey = value;
            }
        }
    }

}
