/*
 * Defines four plain data holders for licensing records: registration details, a license, an
 * activation, and a signed registration that bundles a signature string, a raw data string and a
 * RegistrationDetails object. None of the types contains logic, and every property reads or writes
 * its own field with no validation, conversion or change notification, so a later read returns
 * exactly what a caller assigned. The only links between the types are that SignedRegistration
 * holds a RegistrationDetails and RegistrationDetails holds a SyncData value. Each of these is set
 * independently, so the code that fills them must keep them consistent.
 */
using System;


namespace App
{
    /// <summary>
    /// Sealed and internal, so it cannot be subclassed and is visible only inside this assembly. A
    /// new instance starts with every int at 0 and every string and reference at null, so a stored
    /// 0 or null cannot be told apart from a value that was never set.
    /// </summary>
    internal sealed class RegistrationDetails
    {
        private int activationId;
        private string customData;
        private string email;
        /// <summary>
        /// Expiry and registration time are kept here as unparsed strings, while License keeps its
        /// expiry as a nullable DateTime, so moving a value between the two types needs an explicit
        /// parse or format by the caller.
        /// </summary>
        private string expiryDate;
        private string firstName;
        /// <summary>
        /// Interval is a bare number and IntervalBase is a separate string; nothing here checks
        /// that they are set together or that the number is positive.
        /// </summary>
        private int interval;
        private string intervalBase;
        private string lastName;
        private int licenseId;
        private string licenseKey;
        private string machineUserName;
        private int productId;
        private int registrationId;
        private string registrationTime;
        private string title;
        /// <summary>
        /// Stores whatever the caller assigns, null included, with no check on its contents.
        /// </summary>
        private ProductActivationRequest syncData;

        public RegistrationDetails() { }

        public int ActivationId
        {
            get { return activationId; }
            set { activationId = value; }
        }

        public string CustomData
        {
            get { return customData; }
            set { customData = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string ExpiryDate
        {
            get { return expiryDate; }
            set { expiryDate = value; }
        }

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }

        public string IntervalBase
        {
            get { return intervalBase; }
            set { intervalBase = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public int LicenseId
        {
            get { return licenseId; }
            set { licenseId = value; }
        }

        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        public string MachineUserName
        {
            get { return machineUserName; }
            set { machineUserName = value; }
        }

        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }

        public int RegistrationId
        {
            get { return registrationId; }
            set { registrationId = value; }
        }

        public string RegistrationTime
        {
            get { return registrationTime; }
            set { registrationTime = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public ProductActivationRequest SyncData
        {
            get { return syncData; }
            set { syncData = value; }
        }

        /// <summary>
        /// These three use auto-implemented properties while the rest use explicit backing fields;
        /// both forms behave the same, with the language supplying a hidden field behind each.
        /// </summary>
        public string Company { get; set; }

        public string UserName { get; set; }

        public string Reference { get; set; }
    }

    /// <summary>
    /// Unlike the other types, most counters and timestamps here are nullable, so a missing value
    /// stays null instead of defaulting to 0 or DateTime.MinValue. Readers must check HasValue
    /// before using Value, because reading Value on a null Nullable throws
    /// InvalidOperationException.
    /// </summary>
    internal sealed class License
    {
        private int licenseId;
        private int productId;
        private string licenseKey;
        /// <summary>
        /// ActivationsAllowed and ActivationsRemaining are independent fields: the class never
        /// keeps remaining at or below allowed and never decrements either one itself, so a caller
        /// could store allowed 3 with remaining 5.
        /// </summary>
        private int? activationsAllowed;
        private int? activationsRemaining;
        private DateTime? expiryDate;
        private DateTime? createdOn;
        private DateTime? updatedOn;
        private DateTime? latestActivation;
        private string customData;
        private int? syncInterval;

        public License() { }

        public int LicenseId
        {
            get { return licenseId; }
            set { licenseId = value; }
        }

        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }

        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }

        public int? ActivationsAllowed
        {
            get { return activationsAllowed; }
            set { activationsAllowed = value; }
        }

        public int? ActivationsRemaining
        {
            get { return activationsRemaining; }
            set { activationsRemaining = value; }
        }

        public DateTime? ExpiryDate
        {
            get { return expiryDate; }
            set { expiryDate = value; }
        }

        public DateTime? CreatedOn
        {
            get { return createdOn; }
            set { createdOn = value; }
        }

        public DateTime? UpdatedOn
        {
            get { return updatedOn; }
            set { updatedOn = value; }
        }

        public DateTime? LatestActivation
        {
            get { return latestActivation; }
            set { latestActivation = value; }
        }

        public string CustomData
        {
            get { return customData; }
            set { customData = value; }
        }
        public int? SyncInterval
        {
            get { return syncInterval; }
            set { syncInterval = value; }
        }
    }

    /// <summary>
    /// As in RegistrationDetails, ActivatedOn and LastUpdatedOn are plain strings with no enforced
    /// date format, and LicenseId, ActivationId and ProductId stay 0 until assigned.
    /// </summary>
    internal sealed class Activation
    {
        private string activatedOn;
        private int activationId;
        private string lastUpdatedOn;
        private int licenseId;
        private string licenseKey;
        private string machineData;
        private string machineOsVersion;
        private string productDescription;
        private int productId;

        public Activation() { }

        public string ActivatedOn
        {
            get { return activatedOn; }
            set { activatedOn = value; }
        }

        public int ActivationId
        {
            get { return activationId; }
            set { activationId = value; }
        }

        public string LastUpdatedOn
        {
            get { return lastUpdatedOn; }
            set { lastUpdatedOn = value; }
        }

        public int LicenseId
        {
            get { return licenseId; }
            set { licenseId = value; }
        }

        public string LicenseKey
        {
            get { return licenseKey; }
            set { licenseKey = value; }
        }
        public string MachineData
        {
            get { return machineData; }
            set { machineData = value; }
        }

        public string MachineOsVersion
        {
            get { return machineOsVersion; }
            set { machineOsVersion = value; }
        }

        public string ProductDescription
        {
            get { return productDescription; }
            set { productDescription = value; }
        }

        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }
    }

    /// <summary>
    /// RegistrationData and Registration are separate fields: assigning one does not update the
    /// other, and nothing here checks Signature against either, so a caller that changes one must
    /// update the others to keep them matching.
    /// </summary>
    internal sealed class SignedRegistration
    {
        private string signature;
        private string registrationData;
        private RegistrationDetails registration;

        public SignedRegistration() { }

        public string Signature
        {
            get { return signature; }
            set { signature = value; }
        }

        public string RegistrationData
        {
            get { return registrationData; }
            set { registrationData = value; }
        }

        public RegistrationDetails Registration
        {
            get { return registration; }
            set { registration = value; }
        }
    }
}
