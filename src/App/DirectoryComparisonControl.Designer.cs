namespace App
{
    internal sealed partial class FileSyncForm : global::System.Windows.Forms.Form
    {
        private bool ScanDirectory(string directory, global::System.Windows.Forms.Label statusLabel)
        {
            bool result = EmbeddedDataReader.ReadInt32(10024) != 0;

            string[] entries = FileIdEnumeration.GetFiles(directory, global::Talnelia._360Sync.WindowsSync.FileSync.LookupTextFour);
            for (int index = EmbeddedDataReader.ReadInt32(10028); index < StringArrayCounter.CountOfStrings(entries); index += EmbeddedDataReader.ReadInt32(10032))
            {
                string file = entries[index];
                InstanceHolder93.SetText(statusLabel, file);
                SingletonHolder4.ProcessEvents();
                if (global::Talnelia._360Sync.WindowsSync.FileSync.IsSyncTempFile(file))
                {
                    ChangeTracker.DeleteFile(file);
                }
            }

            entries = FileIdEnumeration.GetDirectories(directory);
            for (int index = EmbeddedDataReader.ReadInt32(10036); index < StringArrayCounter.CountOfStrings(entries); index += EmbeddedDataReader.ReadInt32(10040))
            {
                string subDirectory = entries[index];
                result &= ScanDirectory(subDirectory, statusLabel);
            }

            return result;
        }

        private void RefreshButtonColor(object sender, global::System.EventArgs e)
        {
            global::System.Windows.Forms.ToolStripButton button = exportButton;
            global::System.Drawing.Color color;
            if (!Connection.IsDirty && !IsWorking() && !isBusy)
            {
                color = AmberHolder.ToColor(InstanceHolder1211.GetValue());
            }
            else
            {
                color = ConstantHolder1232.GetColor();
            }
            SingletonHolder794.SetBackColor(button, color);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
