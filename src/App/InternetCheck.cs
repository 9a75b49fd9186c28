/*
 * Partial MainForm code that compares connection settings with the page combo box, applies view
 * setup, and gathers per-item selectors and filters. Messages exposes strings read from
 * EmbeddedStringReader. SelectorCache pairs public static delegate fields with a shared Instance
 * and instance methods whose signatures match those fields. NameFilter and ProfileFilter each hold
 * an expected value in a public field that must be set before their match method is called.
 */
namespace App
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Talnelia._360Sync.WindowsSync;
    using Requirements = Talnelia._360Sync.Platform.Extension.IntegrationExtensions.Requirements;

    internal sealed partial class MainForm : Form
    {
        /// <summary>
        /// True when StringMatcher.Equals2 accepts the text InstanceHolder902 yields for settings
        /// together with the text DefaultHolder892 yields for PageComboBox.
        /// </summary>
        private bool MatchesComboSelection(IConnectionSettings settings)
        {
            return StringMatcher.Equals2(InstanceHolder902.Invoke(settings), DefaultHolder892.Invoke(PageComboBox));
        }

        /// <summary>
        /// ColorBinder runs first, then GingerHolder on Session. The returned flag comes only from
        /// EmbeddedDataReader.ReadInt32(18720) being nonzero, so neither earlier call changes it.
        /// </summary>
        private bool InitializeView()
        {
            ColorBinder.Invoke(this, ConstantHolder91.Call());
            GingerHolder.Invoke(Session);
            return EmbeddedDataReader.ReadInt32(18720) != 0;
        }

        /// <summary>
        /// Makes the same ColorBinder call as InitializeView, but with the value from
        /// SingletonHolder0982, and skips the Session step.
        /// </summary>
        private void ShowPrimaryDialog()
        {
            ColorBinder.Invoke(this, SingletonHolder0982.Call());
        }

        /// <summary>
        /// Each field is read once, when the struct's static fields are first initialized. The
        /// struct has no instance members, so it serves only as a holder for these strings.
        /// </summary>
        private struct Messages
        {
            public static readonly string LookupKey01 = EmbeddedStringReader.ReadString(286773);
            public static readonly string LookupKey02 = EmbeddedStringReader.ReadString(57587);
            public static readonly string LookupKey03 = EmbeddedStringReader.ReadString(280659);
            public static readonly string LookupKey04 = EmbeddedStringReader.ReadString(286792);
            public static readonly string LookupKey05 = EmbeddedStringReader.ReadString(286801);
            public static readonly string LookupKey06 = EmbeddedStringReader.ReadString(26210);
            public static readonly string LookupKey07 = EmbeddedStringReader.ReadString(63508);
            public static readonly string LookupKey08 = EmbeddedStringReader.ReadString(286820);
            public static readonly string LookupKey09 = EmbeddedStringReader.ReadString(286843);
            public static readonly string LookupKey10 = EmbeddedStringReader.ReadString(286878);
            public static readonly string LookupKey11 = EmbeddedStringReader.ReadString(286899);
            public static readonly string LookupKey12 = EmbeddedStringReader.ReadString(286920);
        }
        /// <summary>
        /// Several methods here share identical bodies, for example GetItemName, GetItemLabel and
        /// GetItemText, or GetPairValue and GetPairLabel. Editing one of them does not change the
        /// others.
        /// </summary>
        [Serializable]
        internal sealed class SelectorCache
        {
            /// <summary>
            /// These delegate fields have no initializer and start as null, so invoking one before
            /// it is assigned throws NullReferenceException.
            /// </summary>
            public static Func<Requirements, bool> RequirementIsEnabled;
            public static Func<Requirements, DisplayValuePair<string, Requirements>> RequirementLabelSelector;
            public static Func<DisplayValuePair<string, Requirements>, bool> LabelPairIsEnabled;
            public static Func<DisplayValuePair<string, Requirements>, string> PairLabel;
            public static Func<Requirements, bool> RequirementIsRequired;
            public static Func<Requirements, DisplayValuePair<string, Requirements>> RequirementPairSelector;
            public static Func<DisplayValuePair<string, Requirements>, bool> PairIsRequired;
            public static Func<DisplayValuePair<string, Requirements>, string> PairValueText;
            public static Func<IConnectionSettings, string> ItemDisplayName;
            public static Func<IConnectionSettings, string> ItemKeyName;
            public static Func<string, bool> IsKnownFileName;
            public static Func<string, bool> IsKnownFolderName;
            public static Action<Exception> LogError;
            public static Func<ConfigFileSyncMapping, string> FileMappingSourcePath;
            public static Func<ConfigFileSyncMapping, string> FileMappingTargetPath;
            public static Func<ConfigPublishModelMapping, string> PublishMappingSourcePath;
            public static Func<ConfigPublishModelMapping, string> PublishMappingTargetPath;
            public static Func<Type, bool> IsSyncableType;
            public static Func<Type, bool> IsConfigType;
            public static Func<Type, IConnectionSettings> TypeToItem;
            public static Func<IConnectionSettings, string> ItemToText;
            public static Func<Type, bool> IsNullableType;
            public static Func<Type, string> TypeDisplayName;
            public static Func<ConfigPublishModelMapping, string> PublishMappingKey;
            public static Func<ConfigPublishModelMapping, string> PublishMappingLabel;
            public static Func<Requirements, string> RequirementName;
            public static Func<Requirements, string> RequirementDescription;
            public static Func<ConfigFileSyncMapping, string> FileMappingKey;
            public static Func<ConfigFileSyncMapping, string> FileMappingLabel;
            public static Func<Requirements, string> RequirementTitle;
            public static Func<Requirements, string> RequirementCaption;
            /// <summary>
            /// Created by SharedHolder31.Call() during static initialization. The delegate fields
            /// above are not set by this initializer.
            /// </summary>
            public static readonly SelectorCache Instance = SharedHolder31.Call();
            public SelectorCache()
            {
            }
            /// <summary>
            /// The bool from KudzuHolder becomes 1 or 0 and is compared with ReadInt32(75692). For
            /// example, true gives 1, which matches only if the stored value is 1. A stored value
            /// other than 0 or 1 makes this always false.
            /// </summary>
            internal bool IsPlatformRequirementMet(Requirements requirement)
            {
                return (KudzuHolder.Invoke(InstanceHolder32.Invoke(Talnelia._360Sync.Platform.Program.SyncContext), requirement) ? 1 : 0) == EmbeddedDataReader.ReadInt32(75692);
            }
            /// <summary>
            /// Unlike CreateSafeRequirementPair, this passes RequirementFlags' result through
            /// unchanged, so the display text may be null.
            /// </summary>
            internal DisplayValuePair<string, Requirements> CreateRequirementPair(Requirements requirement)
            {
                return new DisplayValuePair<string, Requirements>(RequirementFlags.Call(requirement), requirement);
            }
            /// <summary>
            /// The pair's key goes through PairKeyReader and then StaticHolder52, and TaskSlot090
            /// compares the result with an embedded string. PairHasValidKey runs the same steps.
            /// </summary>
            internal bool PairHasSyncFlag(DisplayValuePair<string, Requirements> pair)
            {
                return TaskSlot090.Call(StaticHolder52.Invoke(PairKeyReader.Invoke(pair)), EmbeddedStringReader.ReadString(286945));
            }
            internal string GetPairValue(DisplayValuePair<string, Requirements> pair)
            {
                return PairKeyReader.Invoke(pair);
            }
            /// <summary>
            /// Returns KudzuHolder's bool directly, without the stored-value comparison done in
            /// IsPlatformRequirementMet.
            /// </summary>
            internal bool IsPlatformRequirement(Requirements requirement)
            {
                return KudzuHolder.Invoke(InstanceHolder32.Invoke(Talnelia._360Sync.Platform.Program.SyncContext), requirement);
            }
            /// <summary>
            /// A null name from RequirementFlags is replaced by "", so the pair never carries null
            /// display text.
            /// </summary>
            internal DisplayValuePair<string, Requirements> CreateSafeRequirementPair(Requirements requirement)
            {
                string name = RequirementFlags.Call(requirement);
                if (name == null)
                {
                    name = "";
                }
                return new DisplayValuePair<string, Requirements>(name, requirement);
            }
            internal bool PairHasValidKey(DisplayValuePair<string, Requirements> pair)
            {
                return TaskSlot090.Call(StaticHolder52.Invoke(PairKeyReader.Invoke(pair)), EmbeddedStringReader.ReadString(286945));
            }
            internal string GetPairLabel(DisplayValuePair<string, Requirements> pair)
            {
                return PairKeyReader.Invoke(pair);
            }
            internal string GetItemName(IConnectionSettings settings)
            {
                return InstanceHolder902.Invoke(settings);
            }
            internal string GetItemLabel(IConnectionSettings settings)
            {
                return InstanceHolder902.Invoke(settings);
            }
            /// <summary>
            /// Only the incoming name is passed through StaticHolder52 before the comparison.
            /// IsDefaultName below compares the raw name with MainForm.ApplicationTitle.
            /// </summary>
            internal bool IsFileNameMatch(string name)
            {
                return SingletonHolder0062.Invoke(StaticHolder52.Invoke(name), EmbeddedStringReader.ReadString(286960));
            }
            internal bool IsDefaultName(string name)
            {
                return SingletonHolder0062.Invoke(name, MainForm.ApplicationTitle);
            }
            /// <summary>
            /// Peak.Call combines an embedded string with the values WrenchHolder and
            /// ConstantHolder087 take from ex. The result is shown by MessageDialogs.ShowError with
            /// a second embedded string as its other argument.
            /// </summary>
            internal void ReportException(Exception ex)
            {
                MessageDialogs.ShowError(Peak.Call(EmbeddedStringReader.ReadString(286975), WrenchHolder.Invoke(ex), ConstantHolder087.Invoke(ex)), EmbeddedStringReader.ReadString(286992));
            }
            /// <summary>
            /// The source of the mapping goes through FileMappingSourceReader and then
            /// FileNameReader. GetFileKey computes exactly the same value.
            /// </summary>
            internal string GetFileMappingSource(ConfigFileSyncMapping mapping)
            {
                return FileNameReader.Invoke(FileMappingSourceReader.Invoke(mapping));
            }
            /// <summary>
            /// Same as GetFileMappingSource, but the mapping's other side is read through
            /// InstanceHolder953. GetFileLabel matches this.
            /// </summary>
            internal string GetFileMappingTarget(ConfigFileSyncMapping mapping)
            {
                return FileNameReader.Invoke(InstanceHolder953.Invoke(mapping));
            }
            /// <summary>
            /// GetPublishKey repeats this body, and GetPublishLabel repeats
            /// GetPublishMappingTarget's body.
            /// </summary>
            internal string GetPublishMappingSource(ConfigPublishModelMapping mapping)
            {
                return StaticHolder27.Invoke(SingletonHolder252.Invoke(mapping));
            }
            internal string GetPublishMappingTarget(ConfigPublishModelMapping mapping)
            {
                return StaticHolder27.Invoke(PublishMappingTargetReader.Invoke(mapping));
            }
            /// <summary>
            /// When ValueHolder041 rejects the type, StateHolder97 decides using the handle from
            /// Cd50e4daTypeHandleProvider after Sentinel054.FromGuid. Otherwise the result is only
            /// whether ReadInt32(75696) is nonzero.
            /// </summary>
            internal bool CanSyncType(Type type)
            {
                if (!ValueHolder041.Invoke(type))
                {
                    return StateHolder97.Invoke(Sentinel054.FromGuid(Cd50e4daTypeHandleProvider.GetTypeHandle()), type);
                }
                return EmbeddedDataReader.ReadInt32(75696) != 0;
            }
            /// <summary>
            /// Uses the same bool-to-1/0 comparison as IsPlatformRequirementMet, here against
            /// ReadInt32(75700).
            /// </summary>
            internal bool IsPlatformType(Type type)
            {
                return (InstanceHolder044.Invoke(InstanceHolder0794.Invoke(Talnelia._360Sync.Platform.Program.SyncContext), type) ? 1 : 0) == EmbeddedDataReader.ReadInt32(75700);
            }
            /// <summary>
            /// DefaultHolder25 builds an object for the type, and SettingsCast.CastTo turns it into
            /// IConnectionSettings.
            /// </summary>
            internal IConnectionSettings CreateItemForType(Type type)
            {
                return SettingsCast.CastTo(DefaultHolder25.Call(type));
            }
            internal string GetItemText(IConnectionSettings settings)
            {
                return InstanceHolder902.Invoke(settings);
            }
            /// <summary>
            /// Same structure as CanSyncType, but it uses IntegrationTypeHandle's handle and falls
            /// back to ReadInt32(75704).
            /// </summary>
            internal bool CanConvertType(Type type)
            {
                if (!ValueHolder041.Invoke(type))
                {
                    return StateHolder97.Invoke(Sentinel054.FromGuid(IntegrationTypeHandle.GetTypeHandle()), type);
                }
                return EmbeddedDataReader.ReadInt32(75704) != 0;
            }
            internal string GetTypeName(Type type)
            {
                return InstanceHolder0611.Invoke(type);
            }
            internal string GetPublishKey(ConfigPublishModelMapping mapping)
            {
                return StaticHolder27.Invoke(SingletonHolder252.Invoke(mapping));
            }
            internal string GetPublishLabel(ConfigPublishModelMapping mapping)
            {
                return StaticHolder27.Invoke(PublishMappingTargetReader.Invoke(mapping));
            }
            /// <summary>
            /// This and the next three requirement methods all return RequirementFlags.Call's value
            /// as is, with no null substitution.
            /// </summary>
            internal string GetRequirementName(Requirements requirement)
            {
                return RequirementFlags.Call(requirement);
            }
            internal string GetRequirementDescription(Requirements requirement)
            {
                return RequirementFlags.Call(requirement);
            }
            internal string GetFileKey(ConfigFileSyncMapping mapping)
            {
                return FileNameReader.Invoke(FileMappingSourceReader.Invoke(mapping));
            }
            internal string GetFileLabel(ConfigFileSyncMapping mapping)
            {
                return FileNameReader.Invoke(InstanceHolder953.Invoke(mapping));
            }
            internal string GetRequirementTitle(Requirements requirement)
            {
                return RequirementFlags.Call(requirement);
            }
            internal string GetRequirementCaption(Requirements requirement)
            {
                return RequirementFlags.Call(requirement);
            }
        }
        /// <summary>
        /// Matches an item when SingletonHolder0062 accepts expectedName and the item's
        /// InstanceHolder902 text, after both pass through StaticHolder52.
        /// </summary>
        private sealed class NameFilter
        {
            /// <summary>
            /// Defaults to null. Set it before MatchesName is used.
            /// </summary>
            public string expectedName;
            public NameFilter()
            {
            }
            internal bool MatchesName(IConnectionSettings settings)
            {
                return SingletonHolder0062.Invoke(StaticHolder52.Invoke(expectedName), StaticHolder52.Invoke(InstanceHolder902.Invoke(settings)));
            }
        }
        private sealed class ProfileFilter
        {
            public string expectedText;
            public ProfileFilter()
            {
            }
            /// <summary>
            /// The comparison mode is whatever ReadInt32(75708) becomes when cast to
            /// StringComparison. Neither string is transformed before SingletonHolder053 compares
            /// them.
            /// </summary>
            internal bool MatchesNameIgnoreCase(IConnectionSettings settings)
            {
                return SingletonHolder053.Invoke(expectedText, InstanceHolder902.Invoke(settings), (StringComparison)EmbeddedDataReader.ReadInt32(75708));
            }
        }
        /// <summary>
        /// Holds one dynamic-binding call site whose delegate turns an object into an IWshShortcut.
        /// The field starts as null and must be created before use.
        /// </summary>
        private static class BindingSites
        {
            public static CallSite<Func<CallSite, object, IWshRuntimeLibrary.IWshShortcut>> ShortcutCreatorSite;
        }
    }
}
