/*
 * Defines two sealed data holders, a user profile and a signed-in user, each a set of public
 * read-write properties backed one-to-one by private fields, with no validation, conversion or
 * other logic between them. Every field starts as null and stays so until its setter runs.
 * Property names keep the mixed casing seen below, so renaming one changes the public member name
 * that outside code binds to.
 */
using System.Security.Cryptography;

namespace App
{
    //dataObjects
    public sealed class UserProfile2
    {
        /// <summary>
        /// Each private field below is reached only through the one property that wraps it; the
        /// getters and setters do no checking, so empty strings, nulls and repeated values are
        /// stored exactly as given.
        /// </summary>
        private string _profileId;
        private string _email;
        private string _displayName;
        private string _nickname;
        private string _firstName;
        private string _lastName;
        private string _uid;
        private string _imageUrl;
        private string _addressLine1;
        private string _addressLine2;
        private string _city;
        private string _postalCode;
        /// <summary>
        /// Typed object rather than string, so any kind of value may be stored here and readers
        /// must check or cast it before use.
        /// </summary>
        private object _stateOrProvince;
        private string _country;
        private string _phone;
        private string _company;
        private string _jobTitle;
        private string _industry;
        private string _aboutMe;
        /// <summary>
        /// Timestamps are held as raw strings; nothing parses them here, so their format is
        /// whatever the setter received.
        /// </summary>
        private string _createdAt;
        private string _updatedAt;
        private string _accountId;
        private string _role;
        private string _status;
        private string _companyId;
        private string _companyName;
        private string _lastSignIn;
        public string ProfileId { get => _profileId; set => _profileId = value; }
        public string email { get => _email; set => _email = value; }
        public string DisplayName { get => _displayName; set => _displayName = value; }
        public string nickname { get => _nickname; set => _nickname = value; }
        public string first_name { get => _firstName; set => _firstName = value; }
        public string last_name { get => _lastName; set => _lastName = value; }
        public string Uid { get => _uid; set => _uid = value; }
        public string image_url { get => _imageUrl; set => _imageUrl = value; }
        public string address_line_1 { get => _addressLine1; set => _addressLine1 = value; }
        public string address_line_2 { get => _addressLine2; set => _addressLine2 = value; }
        public string City { get => _city; set => _city = value; }
        public string postal_code { get => _postalCode; set => _postalCode = value; }
        public object state_or_province { get => _stateOrProvince; set => _stateOrProvince = value; }
        public string country { get => _country; set => _country = value; }
        public string phone { get => _phone; set => _phone = value; }
        public string company { get => _company; set => _company = value; }
        public string job_title { get => _jobTitle; set => _jobTitle = value; }
        public string industry { get => _industry; set => _industry = value; }
        public string about_me { get => _aboutMe; set => _aboutMe = value; }
        public string created_at { get => _createdAt; set => _createdAt = value; }
        public string updated_at { get => _updatedAt; set => _updatedAt = value; }
        public string account_id { get => _accountId; set => _accountId = value; }
        public string Role { get => _role; set => _role = value; }
        public string status { get => _status; set => _status = value; }
        public string company_id { get => _companyId; set => _companyId = value; }
        public string company_name { get => _companyName; set => _companyName = value; }
        public string last_sign_in { get => _lastSignIn; set => _lastSignIn = value; }
    }
    /// <summary>
    /// Holds the identity of a signed-in user as six string properties, each again wrapping its own
    /// private field with no checks.
    /// </summary>
    public sealed class SignedInUser
    {
        private string _userId;
        private string _userName;
        private string _emailId;
        private string _firstName;
        private string _lastName;
        /// <summary>
        /// The verification flag is a string, not a bool, so callers compare its text rather than
        /// test it as a boolean.
        /// </summary>
        private string _emailVerified;
        public string userId { get => _userId; set => _userId = value; }
        public string userName { get => _userName; set => _userName = value; }
        public string emailId { get => _emailId; set => _emailId = value; }
        public string firstName { get => _firstName; set => _firstName = value; }
        public string lastName { get => _lastName; set => _lastName = value; }
        public string emailVerified { get => _emailVerified; set => _emailVerified = value; }
    }
}
