/*
 * Reads and writes licensing data under per-user or shared data folders. GetUserDataPath and
 * GetCommonDataPath both go through GetDataPath, which joins a special folder, a fixed name and an
 * optional subfolder, creating the folder on request. FindMatchingActivation deserializes each
 * file it finds and returns the first activation the caller's predicate accepts. The Save methods
 * serialize an object and hand the text and a path in one of these folders to SingletonHolder097.
 * SaveActivation and RunActivationPrompt pass a list of fallback actions to RetryUntil, which runs
 * them in order until a check passes.
 */
using System;
using System.IO;
using System.Collections.Generic;


namespace App
{
    internal static class LicenseStorage
    {

        internal const string DataFileName = "data2.talnelia";


        internal const string UserPreferencesFileName = "UserPreferences.talnelia";


        /// <summary>
        /// Each file's text becomes a SignedActivation through ApiConfig.Serializer, then a second
        /// step through SecurityHelper.DeserializeJson yields the Activation passed with it to the
        /// predicate; the first pair the predicate accepts wins, otherwise default(Activation) is
        /// returned.
        /// </summary>
        public static Activation FindMatchingActivation(global::System.Func<SignedActivation, Activation, bool> predicate, string subFolder = default(string))
        {
            global::System.IO.DirectoryInfo directory = Holder012.Invoke(GetUserDataPath(subFolder, EmbeddedDataReader.ReadInt32(54316) != default(int)));
            // When ServiceHolder118 rejects the directory, no files are searched and
            // default(Activation) is returned.
            if (!ServiceHolder118.Invoke(directory))
                return default(Activation);
            global::System.IO.FileInfo[] files = ServiceHolder081.Invoke(directory, EmbeddedStringReader.ReadString(127337), (global::System.IO.SearchOption)EmbeddedDataReader.ReadInt32(54320));
            // The start index and step are read from EmbeddedDataReader; the loop ends once index
            // reaches the array length.
            for (int index = EmbeddedDataReader.ReadInt32(54324); FileInfoArrayLength.GetLength(files) > index; index += EmbeddedDataReader.ReadInt32(54328))
            {
                global::System.IO.FileInfo file = files[index];
                // A file that fails to read or deserialize, or a predicate that throws, is skipped
                // so the remaining files are still checked.
                try
                {
                    var signedActivation = ApiConfig.Serializer.Deserialize<SignedActivation>(SingletonHolder102.Invoke(Sentinel085.Invoke(file)));
                    var activation = SecurityHelper.DeserializeJson<Activation>(ProtectedSlotHolder112.Invoke(signedActivation));
                    if (InstanceHolder412.Invoke(predicate, signedActivation, activation))
                        return activation;
                }
                catch
                {
                    
                }
            }
            return default(Activation);
        }


