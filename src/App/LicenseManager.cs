/*
 * Holds one product's license state and checks it against a stored machine activation and a signed
 * registration file. ValidateLicense resets the state, loads the activation and then the
 * registration, and checks machine, system, user, expiry and interval in that order; the first
 * failure sets CurrentLicenseStatus. The activation has to be applied first, because the
 * EncryptionKey it produces is used to verify the registration signature and to decrypt
 * CustomData. CheckLicense caches a valid result until RecheckLicenseAt. The activation, request
 * and deactivation methods call the helpers and then reload from storage. An interval sync may
 * start during registration loading; its continuation saves the new record and reloads it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Talnelia.Licensing;

namespace App
{
    /// <summary>
    /// Provides functions to validate and activate software licenses.
    /// </summary>
    internal sealed partial class LicenseManager
    {
        private const int DefaultWarningDays = 14;
        private const int DefaultGraceDays = 7;
        internal const string NotAvailable = "n/a";

        #region Constructors

        /// <summary>
        /// Only stores the key. Nothing is loaded until ValidateLicense runs, either directly or
        /// through CheckLicense or ShowRegistrationForm.
        /// </summary>
        public LicenseManager(string licenseKey)
        {
            LicenseKey = licenseKey;
        }
        #endregion

        #region Static fields

        /// <summary>
        /// Read once, when the type is initialized. CheckLicense adds it to the current UTC time to
        /// decide when the next full validation is due.
        /// </summary>
        private static readonly TimeSpan RecheckInterval = TimeSpan.FromMinutes(EmbeddedDataReader.ReadDouble(52676));

        #endregion

        /// <summary>
        /// Kept in UTC. It starts at DateTime.MinValue, which is never later than the current time,
        /// so the first CheckLicense call always runs a full validation.
        /// </summary>
        private DateTime RecheckLicenseAt { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Stored on ApiConfig rather than on this instance, so the values are shared by every
        /// LicenseManager in the process.
        /// </summary>
        public static void ConfigureCredentials(string devId, string devKey)
        {
            ApiConfig.DevId = devId;
            ApiConfig.DevKey = devKey;
        }

        #region Public properties

        /// <summary>
        /// Names the storage folder used for the activation, registration and preferences.
        /// ApplyActivation, SaveLicenseData and RequestLicense all overwrite it.
        /// </summary>
        public string ProductId { get; internal set; }

        public string ProductDescription { get; private set; }

        public DateTime ExpiryDate { get; private set; }

        public bool ForceIntervalSync { get; set; }

        public string ProductVersion { get; private set; }

        public string HostVersion { get; private set; }

        public string AdditionalData { get; private set; }

        /// <summary>
        /// Stored as an object holding a Brands.Brand built from an embedded integer. Callers may
        /// replace it with any object, which is why GetBranding checks the type.
        /// </summary>
        public object Branding { get; set; } = (object)(Brands.Brand)EmbeddedDataReader.ReadInt32(52672);

        /// <summary>
        /// Returns Branding directly when it holds a Brand. Otherwise it looks through the brands
        /// resolved from ServiceLocator for one with the same integer value. If none matches,
        /// FirstOrDefault gives the enum's zero value.
        /// </summary>
        internal Brands.Brand GetBranding()
        {
            object retval = Branding;

            if (retval is Brands.Brand)
            {
                return (Brands.Brand)retval;
            }

            return ServiceLocator.ResolveAll<Brands.Brand>().FirstOrDefault(MatchesBranding);
        }

        /// <summary>
        /// With a valid status, it counts the days left until ExpiryDate, compares them with an
        /// embedded threshold, and compares that 0/1 result with a second embedded value. Without a
        /// valid status, it returns an embedded flag.
        /// </summary>
        public bool IsLicenseExpired
        {
            get
            {
                if (HasValidStatus)
                {
                    TimeSpan diff = ExpiryDate - DateTime.Now;
                    return (diff.TotalDays > EmbeddedDataReader.ReadInt32(52452) ? 1 : 0) == EmbeddedDataReader.ReadInt32(52456);
                }
                return EmbeddedDataReader.ReadInt32(52460) != 0;
            }
        }

        /// <summary>
        /// Empty unless IsLicenseExpired is true. Otherwise ExpiryDate, as a short date in the
        /// current culture, is placed into the embedded format string.
        /// </summary>
        public string ExpiryStamp
        {
            get
            {
                if (!IsLicenseExpired)
                {
                    return "";
                }
                string format = EmbeddedStringReader.ReadString(126631);
                DateTime licDate = ExpiryDate;
                return string.Format(format, licDate.ToShortDateString());
            }
        }

        /// <summary>
        /// Set by the constructor and replaced by RequestLicense when a signed activation is
        /// received.
        /// </summary>
        public string LicenseKey { get; private set; }

        /// <summary>
        /// Derived in ApplyActivation from the activation id. Signature checks and the CustomData
        /// decryption depend on it.
        /// </summary>
        public string EncryptionKey { get; private set; }

        public string CustomData { get; private set; }

        public DateTime IntervalBase { get; private set; }

        public DateTime IntervalExpiryDate { get; private set; }

        /// <summary>
        /// Follows the same pattern as IsLicenseExpired, but measured against IntervalExpiryDate
        /// and using its own embedded values.
        /// </summary>
        public bool IsIntervalExpired
        {
            get
            {
                if (HasValidStatus)
                {
                    TimeSpan diff = IntervalExpiryDate - DateTime.Now;
                    return (diff.TotalDays > EmbeddedDataReader.ReadInt32(52464) ? 1 : 0) == EmbeddedDataReader.ReadInt32(52468);
                }
                return EmbeddedDataReader.ReadInt32(52472) != 0;
            }
        }

        /// <summary>
        /// The format string receives a newline as {0}, IntervalBase as {1} and IntervalExpiryDate
        /// as {2}, each as a short date.
        /// </summary>
        public string IntervalStamp
        {
            get
            {
                if (!IsIntervalExpired)
                {
                    return "";
                }
                string format = EmbeddedStringReader.ReadString(126696);
                string newLine = Environment.NewLine;
                DateTime licDate = IntervalBase;
                string baseString = licDate.ToShortDateString();
                licDate = IntervalExpiryDate;
                return string.Format(format, newLine, baseString, licDate.ToShortDateString());
            }
        }

        /// <summary>
        /// Null when no activation has been found. IsMachineMatch and IsUserMatch fall back on
        /// null, and ActivateLicense and DeactivateMachine throw.
        /// </summary>
        internal Activation MachineActivationData { get; private set; }

        internal RegistrationDetails UserRegistrationData { get; private set; }

        /// <summary>
        /// Starts as an empty instance, so OfflineMode can be read before any preferences file is
        /// loaded. LoadUserPreferences never assigns null.
        /// </summary>
        internal UserPreferences UserPreferences { get; private set; } = new UserPreferences();

        /// <summary>
        /// Defaults to NotPerformed (0). SynchronizeInterval reads it to decide whether a sync is
        /// still needed.
        /// </summary>
        private IntervalSyncStatuses IntervalSyncStatus { get; set; }

        #endregion

        private bool WarningsHaveBeenDisplayed { get; set; }

        /// <summary>
        /// Returns an embedded value without revalidating only when no sync is forced, the current
        /// status is valid and the recheck time has not passed. Otherwise it runs ValidateLicense,
        /// works out the two warning flags, and passes them with checkTrial to
        /// EvaluateLicenseStatus.
        /// </summary>
        public bool CheckLicense(bool checkTrial = true, bool reset = true, bool justWarnings = false)
        {
            if (!ForceIntervalSync && HasValidStatus && RecheckLicenseAt > DateTime.UtcNow)
            {
                return EmbeddedDataReader.ReadInt32(52476) != 0;
            }

            ValidateLicense();

            // The non-short-circuit & still gives a plain AND here. The justWarnings comparison is
            // used only when both reset and checkTrial are true; in every other case an embedded
            // flag is used.
            bool trialWarning = (reset & checkTrial)
                ? (justWarnings ? 1 : 0) == EmbeddedDataReader.ReadInt32(52480)
                : EmbeddedDataReader.ReadInt32(52484) != 0;
            bool licenseWarning = checkTrial
                ? (justWarnings ? 1 : 0) == EmbeddedDataReader.ReadInt32(52488)
                : EmbeddedDataReader.ReadInt32(52492) != 0;

            EvaluateLicenseStatus(checkTrial, trialWarning, licenseWarning);

            // The recheck time is pushed forward even when validation failed. Because the fast
            // path also requires HasValidStatus, an invalid status is still revalidated on the
            // next call.
            DateTime deltaTime = DateTime.UtcNow;
            RecheckLicenseAt = deltaTime.Add(RecheckInterval);
            return HasValidStatus;
        }

        internal PromptMessages.LicenseStatus CurrentLicenseStatus { get; private set; }

        /// <summary>
        /// Compares the status's integer value with an embedded value. The CheckLicense fast path
        /// and both expiry properties depend on it.
        /// </summary>
        private bool HasValidStatus => (int)CurrentLicenseStatus == EmbeddedDataReader.ReadInt32(52496);

        public void SetRegistrationInfo(string productDescription, string productVersion = null, string hostVersion = null)
        {
            ProductDescription = productDescription;
            ProductVersion = productVersion;
            HostVersion = hostVersion;
        }

        /// <summary>
        /// Every step that fails sets its own status and returns, so the last assignment is reached
        /// only when all checks pass. LoadActivation and LoadRegistration set the status themselves
        /// when they report failure.
        /// </summary>
        internal void ValidateLicense()
        {
            CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52500);

            // Resets both data sets to their defaults first, so data from an earlier call cannot
            // survive a failed load. Activation comes before registration because
            // ApplyRegistration decrypts with the key that ApplyActivation sets.
            ApplyActivation(MachineDataDefaults.Source);
            ApplyRegistration(TargetHolder132.Source);

            // The || short-circuits, so the registration is not loaded when LoadActivation reports
            // false.
            if (!LoadActivation(EmbeddedDataReader.ReadInt32(52504) != 0) || !LoadRegistration())
            {
                return;
            }
            if (!IsMachineMatch())
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52508);
                return;
            }
            if (!IsSystemMatch())
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52512);
                return;
            }
            if (!IsUserMatch())
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52516);
                return;
            }
            // ExpiryDate is a date at midnight. On the expiry day itself that midnight has already
            // passed, so the check fails from the first moment of that day.
            if (ExpiryDate < DateTime.Now)
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52520);
                return;
            }
            if (IntervalExpiryDate < DateTime.Now)
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52524);
                return;
            }
            CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52528);
        }

        /// <summary>
        /// Uses EncryptionKey, so it gives a meaningful answer only after ApplyActivation has set
        /// that key for the current activation.
        /// </summary>
        private bool IsSignatureValid(string data, string signature)
        {
            return SecurityHelper.VerifySignature(data, signature, EncryptionKey);
        }

        /// <summary>
        /// string.Equals returns true for two nulls. With no activation, the check passes only if
        /// GetMachineId also returns null.
        /// </summary>
        private bool IsMachineMatch()
        {
            Activation machdata = MachineActivationData;
            string machineId = (machdata == null) ? null : machdata.MachineData;
            return string.Equals(machineId, SecurityHelper.GetMachineId());
        }

        private bool IsSystemMatch()
        {
            RegistrationDetails regdata = UserRegistrationData;
            string systemId = (regdata == null) ? null : regdata.MachineUserName;
            return string.Equals(systemId, SecurityHelper.GetSystemIdentifier());
        }

        /// <summary>
        /// The fallbacks differ. A missing activation gives null, while a missing registration
        /// gives CurrentName.Name, so the two sides are compared with those values in place.
        /// </summary>
        private bool IsUserMatch()
        {
            Activation machdata = MachineActivationData;
            string machineUser = (machdata == null) ? null : machdata.ActivationId.ToString();
            RegistrationDetails regdata = UserRegistrationData;
            string registeredUser = (regdata == null) ? CurrentName.Name : regdata.ActivationId.ToString();
            return string.Equals(machineUser, registeredUser);
        }

        /// <summary>
        /// Does nothing without a license key or when the preferences are in offline mode. Because
        /// the method is async void, callers cannot await it or see when it finishes.
        /// </summary>
        public async void StartBackgroundCheckAsync(string url)
        {
            if (string.IsNullOrEmpty(LicenseKey) || UserPreferences.OfflineMode)
            {
                return;
            }
            await PageSaver.SavePageAsync(LicenseKey, url);
        }

        /// <summary>
        /// The throw; rethrows with the original stack trace. When throwOnError is false, any
        /// exception is turned into an embedded flag.
        /// </summary>
        public static bool CheckSafely(bool throwOnError = true)
        {
            try
            {
                return PageFetcher.MatchesPage();
            }
            catch (Exception)
            {
                if (throwOnError)
                {
                    throw;
                }
                return EmbeddedDataReader.ReadInt32(52572) != 0;
            }
        }

        /// <summary>
        /// ProductId is replaced before LoadActivation runs, so the activation search is made
        /// against the fetched value. Exceptions are rethrown unchanged.
        /// </summary>
        internal void SaveLicenseData()
        {
            try
            {
                ProductId = PageFetcher.GetPageContent(LicenseKey);
                LoadActivation(EmbeddedDataReader.ReadInt32(52576) != 0);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Requires a loaded activation. The product fields come from SetRegistrationInfo. The
        /// finally block reloads the registration and preferences whether or not the submit
        /// succeeded, so the in-memory state matches what is on disk.
        /// </summary>
        internal void ActivateLicense(string company, string userName, string email, string reference, bool offlineMode)
        {
            if (MachineActivationData == null)
            {
                throw new InvalidDataException(EmbeddedStringReader.ReadString(127171));
            }
            try
            {
                SignedRegistration record = AsyncRequestHelper.SubmitRecord(MachineActivationData, company, userName, email, reference, ProductDescription, ProductVersion, HostVersion);
                LicenseStorage.SaveLicenseRecord(ProductId, record);
                UserPreferences.OfflineMode = offlineMode;
                LicenseStorage.SaveUserPreferences(ProductId, UserPreferences);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                LoadRegistration();
                LoadUserPreferences();
            }
        }

        /// <summary>
        /// onReceived is called with the fetched info before the activation is sent. ProductId,
        /// LicenseKey and the stored activation change only when a signed activation comes back.
        /// The finally block reloads the activation even after an exception.
        /// </summary>
        internal void RequestLicense(string url, Action<LicenseInfo> onReceived, out string message)
        {
            message = null;
            try
            {
                LicenseInfo info = JsonHttpHelper.FetchDocument(url);
                onReceived(info);
                SignedActivation signed;
                message = JsonHttpHelper.SendWithFallback(info, url, out signed);
                if (signed != null)
                {
                    ProductId = info.License.ProductId.ToString();
                    LicenseKey = info.License.LicenseKey;
                    LicenseStorage.SaveActivation(ProductId, signed);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                LoadActivation(EmbeddedDataReader.ReadInt32(52580) != 0);
            }
        }

        /// <summary>
        /// Skipped unless forced, or unless no sync has run yet and IntervalBase is not today. For
        /// example, NotPerformed with yesterday's base goes ahead, while today's base returns at
        /// once. The request is sent without awaiting it, so LoadRegistration returns before the
        /// sync finishes. Errors while building the request are swallowed.
        /// </summary>
        private void SynchronizeInterval(SignedRegistration signed)
        {
            if (!ForceIntervalSync &&
                (IntervalSyncStatus != IntervalSyncStatuses.NotPerformed || IntervalBase.Date == DateTime.Now.Date))
            {
                return;
            }

            ForceIntervalSync = EmbeddedDataReader.ReadInt32(52584) != 0;
            try
            {
                RegistrationDetails registration = SecurityHelper.DeserializeJson<RegistrationDetails>(signed.RegistrationData);
                IntervalSyncStatus = (IntervalSyncStatuses)EmbeddedDataReader.ReadInt32(52588);
                ProductActivationRequest request = new ProductActivationRequest();
                request.ProductVersion = ApiConfig.SanitizeText(ProductVersion);
                request.ProductDescription = ApiConfig.SanitizeText(ProductDescription);
                request.HostVersion = ApiConfig.SanitizeText(HostVersion);
                request.Company = registration.Company;
                request.UserName = registration.UserName;
                request.Email = registration.Email;
                request.Reference = registration.Reference;
                Task task = AsyncRequestHelper.FetchAsync(request).ContinueWith(OnIntervalSyncCompleted);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Requires a loaded activation and sends it through SubmitReport. Local storage is not
        /// touched here.
        /// </summary>
        internal void DeactivateMachine()
        {
            if (MachineActivationData == null)
            {
                throw new InvalidDataException(EmbeddedStringReader.ReadString(127242));
            }
            JsonHttpHelper.SubmitReport(MachineActivationData);
        }

        /// <summary>
        /// Revalidates first so the dialog sees the current status. The dialog is disposed once its
        /// modal loop ends.
        /// </summary>
        public void ShowRegistrationForm(Form owner)
        {
            ValidateLicense();
            using (PreviewDialog dialog = new PreviewDialog(this))
            {
                dialog.ShowDialog(owner);
            }
        }

        /// <summary>
        /// FindMatchingActivation calls the lambda for each stored candidate. The lambda changes
        /// the captured flag and applies the candidate when ProductId is set and equals the
        /// candidate's product id. It then accepts the candidate by signature when revalidate is
        /// true, or by an embedded flag otherwise. When nothing is accepted, the flag selects the
        /// status.
        /// </summary>
        private bool LoadActivation(bool revalidate)
        {
            bool isTrial = EmbeddedDataReader.ReadInt32(52592) != 0;
            Activation activation = LicenseStorage.FindMatchingActivation(
                (SignedActivation signed, Activation candidate) =>
                {
                    if (!string.IsNullOrEmpty(ProductId) &&
                        string.Equals(ProductId, candidate != null ? candidate.ProductId.ToString() : CurrentName.Name))
                    {
                        isTrial = EmbeddedDataReader.ReadInt32(79736) != 0;
                        ApplyActivation(candidate);
                    }
                    if (revalidate)
                    {
                        return IsSignatureValid(signed.ActivationData, signed.Signature);
                    }
                    return EmbeddedDataReader.ReadInt32(79740) != 0;
                },
                ProductId);
            if (activation == null)
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)(isTrial
                    ? EmbeddedDataReader.ReadInt32(52600)
                    : EmbeddedDataReader.ReadInt32(52596));
                return EmbeddedDataReader.ReadInt32(52604) != 0;
            }
            ApplyActivation(activation);
            return EmbeddedDataReader.ReadInt32(52608) != 0;
        }

        /// <summary>
        /// Reads the registration file from the product's common data folder. The preferences are
        /// loaded first. The registration is applied before its signature is checked, and a valid
        /// signature may start an interval sync. Any read or parse exception restores the default
        /// registration and sets a status.
        /// </summary>
        private bool LoadRegistration()
        {
            string path = Path.Combine(
                LicenseStorage.GetCommonDataPath(ProductId, EmbeddedDataReader.ReadInt32(52612) != 0),
                EmbeddedStringReader.ReadString(127337));
            if (!File.Exists(path))
            {
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52616);
                return EmbeddedDataReader.ReadInt32(52620) != 0;
            }
            LoadUserPreferences();
            try
            {
                SignedRegistration signed = ApiConfig.Serializer.Deserialize<SignedRegistration>(File.ReadAllText(path));
                ApplyRegistration(SecurityHelper.DeserializeJson<RegistrationDetails>(signed.RegistrationData));
                if (IsSignatureValid(signed.RegistrationData, signed.Signature))
                {
                    SynchronizeInterval(signed);
                    return EmbeddedDataReader.ReadInt32(52624) != 0;
                }
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52628);
                return EmbeddedDataReader.ReadInt32(52632) != 0;
            }
            catch (Exception)
            {
                ApplyRegistration(TargetHolder132.Source);
                CurrentLicenseStatus = (PromptMessages.LicenseStatus)EmbeddedDataReader.ReadInt32(52636);
                return EmbeddedDataReader.ReadInt32(52640) != 0;
            }
        }

        /// <summary>
        /// Returns early when ProductId is empty, keeping the current preferences. A null result
        /// from FromXml is replaced with a new instance.
        /// </summary>
        private void LoadUserPreferences()
        {
            if (string.IsNullOrEmpty(ProductId))
            {
                return;
            }
            string path = Path.Combine(
                LicenseStorage.GetCommonDataPath(ProductId, EmbeddedDataReader.ReadInt32(52644) != 0),
                EmbeddedStringReader.ReadString(127358));
            UserPreferences = XmlExtensions.FromXml<UserPreferences>(
                path,
                EmbeddedDataReader.ReadInt32(52648) != 0,
                EmbeddedDataReader.ReadInt32(52652) != 0) ?? new UserPreferences();
        }

        /// <summary>
        /// A null activation makes AdditionalData, ProductId and the user id all fall back to
        /// CurrentName.Name. EncryptionKey is always rebuilt from the resulting user id.
        /// </summary>
        private void ApplyActivation(Activation activation)
        {
            MachineActivationData = activation;

            Activation machdata = MachineActivationData;
            AdditionalData = (machdata == null) ? CurrentName.Name : machdata.MachineOsVersion;

            machdata = MachineActivationData;
            ProductId = (machdata == null) ? CurrentName.Name : machdata.ProductId.ToString();

            machdata = MachineActivationData;
            string userId = (machdata == null) ? CurrentName.Name : machdata.ActivationId.ToString();
            EncryptionKey = SecurityHelper.EncryptText(userId);
        }

        /// <summary>
        /// Missing dates become DateTime.MinValue, and every date has its time removed.
        /// IntervalExpiryDate is IntervalBase plus Interval days; for example, a base day D with
        /// Interval 30 gives midnight of D+30. CustomData is decrypted with the current
        /// EncryptionKey.
        /// </summary>
        private void ApplyRegistration(RegistrationDetails registration)
        {
            UserRegistrationData = registration;

            RegistrationDetails regdata = UserRegistrationData;
            string expiry = (regdata == null) ? null : regdata.ExpiryDate;
            if (expiry == null)
            {
                // MinValue is formatted in the current culture, and Convert.ToDateTime parses it
                // back with that same culture.
                expiry = DateTime.MinValue.ToString();
            }
            ExpiryDate = Convert.ToDateTime(expiry).Date;

            regdata = UserRegistrationData;
            string intervalBase = (regdata == null) ? null : regdata.IntervalBase;
            if (intervalBase == null)
            {
                intervalBase = DateTime.MinValue.ToString();
            }
            IntervalBase = Convert.ToDateTime(intervalBase).Date;

            DateTime baseDate = IntervalBase;
            regdata = UserRegistrationData;
            int days = (regdata == null) ? EmbeddedDataReader.ReadInt32(52656) : regdata.Interval;
            IntervalExpiryDate = baseDate.AddDays(days).Date;

            string key = EncryptionKey;
            regdata = UserRegistrationData;
            string payload = (regdata == null) ? CurrentName.Name : regdata.CustomData;
            CustomData = SecurityHelper.DecryptText(key, payload);
        }

        /// <summary>
        /// Compares integer values, since Branding is stored as an object.
        /// </summary>
        private bool MatchesBranding(Brands.Brand brand)
        {
            return (int)brand == (int)Branding;
        }

        /// <summary>
        /// Returns its argument unchanged so it can be used inline. Null and empty strings both
        /// throw.
        /// </summary>
        internal static string RequireNonEmpty(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                throw new ArgumentException(EmbeddedStringReader.ReadString(127399));
            }
            return s;
        }

        /// <summary>
        /// Acts only on a task that completed without faulting. It saves the returned record,
        /// reloads the registration, updates the sync status and moves the next recheck forward.
        /// Exceptions are swallowed, including the one that reading Result raises for a canceled
        /// task.
        /// </summary>
        private void OnIntervalSyncCompleted(Task<SignedRegistration> task)
        {
            try
            {
                if (task.IsCompleted && !task.IsFaulted)
                {
                    LicenseStorage.SaveLicenseRecord(ProductId, task.Result);
                    LoadRegistration();
                    IntervalSyncStatus = (IntervalSyncStatuses)EmbeddedDataReader.ReadInt32(52660);
                    DateTime now = DateTime.UtcNow;
                    RecheckLicenseAt = now.AddMinutes(EmbeddedDataReader.ReadDouble(52664));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// NotPerformed is 0, so it is the default value of IntervalSyncStatus.
        /// </summary>
        private enum IntervalSyncStatuses
        {
            NotPerformed = 0,
            InProgress = 1,
            Completed = 2
        }
    }
}
