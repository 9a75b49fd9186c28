using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    sealed partial class MainForm : Form
    {
        void HandleKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                bool isExecutedScreenSearch = SlotHolder090.Get();
                if (e.Control)
                {
                    if (e.Shift && e.Alt)
                    {
                        if ((int)e.KeyCode == EmbeddedDataReader.ReadInt32(17412) && !isExecutedScreenSearch)
                        {
                            IConnectionSettings T = null;
                            if (this.contentPanel.Controls.Count > EmbeddedDataReader.ReadInt32(17416))
                            {
                                T = this.contentPanel.Controls[EmbeddedDataReader.ReadInt32(17420)] as IConnectionSettings;
                            }
                            IEnumerator enumerator = this.ListMenu.DropDownItems.GetEnumerator();
                            try
                            {
                                while (enumerator.MoveNext())
                                {
                                    object current = enumerator.Current;
                                    if ((current as ToolStripMenuItem).Visible)
                                    {
                                        if (this.PageComboBox.Text == (current as ToolStripMenuItem).Text)
                                        {
                                            (current as ToolStripMenuItem).Checked = EmbeddedDataReader.ReadInt32(17424) != 0;
                                        }
                                        else if (this.PageComboBox.Text == ApplicationTitle && (current as ToolStripMenuItem).Text.Contains(EmbeddedStringReader.ReadString(49067)))
                                        {
                                            (current as ToolStripMenuItem).Checked = EmbeddedDataReader.ReadInt32(17428) != 0;
                                        }
                                        else
                                        {
                                            (current as ToolStripMenuItem).Checked = EmbeddedDataReader.ReadInt32(17432) != 0;
                                            IntegrationExtensions.Requirements requirements = (IntegrationExtensions.Requirements) (current as ToolStripMenuItem).Tag;
                                            ApplicationSettings platFormApplicationSettings = Program.Settings;
                                            platFormApplicationSettings.DisabledDataSources = platFormApplicationSettings.DisabledDataSources ^ (ulong) requirements;
                                        }
                                        PopulateMenu(current as ToolStripMenuItem);
                                    }
                                }
                            }
                            finally
                            {
                                IDisposable disposable = enumerator as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                            if (T != null)
                            {
                                ((Control)T).Hide();
                            }
                            Program.Settings.Save();
                            return;
                        }
                    }
                }
                if (e.Control)
                {
                    if (e.Shift)
                    {
                        if (e.Alt && (int)e.KeyCode == EmbeddedDataReader.ReadInt32(17436) && !isExecutedScreenSearch)
                        {
                            IEnumerator enumerator2 = this.ListMenu.DropDownItems.GetEnumerator();
                            try
                            {
                                while (enumerator2.MoveNext())
                                {
                                    object obj3 = enumerator2.Current;
                                    if ((obj3 as ToolStripMenuItem).Visible)
                                    {
                                        (obj3 as ToolStripMenuItem).Checked = EmbeddedDataReader.ReadInt32(17440) != 0;
                                    }
                                    PopulateMenu(obj3 as ToolStripMenuItem);
                                }
                            }
                            finally
                            {
                                IDisposable disposable = enumerator2 as IDisposable;
                                if (disposable != null)
                                {
                                    disposable.Dispose();
                                }
                            }
                            Program.Settings.DisabledDataSources = (ulong)EmbeddedDataReader.ReadInt32(17444);
                            Program.Settings.Save();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        protected override void Dispose(bool disposing) 
        {
        if (disposing)
        {
        if (Components != null) 
        {
        Components.Dispose();
        }
        }
        base.Dispose(disposing);
        }
             
    }
}
