/*
 * Builds API client connections from stored credentials and saved refresh tokens. TryConnect first
 * sets values on this instance from the program settings. Depending on a settings check, it then
 * either takes replacement values from an object array tied to the integration, or checks three
 * values and collects messages in error. CreateConnection loads user connection data and looks up
 * a refresh token keyed by Label plus a value read from this instance. It gives the client a
 * callback that writes later tokens back under that same key, then asks the client for the user
 * and wraps client and user in the returned connection.
 */
using System;
using System.Collections.Generic;

using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using static Talnelia._360Sync.Platform.Extension.IntegrationExtensions;

namespace App
{
    internal sealed class OAuthIntegration2 : IIntegrationSource
    {
        private string clientId;
        /// <summary>
        /// Held as a SecureString rather than a plain string.
        /// </summary>
        private System.Security.SecureString clientSecret;
        private string callbackUrl;
        public OAuthIntegration2()
        {
        }

        /// <summary>
        /// Shared static logger: CreateConnection writes through it and also hands it to
        /// ApiClient2.
        /// </summary>
        internal static Talnelia.Util.Logging.Logger Log = Talnelia._360Sync.Platform.Program.Logger;

        internal string ClientId
        {
            get
            {
                return clientId;
            }
            set
            {
                clientId = value;
            }
        }

        internal System.Security.SecureString ClientSecret
        {
            get
            {
                return clientSecret;
            }
            set
            {
                clientSecret = value;
            }
        }

        internal string CallbackUrl
        {
            get
            {
                return callbackUrl;
            }
            set
            {
                callbackUrl = value;
            }
        }

        public Requirements DataSource
        {
            get
            {
                // Casting through long before ulong sign-extends the 32-bit value, so a negative
                // value such as -1 becomes a value with all 64 bits set before it is turned into
                // Requirements.
                return (Requirements)(ulong)(long)EmbeddedDataReader.ReadInt32(13700);
            }
        }

        public int Priority
        {
            get
            {
                return EmbeddedDataReader.ReadInt32(13704);
            }
        }

        public string Label
        {
            get
            {
                // Recomputed from the settings on every read; it is part of the token key for both
                // lookup and save, so it must give the same result at both times or a saved token
                // will not be found.
                return Holder642.Call(DuneHolder.Call(Talnelia._360Sync.Platform.Program.Settings));
            }
        }

        public IIntegrationConnection CreateConnection()
        {
            // The context keeps the owner and the loaded data alive for the SaveToken delegate,
            // which the client can call after this method has returned.
            var context = new CallbackContext();
            context.Owner = this;
            context.ConnectionData = UserConnectionData.Load();
            // The token key is Label plus the Slot4 result; SaveToken writes under the same pair.
            var refreshToken = context.ConnectionData.GetRefreshToken(Label, Slot4.Invoke(this));
            ValueHolder095.Call(Log, EmbeddedStringReader.ReadString(41871));
            // The last argument is true only when the embedded value is nonzero.
            var client = new ApiClient2(Slot4.Invoke(this), SecretHolder.Invoke(this), ValueHolder009.Invoke(this), refreshToken, new Action<string>(context.SaveToken), Log, EmbeddedDataReader.ReadInt32(13708) != 0);
            ValueHolder095.Call(Log, EmbeddedStringReader.ReadString(41932));
            // The user is fetched during connection creation, so a failing call surfaces from
            // CreateConnection itself.
            var userId = UtensilHolder.Call(client.GetUser());
            return DefaultHolder72.Invoke(client, StaticHolder63.Invoke(ref userId));
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> connections, out string error)
        {
            // Starts null; each failed check below passes the current error and a new message to
            // Aurora.
            error = null;
            InstanceHolder1232.Invoke(this, SingletonHolder674.Call(DuneHolder.Call(Talnelia._360Sync.Platform.Program.Settings)));
            StaticHolder100.Invoke(this, StringExtensions.ToSecureString(Talnelia._360Sync.Platform.Program.BuildConnectionString(ServiceHolder075.Call(DuneHolder.Call(Talnelia._360Sync.Platform.Program.Settings)), EmbeddedDataReader.ReadInt32(13712) != 0, EmbeddedDataReader.ReadInt32(13716) != 0)));
            ConstantHolder035.Invoke(this, DatabaseNameReader.Call(DuneHolder.Call(Talnelia._360Sync.Platform.Program.Settings)));
            if (!InstanceHolder1007.Call(DuneHolder.Call(Talnelia._360Sync.Platform.Program.Settings)))
            {
                // When the lookup returns null, a freshly created array of embedded length is used
                // instead, so the three index reads below still run against it.
                var values = SingletonHolder964.Call(integration, DefaultHolder89.Invoke(this)) ?? ObjectArrayFactory.CreateObjectArray(EmbeddedDataReader.ReadInt32(13720));
                InstanceHolder1232.Invoke(this, StringCaster.CastToString(values[EmbeddedDataReader.ReadInt32(13724)]));
                StaticHolder100.Invoke(this, SecureStringCastHelper.Cast(values[EmbeddedDataReader.ReadInt32(13728)]));
                ConstantHolder035.Invoke(this, StringCaster.CastToString(values[EmbeddedDataReader.ReadInt32(13732)]));
                // This branch returns a fixed embedded flag and skips the validation checks that
                // follow.
                return EmbeddedDataReader.ReadInt32(13736) != 0;
            }
            // The three checks are independent, so every failing one adds its message instead of
            // stopping at the first.
            if (StringValidator.Invoke(Slot4.Invoke(this)))
            {
                error = Aurora.Invoke(error, EmbeddedStringReader.ReadString(40846));
            }
            if (SecretHolder.Invoke(this) == null)
            {
                error = Aurora.Invoke(error, EmbeddedStringReader.ReadString(40905));
            }
            if (StringValidator.Invoke(ValueHolder009.Invoke(this)))
            {
                error = Aurora.Invoke(error, EmbeddedStringReader.ReadString(40956));
            }

            // The outcome comes from StringValidator applied to whatever error text has
            // accumulated.
            return StringValidator.Invoke(error);
        }

        /// <summary>
        /// Holds what the token-save callback needs once CreateConnection has finished.
        /// </summary>
        private sealed class CallbackContext
        {
            public CallbackContext()
            {
            }

            public UserConnectionData ConnectionData;
            public OAuthIntegration2 Owner;
            internal void SaveToken(string token)
            {
                // Owner.Label is evaluated again at save time, so it reads the current settings.
                ConnectionData.SaveRefreshToken(Owner.Label, Slot4.Invoke(Owner), token);
            }
        }
    }
}
