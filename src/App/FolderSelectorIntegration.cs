/*
 * An integration that acts as its own publish model store and model set, and answers Compare
 * through Connection.CountItems for the project and the source item. Its settings and connection
 * types are resolved at runtime from handles. SetConnections picks a ForgeProjectClient
 * connection, adapts and stores it, and then checks it against the connection name and owner. If
 * that check fails, it warns and replaces the stored value with the last error.
 */
using System;
using System.Windows.Forms;
using App;
using Talnelia._360Sync.Platform.Extension;
using static Talnelia._360Sync.Platform.Extension.IntegrationExtensions;

namespace App
{
	internal sealed class FolderSelectorIntegration : IntegrationBase, Talnelia._360Sync.WindowsSync.IPublishModelStore, Talnelia._360Sync.WindowsSync.IPublishModelSet
	{
		/// <summary>
		/// Returns this, so the store and the set are one object.
		/// </summary>
		public Talnelia._360Sync.WindowsSync.IPublishModelSet Models => this;

		/// <summary>Publishes the model (an item of the project) through the client's publish commands.</summary>
		public int Compare(string sourceId, string targetId, bool publishChildModels) => Connection.CountItems(Project.ProjectId, sourceId, publishChildModels);

		public override Type SettingsType => Sentinel054.FromGuid(FourteenthTypeHandleProvider.GetTypeHandle());

		public override Type ConnectionType => Sentinel054.FromGuid(TypeHandleHelper06.GetTypeHandle());

		public override Requirements Requirements => (Requirements)EmbeddedDataReader.ReadInt32(6792);

		public override string ExtensionName => RequirementFlags.Invoke((Requirements)EmbeddedDataReader.ReadInt32(6796));

		public override string[] SupportedFormats => Array.Empty<string>();

		protected override void SetConnections(IIntegrationConnection[] connections)
		{
			// The predicate keeps only a client whose SingletonHolder563 value equals a stored
			// number.
			IIntegrationConnection connection = connections.GetIntegrationConnection<ForgeProjectClient>(client => (int)SingletonHolder563.Call(client) == EmbeddedDataReader.ReadInt32(75424));
			// With no matching connection, null is passed to the adapter.
			ServiceHolder060.Invoke(this, ClientAdapter.Adapt(connection != null ? RelayPool.Call(connection) : null));
			// Nothing further runs when no client was stored.
			if (ClientAccessor.Invoke(this) == null)
			{
				return;
			}
			if (!TaskSlot042.Invoke(ClientAccessor.Invoke(this), ConnectionNameAccessor.Call(connection), OwnerAccessor.Invoke(this)))
			{
				// The warning goes to DefaultHolder93's target when one exists, and otherwise to a
				// message box.
				if (DefaultHolder93.Invoke(this) != null)
				{
					SharedHolder1182.Call(DefaultHolder93.Invoke(this), EmbeddedStringReader.ReadString(20251), ConnectionNameAccessor.Call(connection));
				}
				else
				{
					MessageDialogs.ShowWarning(BodyBuilder.Invoke(EmbeddedStringReader.ReadString(20350), ConnectionNameAccessor.Call(connection), EmbeddedStringReader.ReadString(20395)), EmbeddedStringReader.ReadString(1152));
				}
				// A failed check always ends with the error value stored in place of the client.
				ServiceHolder060.Invoke(this, LastErrorHolder.Error);
			}
		}
	}
}
