using System;
using System.Security.Principal;
using System.Text.RegularExpressions;
namespace App
{
    /// <summary>
    /// Wraps one Windows account as an optional WindowsIdentity plus an optional
    /// SecurityIdentifier, and bases equality and hashing on the SID.
    /// </summary>
    internal sealed class UserIdentity : IEquatable<UserIdentity>, IDisposable
    {
        /// <summary>
        /// Null when only a SID could be resolved, or when no lookup succeeded; Dispose releases
        /// it.
        /// </summary>
        private WindowsIdentity identity;
        /// <summary>
        /// Null when every lookup failed; Equals and GetHashCode depend on it.
        /// </summary>
        private SecurityIdentifier sid;
        /// <summary>
        /// Resolves the name through a chain of lookups in order: the current process identity,
        /// then a token from a logon session, then a WindowsIdentity built from the name, and last
        /// a SID-only translation through NTAccount. Each step runs only while identity is still
        /// null.
        /// </summary>
        public UserIdentity(string principalName = null)
        {
            var current = WindowsIdentity.GetCurrent();
            if (
                string.IsNullOrEmpty(principalName))
            {
                // An empty or null argument is replaced by CurrentName.Name, so the parameterless
                // form resolves that name.
                principalName = CurrentName.Name;
            }
            // Matches either the full current name or that name after StripDomain, so a bare
            // account name still selects the current process identity.
            if (principalName == null ||
                (string.Equals(current.Name, principalName, (StringComparison)EmbeddedDataReader.ReadInt32(51872)) ||
                 string.Equals(StripDomain(current.Name),
                     principalName,
                     (StringComparison)EmbeddedDataReader.ReadInt32(51876))))
            {
                this.identity = current;
                sid = this.identity.User;
            }
            else if (principalName.Contains(EmbeddedStringReader.ReadString(62792)))
            {
                if (
                    !principalName.StartsWith(EmbeddedStringReader.ReadString(122986)))
                {
                    try
                    {
                        // The session is disposed once its token is wrapped. Any failure is
                        // swallowed and leaves identity null, so the fallbacks below still run.
                        using (var logon =
                            new SchedulerTypes.LogonSession(null,
                                CurrentName.Name))
                        {
                            this.identity = new WindowsIdentity(logon.GetToken(principalName));
                            sid = this.identity.User;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            if (identity == null)
            {
                if (principalName != null &&
                    principalName.Contains(EmbeddedStringReader.ReadString(123013)))
                {
                    // Unlike the other lookups, this one sits outside a try block, so its
                    // exceptions reach the caller.
                    this.identity = new WindowsIdentity(principalName);
                    sid = this.identity.User;
                }
                if (identity == null && principalName != null)
                {
                    // Only the SID is resolved here. Identity stays null, so Identity returns null
                    // and the role and current-user checks return their fixed embedded values.
                    var ntAccount = new NTAccount(principalName);
                    try
                    {
                        sid =
                            (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Takes ownership of the given identity, because Dispose disposes it.
        /// </summary>
        internal UserIdentity(WindowsIdentity identity)
        {
            this.identity = identity;
            sid = identity.User;
        }
        /// <summary>
        /// Each read creates a new instance that owns a fresh WindowsIdentity, so the caller should
        /// dispose it.
        /// </summary>
        public static UserIdentity Current
        {
            get => new UserIdentity(WindowsIdentity.GetCurrent());
        }

        public WindowsIdentity Identity => identity;

        /// <summary>
        /// Without a token, no role check is possible, so a fixed embedded value is returned
        /// instead.
        /// </summary>
        public bool IsBuiltInRoleMember => identity == null
                                           ? EmbeddedDataReader.ReadInt32(51800) != 0
                                           : new WindowsPrincipal(identity).IsInRole((WindowsBuiltInRole)EmbeddedDataReader.ReadInt32(51804));

        public bool IsCurrentUser
        {
            get
            {
                WindowsIdentity current = identity;
                if (current == null)
                {
                    return EmbeddedDataReader.ReadInt32(51808) != 0;
                }
                // GetCurrent returns a new identity on each call, and only the two User SIDs are
                // compared.
                return current.User == WindowsIdentity.GetCurrent().User;
            }
        }

        /// <summary>
        /// Tests the SID against a single WellKnownSidType read from embedded data.
        /// </summary>
        public bool IsWellKnown => sid != null
                                       ? sid.IsWellKnown((WellKnownSidType)EmbeddedDataReader.ReadInt32(51836))
                                       : EmbeddedDataReader.ReadInt32(51840) != 0;
        public string SidString => sid?.Value;
        /// <summary>
        /// Prefers the token's name, then falls back to translating the SID. Returns null when
        /// neither exists.
        /// </summary>
        public string AccountName
        {
            get
            {
                string name = identity?.Name;
                if (name == null)
                {
                    NTAccount account = sid?.Translate(typeof(NTAccount)) as NTAccount;
                    if (account == null)
                    {
                        return null;
                    }
                    name = account.Value;
                }

                return name;
            }
        }
        /// <summary>
        /// Converts the SID to an account name and then runs the full name-resolution constructor
        /// again.
        /// </summary>
        public static UserIdentity FromSidString(string sid)
        {
            return new UserIdentity((new SecurityIdentifier(sid).Translate(typeof(NTAccount)) as NTAccount).Value);
        }
        /// <summary>
        /// Only the token is released. The SID stays set, so Equals and GetHashCode keep working
        /// after disposal.
        /// </summary>
        public void Dispose()
        {
            var windowsIdentity = identity;
            if (windowsIdentity == null)
            {
                return;
            }
            windowsIdentity.Dispose();
        }
        public override bool Equals(object obj)
        {
            if (obj is UserIdentity)
            {
                return Equals((UserIdentity)obj);
            }
            // Compares against a raw WindowsIdentity by SID only, and only when this instance has
            // a SID.
            if (obj is WindowsIdentity current && sid != null)
            {
                return sid == current.User;
            }
            try
            {
                if (obj is string)
                {
                    // Builds a temporary instance from the string. If resolution throws, the code
                    // falls through to reference equality.
                    return Equals(new UserIdentity((string)obj));
                }
            }
            catch
            {
            }
            return base.Equals(obj);
        }
        public bool Equals(UserIdentity other)
        {
            // When either side has nothing to compare, the result is a fixed embedded value,
            // whatever the other SID is.
            if (other == null || !(sid != null))
            {
                return EmbeddedDataReader.ReadInt32(51844) != 0;
            }
            return sid == other.sid;
        }
        public override int GetHashCode()
        {
            var securityIdentifier = sid;
            // Agrees with Equals: equal SIDs hash the same, and a null SID hashes to a constant.
            return securityIdentifier == null ? EmbeddedDataReader.ReadInt32(51848) : securityIdentifier.GetHashCode();
        }
        /// <summary>
        /// Splits on one embedded separator character. It returns the part at an embedded index
        /// only when the part count matches an embedded count; otherwise it returns the name
        /// unchanged.
        /// </summary>
        internal static string StripDomain(string name)
        {
            string value = name;
            char[] separators = new char[EmbeddedDataReader.ReadInt32(51852)];
            separators[EmbeddedDataReader.ReadInt32(51856)] = (char)EmbeddedDataReader.ReadInt32(51860);
            string[] parts = value.Split(separators);
            if (parts.Length != EmbeddedDataReader.ReadInt32(51864))
            {
                string original = name;
                return original;
            }
            return parts[EmbeddedDataReader.ReadInt32(51868)];
        }
    }

    /// <summary>
    /// Builds a Regex from a wildcard pattern. By default it ignores case, compiles, and ignores
    /// pattern whitespace.
    /// </summary>
    internal sealed class WildcardRegex : Regex
    {
        public WildcardRegex([NameLookup] string pattern, RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace) : base(ToRegexPattern(pattern), options)
        {
        }
        public static string ToRegexPattern([NameLookup] string pattern)
        {
            string result = Regex.Escape(pattern);
            // Replacements run on the escaped text in sequence, so each one sees the output of the
            // previous one; reordering them changes the resulting pattern.
            result = Regex.Escape(pattern).Replace(EmbeddedStringReader.ReadString(123016), EmbeddedStringReader.ReadString(59483));
            result = result.Replace(EmbeddedStringReader.ReadString(123039), EmbeddedStringReader.ReadString(59478));
            result = result.Replace(EmbeddedStringReader.ReadString(123056), EmbeddedStringReader.ReadString(1299));
            result = result.Replace(EmbeddedStringReader.ReadString(123079), EmbeddedStringReader.ReadString(59488));
            // Wraps the converted body between a fixed prefix and suffix.
            return string.Concat(EmbeddedStringReader.ReadString(123096), result.Replace(EmbeddedStringReader.ReadString(123099), EmbeddedStringReader.ReadString(35423)), EmbeddedStringReader.ReadString(123116));
        }
    }
}
