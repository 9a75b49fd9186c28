/*
 * Implements an integration source that reads its connection settings, checks them, and opens a
 * client connection. TryConnect loads the password, app id and server location from
 * Program.Settings into private properties. CreateConnection reads those properties, so it relies
 * on TryConnect having run first. A nested state object lets the client write a new refresh token
 * back to stored user data under the same Label and AppId.
 */
using System;
using System.Collections.Generic;
using System.Security;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using static Talnelia._360Sync.Platform.Extension.IntegrationExtensions;

namespace App
{
    internal sealed class ServiceIntegration : IIntegrationSource
    {
        #region 集成成员公开属性
        /// <summary>
        /// Read from embedded data on every access, not cached.
        /// </summary>
        public Requirements DataSource => (Requirements)EmbeddedDataReader.ReadInt32(15196);
        public int Priority => EmbeddedDataReader.ReadInt32(15200);
        public string Label => ProtectedSlotHolder070.Get(ConstantHolder115.Get(Program.Settings));
        #endregion

        #region 集成成员私有属性
        private SecureString Password { get; set; }
        private string AppId { get; set; }
        private ProjectsClient.ServerLocation ServerLocation { get; set; }
        #endregion

        public ServiceIntegration()
        {

        }

        public IIntegrationConnection CreateConnection()
        {
            ConnectionState state = new ConnectionState();
            state.Owner = this;
            // The refresh token stored for this Label and AppId is passed to the client.
            state.UserData = UserConnectionData.Load();

            string refreshToken = state.UserData.GetRefreshToken(Label, AppId);

            // The client calls SaveConnectionValue with a new token value, which is then saved
            // back to user data.
            var client = new ProjectsClient(Label, Password, AppId, ServerLocation, refreshToken, new Action<string>(state.SaveConnectionValue));

            return DefaultHolder72.Invoke(client, SingletonHolder95.Get(client.GetUserInfo()).ToString());
        }

        public bool TryConnect(Talnelia._360Sync.Platform.Extension.IIntegration integration, IEnumerable<Talnelia._360Sync.Platform.Extension.IIntegrationConnection> connections, out string message)
        {
            message = null;

            // The password is built from settings plus two embedded flags, then wrapped as a
            // SecureString.
            Password = Program.BuildConnectionString(ProtectedSlotHolder118.Get(ConstantHolder115.Get(Program.Settings)), EmbeddedDataReader.ReadInt32(15204) != 0, EmbeddedDataReader.ReadInt32(15208) != 0).ToSecureString();
            AppId = InstanceHolder1036.Get(ConstantHolder115.Get(Program.Settings));
            ServerLocation = ServiceLocator.Resolve<ProjectsClient.ServerLocation>(StaticHolder006.Get(ConstantHolder115.Get(Program.Settings)));

            //  输入校验
            #region 校验
            if (SharedHolder1052.Get(Password) <= EmbeddedDataReader.ReadInt32(15212))
            {
                message = Aurora.Invoke(message, EmbeddedStringReader.ReadString(43455));
            }

            if (StringValidator.Invoke(AppId))
            {
                message = Aurora.Invoke(message, EmbeddedStringReader.ReadString(43502));
            }
            #endregion

            // message starts as null, and each failed check passes it through Aurora with another
            // embedded string.
            return StringValidator.Invoke(message);
        }

        private sealed class ConnectionState
        {
            public UserConnectionData UserData;
            public ServiceIntegration Owner;

            public ConnectionState()
            {
            }

            internal void SaveConnectionValue(string value)
            {
                // Owner.Label and Owner.AppId are read when the save happens, so a later
                // TryConnect changes the key used.
                UserData.SaveRefreshToken(Owner.Label, Owner.AppId, value);
            }
        }
    }
}
