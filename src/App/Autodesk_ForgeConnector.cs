/*
 * Provides two integration sources that log in a ForgeProjectClient with a username, password and
 * permission scope. TryConnect pulls these from the integration through SingletonHolder964 and
 * stores them in a private struct field. CreateConnection later builds the client from that field,
 * so TryConnect must run first on the same instance; otherwise the client gets default values.
 * CredentialIntegration can take its credentials from settings and needs an access token, which is
 * either the label or a value taken from an existing ForgeProjectClient connection.
 * UserConnectionIntegration instead stores a refresh token per label and username through
 * UserConnectionData.
 */
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using AdskAuth = Talnelia.Bim360.Forge.Dto.Credentials;

namespace App {

    sealed class CredentialIntegration : IIntegrationSource {
        /// <summary>
        /// Filled by TryConnect and read by CreateConnection. Because it is a struct, all its
        /// fields hold default values (null strings, false) until TryConnect runs.
        /// </summary>
        private CredentialState credentials;

        public IntegrationExtensions.Requirements DataSource {
            get {
                return (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(12784);
            }
        }

        public int Priority {
            get {
                return EmbeddedDataReader.ReadInt32(12788);
            }
        }

        public string Label {
            get {
                return InstanceHolder0674.Invoke(SettingLookup.Invoke(Program.Settings));
            }
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> existingConnections, out string errorMessage) {
            errorMessage = null;
            // The array positions come from embedded data and each entry is cast directly, so a
            // value of the wrong type throws out of TryConnect instead of producing an error
            // message.
            object[] values = SingletonHolder964.Invoke(integration, SourceKeyProvider.Call(this));
            credentials = new CredentialState {
                Username = StringCaster.CastToString(values[EmbeddedDataReader.ReadInt32(12792)]),
                Password = SecureStringCastHelper.Cast(values[EmbeddedDataReader.ReadInt32(12796)]),
                Permissions = (AdskAuth.PermissionScope)values[EmbeddedDataReader.ReadInt32(12800)],
                IsCached = (bool)values[EmbeddedDataReader.ReadInt32(12804)]
            };

            // When StringValidator.Call returns false for this setting, settings take precedence:
            // the username, the password (passed through BuildConnectionString) and the cached
            // flag replace what the integration supplied. Permissions still come from the
            // integration.
            if (!StringValidator.Call(SharedHolder98.Invoke(SettingLookup.Invoke(Program.Settings)))) {
                credentials.Username = SharedHolder98.Invoke(SettingLookup.Invoke(Program.Settings));
                string storedPassword = Program.BuildConnectionString(
                    NullableTextReader.Invoke(SettingLookup.Invoke(Program.Settings)),
                    EmbeddedDataReader.ReadInt32(12808) != 0,
                    EmbeddedDataReader.ReadInt32(12812) != 0);
                credentials.Password = StringExtensions.ToSecureString(storedPassword);
                credentials.IsCached = EmbeddedDataReader.ReadInt32(12816) != 0;
            }

            // The username is checked after any settings override, so a username from settings can
            // pass here even if the integration's own value would not.
            if (StringValidator.Call(credentials.Username)) {
                errorMessage = ConstantHolder1042.Call(EmbeddedStringReader.ReadString(39026), Array.Empty<object>());
                return EmbeddedDataReader.ReadInt32(12820) != 0;
            }

            // With IsCached set, the label itself becomes the access token and no other connection
            // is needed. Otherwise the token must come from a ForgeProjectClient already in
            // existingConnections, so that source has to have connected earlier.
            if (credentials.IsCached) {
                credentials.AccessToken = Label;
            } else {
                ForgeProjectClient forgeConnection = IntegrationExtensions.GetConnection<ForgeProjectClient>(existingConnections, null);
                if (forgeConnection == null) {
                    errorMessage = Slot6.Call(
                        EmbeddedStringReader.ReadString(39101),
                        SingletonHolder1176.Call(),
                        Label,
                        RequirementFlags.Call((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(12824)));
                    return EmbeddedDataReader.ReadInt32(12828) != 0;
                }
                try {
                    // If StringValidator.Call returns true for the derived token, an exception is
                    // thrown inside the try. It lands in the catch below and is reported the same
                    // way as a failed profile request.
                    credentials.AccessToken = InstanceHolder1283.Invoke(forgeConnection.GetUserProfile());
                    if (StringValidator.Call(credentials.AccessToken)) {
                        throw EmitterHolder.Call(Peak.Call(
                            EmbeddedStringReader.ReadString(39321),
                            SingletonHolder1176.Call(),
                            RequirementFlags.Call((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(12832))));
                    }
                } catch (Exception e) {
                    errorMessage = Slot6.Call(
                        EmbeddedStringReader.ReadString(39597),
                        SingletonHolder1176.Call(),
                        Label,
                        WrenchHolder.Invoke(e));
                    return EmbeddedDataReader.ReadInt32(12836) != 0;
                }
            }
            return EmbeddedDataReader.ReadInt32(12840) != 0;
        }

        public IIntegrationConnection CreateConnection() {
            IIntegrationConnection connection = ConnectionHolder29.Connection;
            // Slot12 is given a SecurityProtocolType read from embedded data before the client is
            // created or authorized.
            Slot12.Call((SecurityProtocolType)EmbeddedDataReader.ReadInt32(12844));

            Talnelia.Bim360.Forge.ServerLocation serverLocation =
                ServiceLocator.Resolve<Talnelia.Bim360.Forge.ServerLocation>(SharedHolder131.Invoke(SettingLookup.Invoke(Program.Settings)));
            ForgeProjectClient client = new ForgeProjectClient(
                credentials.Username,
                credentials.Password,
                serverLocation,
                credentials.Permissions,
                Program.Logger,
                EmbeddedDataReader.ReadInt32(12848) != 0);

            if (client.IsAuthorized()) {
                // The connection is labelled with the access token from TryConnect, not with
                // Label. That token is the label when cached and the profile-derived value
                // otherwise.
                connection = DefaultHolder72.Call(client, credentials.AccessToken);
            }
            return connection;
        }

        /// <summary>
        /// Mutable struct held in a field. Its members are assigned in place through that field,
        /// which updates the stored value instead of a copy.
        /// </summary>
        private struct CredentialState {
            public string Username;
            public SecureString Password;
            public AdskAuth.PermissionScope Permissions;
            public bool IsCached;
            public string AccessToken;
        }

    }

    sealed class UserConnectionIntegration : IIntegrationSource {
        private UserCredentialState credentials;

        public IntegrationExtensions.Requirements DataSource {
            get {
                return (IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(12852);
            }
        }

        public int Priority {
            get {
                return EmbeddedDataReader.ReadInt32(12856);
            }
        }

        public string Label {
            get {
                return InstanceHolder0674.Invoke(SettingLookup.Invoke(Program.Settings));
            }
        }

        public bool TryConnect(IIntegration integration, IEnumerable<IIntegrationConnection> existingConnections, out string errorMessage) {
            errorMessage = null;
            object[] values = SingletonHolder964.Invoke(integration, Slot85.Call(this));
            // Unlike CredentialIntegration, no cached flag, settings override or access token is
            // used here; the only check is on the username.
            credentials = new UserCredentialState {
                Username = StringCaster.CastToString(values[EmbeddedDataReader.ReadInt32(12860)]),
                Password = SecureStringCastHelper.Cast(values[EmbeddedDataReader.ReadInt32(12864)]),
                Permissions = (AdskAuth.PermissionScope)values[EmbeddedDataReader.ReadInt32(12868)]
            };
            if (StringValidator.Call(credentials.Username)) {
                errorMessage = EmbeddedStringReader.ReadString(39692);
                return EmbeddedDataReader.ReadInt32(12872) != 0;
            }
            return EmbeddedDataReader.ReadInt32(12876) != 0;
        }

        public IIntegrationConnection CreateConnection() {
            // The context carries the owner and the loaded user data, so the token callback can
            // save a new refresh token under the same label and username.
            var context = new ConnectionCallbackContext();
            context.Owner = this;
            IIntegrationConnection connection = ConnectionHolder29.Connection;

            Talnelia.Bim360.Forge.ServerLocation serverLocation =
                ServiceLocator.Resolve<Talnelia.Bim360.Forge.ServerLocation>(SharedHolder131.Invoke(SettingLookup.Invoke(Program.Settings)));
            ForgeProjectClient client = new ForgeProjectClient(
                credentials.Username,
                credentials.Password,
                serverLocation,
                credentials.Permissions,
                Program.Logger,
                EmbeddedDataReader.ReadInt32(12880) != 0);

            // User data is loaded on each CreateConnection call, so a token saved during an
            // earlier connection can be read here.
            context.UserData = UserConnectionData.Load();
            AnchorHolder2.Invoke(Program.Logger, EmbeddedStringReader.ReadString(39747), Array.Empty<object>());
            string refreshToken = context.UserData.GetRefreshToken(Label, credentials.Username);

            Talnelia.Util.Logging.Logger logger = Program.Logger;
            string message = EmbeddedStringReader.ReadString(39810);
            string status;
            // Only the logged status text depends on whether a refresh token was found; the token
            // is passed on in both cases.
            if (!StringValidator.Call(refreshToken)) {
                status = EmbeddedStringReader.ReadString(39825);
            } else {
                status = EmbeddedStringReader.ReadString(39838);
            }
            DefaultHolder070.Invoke(logger, message, status);

            // TryDownloadFile receives the stored refresh token and a callback. Whenever the
            // callback runs, it saves the token it is given for this label and username.
            if (client.TryDownloadFile(refreshToken, new Action<string>(context.OnTokenReceived))) {
                connection = DefaultHolder72.Call(client, Label);
            }
            return connection;
        }

        private sealed class ConnectionCallbackContext {
            public UserConnectionIntegration Owner;
            public UserConnectionData UserData;

            /// <summary>
            /// Owner.Label and Owner.credentials are read when the callback runs, not when it was
            /// created. A later TryConnect on the same instance would therefore change the username
            /// used as the key.
            /// </summary>
            internal void OnTokenReceived(string token) {
                DefaultHolder070.Invoke(
                    Program.Logger,
                    EmbeddedStringReader.ReadString(286619),
                    RequirementFlags.Call(Slot85.Call(Owner)));
                UserData.SaveRefreshToken(Owner.Label, Owner.credentials.Username, token);
            }
        }

        /// <summary>
        /// Holds the same data as CredentialState without the cached flag or access token, and is
        /// filled only by TryConnect.
        /// </summary>
        private struct UserCredentialState {
            public string Username;
            public SecureString Password;
            public AdskAuth.PermissionScope Permissions;
        }

    }

}
