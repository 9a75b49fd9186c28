/*
 * Defines a switchable publish-model endpoint that identifies a hub, project, folder and item by
 * id, with display names for the project and item. It also defines two exception types that carry
 * only a message.
 */
using System;

namespace Talnelia._360Sync.WindowsSync
{
    public class ConfigPublishModelMappingEndPoint
    {
        private string name;
        /// <summary>
        /// Defaults to false, so a new endpoint stays off until Enabled is set.
        /// </summary>
        private bool enabled;

        private string hubId;
        private string projectId;
        private string projectName;
        private string folderId;
        private string itemId;
        private string itemName;
        private string additionalData;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public string HubId
        {
            get { return hubId; }
            set { hubId = value; }
        }

        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public string FolderId
        {
            get { return folderId; }
            set { folderId = value; }
        }

        public string ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }

        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        public string AdditionalData
        {
            get { return additionalData; }
            set { additionalData = value; }
        }
    }

    /// <summary>
    /// Adds nothing to Exception but a message constructor. It has no parameterless or
    /// inner-exception constructor.
    /// </summary>
    [Serializable]
    internal sealed class MappingConditionOrLimitationException : Exception
    {
        public MappingConditionOrLimitationException(string message) : base(message)
        {
        }
    }
    /// <summary>
    /// Has the same shape as the exception above. Its separate type lets a catch block tell the two
    /// conditions apart.
    /// </summary>
    [Serializable]
    internal sealed class DoNotRetryException : Exception
    {
        public DoNotRetryException(string message) : base(message)
        {
        }
    }
}
