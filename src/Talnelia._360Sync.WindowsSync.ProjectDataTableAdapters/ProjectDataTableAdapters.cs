using System;
using System.Data;
using System.IO;

namespace Talnelia._360Sync.WindowsSync.ProjectDataTableAdapters
{
    /// <summary>
    /// The table adapter of the project data's File table (ID, LocalPath, VaultPath, Active), kept as an XML data
    /// file next to the program.
    /// </summary>
    public sealed class FileTableAdapter : IDisposable
    {
        private static readonly object Sync = new object();

        private readonly string dataFile;
        private readonly DataSet data;

        public FileTableAdapter()
            : this(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjectData.xml"))
        {
        }

        public FileTableAdapter(string dataFile)
        {
            this.dataFile = dataFile;
            data = new DataSet("ProjectData");
            DataTable table = data.Tables.Add("File");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("LocalPath", typeof(string));
            table.Columns.Add("VaultPath", typeof(string));
            table.Columns.Add("Active", typeof(bool));
            table.PrimaryKey = new[] { table.Columns["ID"] };
            lock (Sync)
            {
                if (System.IO.File.Exists(dataFile))
                {
                    data.ReadXml(dataFile, XmlReadMode.IgnoreSchema);
                }
            }
        }

        private DataTable Table => data.Tables["File"];

        public int Insert(int id, string localPath, string vaultPath, bool active)
        {
            Table.Rows.Add(id, localPath, vaultPath, active);
            return Save();
        }

        public int Delete(int id)
        {
            DataRow row = Table.Rows.Find(id);
            if (row == null)
            {
                return 0;
            }
            Table.Rows.Remove(row);
            return Save();
        }

        public int UpdateLocalPathOnly(string localPath, int id)
        {
            return Update(id, "LocalPath", localPath);
        }

        public int UpdateVaultPath(string vaultPath, int id)
        {
            return Update(id, "VaultPath", vaultPath);
        }

        private int Update(int id, string column, string value)
        {
            DataRow row = Table.Rows.Find(id);
            if (row == null)
            {
                return 0;
            }
            row[column] = (object)value ?? DBNull.Value;
            return Save();
        }

        private int Save()
        {
            lock (Sync)
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(dataFile)));
                data.WriteXml(dataFile, XmlWriteMode.IgnoreSchema);
            }
            return 1;
        }

        public void Dispose()
        {
            data.Dispose();
        }
    }
}
