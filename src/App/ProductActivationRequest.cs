/*
 * Carries the values for one activation request: product and host version strings, free-form
 * additional data, numeric activation, license, registration and product ids, and descriptive text
 * for product, company, user, email and reference.
 */
namespace App
{
    internal sealed class ProductActivationRequest
    {

        private string productVersion;


        private string hostVersion;


        private string additionalData;


        /// <summary>
        /// The int ids default to 0 until set, so an id that was never set looks the same as one
        /// set to 0.
        /// </summary>
        private int activationId;


        private int licenseId;


        private int registrationId;


        private int productId;


        public string ProductVersion
        {
            get {
                return productVersion;
            }
            set {
                productVersion = value;
            }
        }


        public string HostVersion
        {
            get {
                return hostVersion;
            }
            set {
                hostVersion = value;
            }
        }


        public string AdditionalData
        {
            get {
                return additionalData;
            }
            set {
                additionalData = value;
            }
        }


        public int ActivationId
        {
            get {
                return activationId;
            }
            set {
                activationId = value;
            }
        }


        public int LicenseId
        {
            get {
                return licenseId;
            }
            set {
                licenseId = value;
            }
        }


        public int RegistrationId
        {
            get {
                return registrationId;
            }
            set {
                registrationId = value;
            }
        }


        public int ProductId
        {
            get {
                return productId;
            }
            set {
                productId = value;
            }
        }


        /// <summary>
        /// These five are auto-properties, unlike the field-backed ones above; both kinds simply
        /// store and return values without validation.
        /// </summary>
        public string ProductDescription { get; set; }

        public string Company { get; set; }

        public string UserName { get; set; }

        public string Email { get; set; }

        public string Reference { get; set; }
    }

}
