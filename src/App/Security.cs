/*
 * Wraps a Windows logon as an IIdentity. The constructor either adopts the identity returned by
 * CurrentIdentity or logs on with the given credentials and starts impersonating. Dispose then
 * hands on the impersonation context, the token handle and the identity, in that order. The three
 * properties read from the stored identity and fall back to null or false when none is stored.
 */
using System;
using System.Security.Principal;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace App
{
    sealed class ImpersonationIdentity : IDisposable, IIdentity
    {
        private const int LogonNewCredentials = 9;
        private const int LogonInteractive = 2;
        private const int ProviderDefault = 0;
        private const int ProviderWinnt50 = 3;

        private WindowsImpersonationContext impersonationContext;
        private NativeMethods.SafeTokenHandle tokenHandle = null;
        private WindowsIdentity identity = null;

        public ImpersonationIdentity(string userName, string domain, string password)
        {
            // The logon is skipped only when all three validator calls return true; in that case
            // no token or impersonation context is created, so Dispose handles just the identity.
            if (StringValidator.Invoke(userName))
            {
                if (StringValidator.Invoke(domain))
                {
                    if (StringValidator.Invoke(password))
                    {
                        this.identity = CurrentIdentity.Invoke();
                        return;
                    }
                }
            }
            // The logon type and provider are chosen by whether domain is null, and each is read
            // from embedded data. A non-zero result is taken as success and fills tokenHandle.
            if (NativeMethods.LogonUser(
                userName,
                domain,
                password,
                domain == null ? EmbeddedDataReader.ReadInt32(47112) : EmbeddedDataReader.ReadInt32(47108),
                domain == null ? EmbeddedDataReader.ReadInt32(47120) : EmbeddedDataReader.ReadInt32(47116),
                out tokenHandle) != 0)
            {
                // The token passes through PebbleHolder before the identity is built, and
                // impersonation begins at once, so it stays active until Dispose.
                this.identity = new WindowsIdentity(PebbleHolder.Execute(tokenHandle));
                this.impersonationContext = this.identity.Impersonate();
            }
            else
            {
                // A zero result throws the last Win32 error code, so the constructor does not
                // complete.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        public void Dispose()
        {
            if (this.impersonationContext != null)
            {
                Holder112.Execute(this.impersonationContext);
            }
            var handle = this.tokenHandle;
            if (handle != null)
            {
                ConstantHolder49.Invoke(handle);
            }
            if (this.identity != null)
            {
                IdentityDisposer.Execute(this.identity);
            }
        }

        public string AuthenticationType
        {
            get
            {
                var currentIdentity = this.identity;
                if (currentIdentity != null)
                {
                    return Cinder.Invoke(currentIdentity);
                }
                else
                {
                    return null;
                }
            }
        }

        public bool IsAuthenticated
        {
            get
            {
                if (this.identity != null)
                {
                    return TaskSlot128.Execute(this.identity);
                }
                else
                {
                    return false;
                }
            }
        }

        public string Name
        {
            get
            {
                if (this.identity != null)
                {
                    return InstanceHolder563.Execute(this.identity);
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