        /// <summary>
        /// Builds the target path in the user data folder, serializes signedActivation, runs the
        /// fallback attempts through RetryUntil, and then writes the content whatever RetryUntil
        /// returned.
        /// </summary>
        public static void SaveActivation(string subFolder, SignedActivation signedActivation)
        {
            string filePath = InstanceHolder382.Invoke(GetUserDataPath(subFolder, EmbeddedDataReader.ReadInt32(54332) != default(int)), EmbeddedStringReader.ReadString(127337));
            string content = Mosaic2.Invoke(ApiConfig.Serializer, signedActivation);
            // RetryUntil consults this before each attempt; it compares SingletonHolder713's
            // result for the path against a flag read from EmbeddedDataReader.
            global::System.Func<bool> isDone = delegate {
                return SingletonHolder713.Invoke(filePath) == (EmbeddedDataReader.ReadInt32(79760) != default(int));
            };
            // The array size and each slot index come from EmbeddedDataReader, and RetryUntil runs
            // the slots in array order, so those indices decide which fallback runs first.
            global::System.Action[] attempts = ActionArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(54336));
            attempts[EmbeddedDataReader.ReadInt32(54340)] = delegate {
                SingletonHolder0904.Invoke(filePath);
            };
            // Configures a ProcessStartInfo through setters whose arguments include filePath,
            // attaches it to a new Process and hands that Process to DefaultHolder162.
            attempts[EmbeddedDataReader.ReadInt32(54344)] = delegate {
                global::System.Diagnostics.Process process = InstanceHolder1182.Invoke();
                global::System.Diagnostics.Process startedProcess = process;
                global::System.Diagnostics.ProcessStartInfo startInfo = SingletonHolder0912.Invoke();
                SingletonHolder272.Invoke(startInfo, EmbeddedStringReader.ReadString(48600));
                Archiver.Invoke(startInfo, InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(288953), filePath));
                SingletonHolder932.Invoke(startInfo, EmbeddedStringReader.ReadString(288984));
                TaskSlot106.Invoke(startInfo, (global::System.Diagnostics.ProcessWindowStyle)EmbeddedDataReader.ReadInt32(79764));
                Sentinel066.Invoke(startInfo, EmbeddedDataReader.ReadInt32(79768) != default(int));
                Sentinel037.Invoke(startedProcess, startInfo);
                DefaultHolder162.Invoke(process);
            };
            // Last fallback: ValueHolder113 returns a Process from two strings, one built with
            // filePath, then a warning dialog is shown whose message includes filePath.
            attempts[EmbeddedDataReader.ReadInt32(54348)] = delegate {
                global::System.Diagnostics.Process helperProcess = ValueHolder113.Invoke(EmbeddedStringReader.ReadString(288995), InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(289020), filePath));
                SingletonHolder0272.Invoke(EmbeddedDataReader.ReadInt32(79772));
                MessageDialogs.ShowWarning(Aurora.Invoke(InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(289047), filePath), EmbeddedStringReader.ReadString(289116)), EmbeddedStringReader.ReadString(289402));
            };
            bool removed = RetryUntil(isDone, attempts);
            SingletonHolder097.Invoke(filePath, content);
        }


        /// <summary>
        /// Unlike SaveActivation, this targets the common data folder and runs no retry step before
        /// writing.
        /// </summary>
        public static void SaveLicenseRecord(string subFolder, SignedRegistration registration)
        {
            string filePath = InstanceHolder382.Invoke(GetCommonDataPath(subFolder, EmbeddedDataReader.ReadInt32(54352) != default(int)), EmbeddedStringReader.ReadString(127337));
            string content = Mosaic2.Invoke(ApiConfig.Serializer, registration);
            SingletonHolder097.Invoke(filePath, content);
        }


        /// <summary>
        /// Serializes with XmlExtensions.ToXml rather than ApiConfig.Serializer, and uses a
        /// different file name string than the activation methods.
        /// </summary>
        public static void SaveUserPreferences(string subFolder, global::Talnelia.Licensing.UserPreferences preferences)
        {
            string filePath = InstanceHolder382.Invoke(GetCommonDataPath(subFolder, EmbeddedDataReader.ReadInt32(54356) != default(int)), EmbeddedStringReader.ReadString(127358));
            string content = XmlExtensions.ToXml<global::Talnelia.Licensing.UserPreferences>(preferences);
            SingletonHolder097.Invoke(filePath, content);
        }


        /// <summary>
        /// Works on the user data folder path itself rather than a file inside it; its check uses
        /// DefaultHolder28, the same call GetDataPath makes before creating a folder.
        /// </summary>
        public static void RunActivationPrompt(string subFolder)
        {
            string licensePath = GetUserDataPath(subFolder, EmbeddedDataReader.ReadInt32(54360) != default(int));
            global::System.Func<bool> isDone = delegate {
                return DefaultHolder28.Invoke(licensePath) == (EmbeddedDataReader.ReadInt32(79776) != default(int));
            };
            global::System.Action[] attempts = ActionArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(54364));
            attempts[EmbeddedDataReader.ReadInt32(54368)] = delegate {
                SoftToken.Invoke(licensePath);
            };
            // Configured like SaveActivation's second attempt, except that the argument string
            // built around the path differs.
            attempts[EmbeddedDataReader.ReadInt32(54372)] = delegate {
                global::System.Diagnostics.Process process = InstanceHolder1182.Invoke();
                global::System.Diagnostics.Process startedProcess = process;
                global::System.Diagnostics.ProcessStartInfo startInfo = SingletonHolder0912.Invoke();
                SingletonHolder272.Invoke(startInfo, EmbeddedStringReader.ReadString(48600));
                Archiver.Invoke(startInfo, InstanceHolder11.Invoke(EmbeddedStringReader.ReadString(289481), licensePath));
                SingletonHolder932.Invoke(startInfo, EmbeddedStringReader.ReadString(288984));
                TaskSlot106.Invoke(startInfo, (global::System.Diagnostics.ProcessWindowStyle)EmbeddedDataReader.ReadInt32(79780));
                Sentinel066.Invoke(startInfo, EmbeddedDataReader.ReadInt32(79784) != default(int));
                Sentinel037.Invoke(startedProcess, startInfo);
                bool started = DefaultHolder162.Invoke(process);
            };
            RetryUntil(isDone, attempts);
        }


        /// <summary>
        /// Acts only when DefaultHolder28 accepts the common folder path, then passes that path and
        /// a flag from EmbeddedDataReader to DirectoryHelper.
        /// </summary>
        public static void MarkFileHidden(string subFolder)
        {
            string folderPath = GetCommonDataPath(subFolder, EmbeddedDataReader.ReadInt32(54376) != default(int));
            if (DefaultHolder28.Invoke(folderPath))
                DirectoryHelper.Invoke(folderPath, EmbeddedDataReader.ReadInt32(54380) != default(int));
        }


        /// <summary>
        /// Differs from GetCommonDataPath only in which SpecialFolder value is read from
        /// EmbeddedDataReader.
        /// </summary>
        public static string GetUserDataPath(string subFolder, bool create)
        {
            return GetDataPath((global::System.Environment.SpecialFolder)EmbeddedDataReader.ReadInt32(54384), subFolder, create);
        }


        public static string GetCommonDataPath(string subFolder, bool create)
        {
            return GetDataPath((global::System.Environment.SpecialFolder)EmbeddedDataReader.ReadInt32(54388), subFolder, create);
        }


        /// <summary>
        /// For a special folder path P, fixed name N and subfolder S, the result is P joined with N
        /// and then S; S is appended only when StringValidator returns false for it.
        /// </summary>
        static string GetDataPath(global::System.Environment.SpecialFolder specialFolder, string subFolder, bool create)
        {
            string folderPath = InstanceHolder382.Invoke(SharedHolder119.Invoke(specialFolder), EmbeddedStringReader.ReadString(136706));
            if (!StringValidator.Invoke(subFolder))
                folderPath = InstanceHolder382.Invoke(folderPath, subFolder);
            // A folder is created only when create is true and DefaultHolder28's result equals the
            // stored flag; only the path string is returned, never the created DirectoryInfo.
            if (DefaultHolder28.Invoke(folderPath) == (EmbeddedDataReader.ReadInt32(54392) != default(int)) && create)
            {
                global::System.IO.DirectoryInfo createdDirectory = Holder1002.Invoke(folderPath);
            }
            return folderPath;
        }


        /// <summary>
        /// Before each attempt isDone is checked and an early result is returned if it passes; an
        /// attempt that throws is ignored, and SingletonHolder0272 runs after every attempt. With
        /// three attempts isDone is checked at most three times, each before an attempt, so the
        /// last attempt's outcome is never checked here.
        /// </summary>
        private static bool RetryUntil(global::System.Func<bool> isDone, global::System.Collections.Generic.IEnumerable<System.Action> attempts)
        {
            var enumerator = Sentinel077.Invoke(attempts);
            try
            {
                while (ConstantHolder1272.Invoke(enumerator))
                {
                    global::System.Action attempt = ConstantHolder39.Invoke(enumerator);
                    if (InstanceHolder0714.Invoke(isDone))
                        return EmbeddedDataReader.ReadInt32(54396) != default(int);
                    try
                    {
                        InstanceHolder012.Invoke(attempt);
                    }
                    catch
                    {
                        
                    }
                    SingletonHolder0272.Invoke(EmbeddedDataReader.ReadInt32(54400));
                }
            }
            finally
            {
                // The enumerator is disposed only when one was obtained, including when an early
                // return leaves the loop.
                if (enumerator != default(global::System.Collections.Generic.IEnumerator<System.Action>))
                    ComponentDisposer.Invoke(enumerator);
            }
            return EmbeddedDataReader.ReadInt32(54404) != default(int);
        }
    }

}
