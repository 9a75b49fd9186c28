/*
 * Base class for data source configuration panels; subclasses override whether test connection is
 * enabled and how the UI refreshes.
 */
using System.Windows.Forms;

namespace Talnelia._360Sync.Platform.DataSources
{
    public class ConfigurationControlBase : UserControl
    {
        public ConfigurationControlBase()
        {
        }

        public virtual bool EnableTestConnectionButton { get; } = false;

        public virtual void RefreshUI()
        {
        }
    }
}
