/*
 * Creates a new integration configuration file from a form button, in a plain variant and a
 * requirements variant that share the same steps. Each handler builds an integration from two
 * values in sourceTable and a flag, connects it, asks the user for a name, and rejects names that
 * TryParseLines flags or whose target file already exists. It then creates a config under
 * Program.SecondaryPath, fills in its path, display name and type, saves the integration and
 * reloads the list through LoadConfigRows. Any failed step shows a dialog and returns before
 * anything is written to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Talnelia._360Sync.Platform.Extension;

namespace App
{
    internal sealed partial class MainForm : Form
    {
        /// <summary>
        /// Builds, connects and saves a new integration config; every check comes before
        /// CreateConfig, so an early return leaves no file behind.
        /// </summary>
        private void HandleConnectClick(object sender, EventArgs e)
        {
            // The row indexes and the flag are read through EmbeddedDataReader at run time, so
            // which sourceTable rows are used is set there, not here.
            IIntegration integration = Talnelia._360Sync.Platform.Program.CreateIntegration(
                StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17024)][Messages.LookupKey03]),
                StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17028)][Messages.LookupKey01]),
                EmbeddedDataReader.ReadInt32(17032) != 0);
            // A null integration cannot be connected or asked for a config, so the handler warns
            // and stops.
            if (integration == null)
            {
                MessageDialogs.ShowWarning(string.Format(EmbeddedStringReader.ReadString(46978), Array.Empty<object>()), EmbeddedStringReader.ReadString(1152));
                return;
            }
            try
            {
                // Any exception from GetConnections or Connect is shown as an error dialog and
                // ends the handler, so no name prompt follows a failed connection.
                integration.Connect(Talnelia._360Sync.Platform.Program.GetConnections(integration, EmbeddedDataReader.ReadInt32(17036) != 0, EmbeddedDataReader.ReadInt32(17040) != 0));
            }
            catch (Exception ex)
            {
                MessageDialogs.ShowError(ex.Message, EmbeddedStringReader.ReadString(14260));
                return;
            }
            // The integration's Name is appended to the prompt text; the default answer is empty.
            string input = ControlExtensions.PromptForInput(string.Concat(EmbeddedStringReader.ReadString(47061), integration.Name), EmbeddedStringReader.ReadString(47116), "");
            string trimmed;
            // Null (no input) stays null instead of throwing on Trim, and the empty check below
            // then ends the handler.
            if (input == null)
            {
                trimmed = null;
            }
            else
            {
                trimmed = input.Trim();
            }
            string name = trimmed;
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            List<string> invalid;
            // True means the name contains forbidden characters; each match is listed in the
            // warning, with a separator after every item and trailing whitespace cut from the
            // joined text.
            if (TryParseLines(name, out invalid))
            {
                string separator = EmbeddedStringReader.ReadString(3633);
                StringBuilder builder = new StringBuilder();
                foreach (string line in invalid)
                {
                    builder.Append(line);
                    builder.Append(separator);
                }
                MessageDialogs.ShowWarning(string.Concat(EmbeddedStringReader.ReadString(47143), builder.ToString().TrimEnd()), EmbeddedStringReader.ReadString(1152));
                return;
            }
            // From here name holds the full file path: SecondaryPath joined with the entered name
            // plus a fixed suffix.
            name = Path.Combine(Talnelia._360Sync.Platform.Program.SecondaryPath, string.Concat(name, EmbeddedStringReader.ReadString(33623)));
            // An existing file is never overwritten; the full path is shown in the warning.
            if (File.Exists(name))
            {
                MessageDialogs.ShowWarning(string.Concat(EmbeddedStringReader.ReadString(47240), name), EmbeddedStringReader.ReadString(1152));
                return;
            }
            // FilePath is set to the same path that CreateConfig received, and DisplayName and
            // IntegrationType come from other sourceTable rows.
            IIntegrationConfig config = integration.CreateConfig(name);
            config.FilePath = name;
            config.DisplayName = StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17044)][Messages.LookupKey02]);
            config.IntegrationType = StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17048)][Messages.LookupKey01]);
            integration.Save(EmbeddedDataReader.ReadInt32(17052) != 0);
            // Reloads the config rows so the newly saved file appears in the form.
            LoadConfigRows();
        }

        /// <summary>
        /// Same sequence as HandleConnectClick but creates and saves a requirements config, and
        /// first checks two requirement settings.
        /// </summary>
        private void HandleRequirementsClick(object sender, EventArgs e)
        {
            IIntegration integration = Talnelia._360Sync.Platform.Program.CreateIntegration(
                StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17056)][Messages.LookupKey03]),
                StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17060)][Messages.LookupKey01]),
                EmbeddedDataReader.ReadInt32(17064) != 0);
            if (integration == null)
            {
                MessageDialogs.ShowWarning(string.Format(EmbeddedStringReader.ReadString(46978), Array.Empty<object>()), EmbeddedStringReader.ReadString(1152));
                return;
            }
            // Blocks only when both requirements are present in Program.Settings; if either is
            // missing, the handler carries on.
            if (Talnelia._360Sync.Platform.Program.Settings.HasRequirement((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(17068)))
            {
                if (Talnelia._360Sync.Platform.Program.Settings.HasRequirement((IntegrationExtensions.Requirements)EmbeddedDataReader.ReadInt32(17072)))
                {
                    MessageDialogs.ShowWarning(string.Format(EmbeddedStringReader.ReadString(47315), Array.Empty<object>()), EmbeddedStringReader.ReadString(1152));
                    return;
                }
            }
            try
            {
                integration.Connect(Talnelia._360Sync.Platform.Program.GetConnections(integration, EmbeddedDataReader.ReadInt32(17076) != 0, EmbeddedDataReader.ReadInt32(17080) != 0));
            }
            catch (Exception ex)
            {
                MessageDialogs.ShowError(ex.Message, EmbeddedStringReader.ReadString(14260));
                return;
            }
            // Unlike HandleConnectClick, the input is not trimmed, so leading or trailing spaces
            // stay in the name and become part of the file path.
            string name = ControlExtensions.PromptForInput(string.Concat(EmbeddedStringReader.ReadString(47061), integration.Name), EmbeddedStringReader.ReadString(47116), "");
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            List<string> invalid;
            if (TryParseLines(name, out invalid))
            {
                string separator = EmbeddedStringReader.ReadString(3633);
                StringBuilder builder = new StringBuilder();
                foreach (string line in invalid)
                {
                    builder.Append(line);
                    builder.Append(separator);
                }
                MessageDialogs.ShowWarning(string.Concat(EmbeddedStringReader.ReadString(47143), builder.ToString().TrimEnd()), EmbeddedStringReader.ReadString(1152));
                return;
            }
            name = Path.Combine(Talnelia._360Sync.Platform.Program.SecondaryPath, string.Concat(name, EmbeddedStringReader.ReadString(33623)));
            if (File.Exists(name))
            {
                MessageDialogs.ShowWarning(string.Concat(EmbeddedStringReader.ReadString(47240), name), EmbeddedStringReader.ReadString(1152));
                return;
            }
            // CreateRequirementsConfig and SaveRequirements replace CreateConfig and Save; the
            // path and field setup is the same.
            IIntegrationConfig config = integration.CreateRequirementsConfig(name);
            config.FilePath = name;
            config.DisplayName = StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17084)][Messages.LookupKey02]);
            config.IntegrationType = StringCaster.CastToString(sourceTable.Rows[EmbeddedDataReader.ReadInt32(17088)][Messages.LookupKey01]);
            integration.SaveRequirements(EmbeddedDataReader.ReadInt32(17092) != 0);
            LoadConfigRows();
        }

        /// <summary>
        /// Returns true when text has at least one match, with every match value copied into lines
        /// in order; lines is an empty list, never null, when there is none.
        /// </summary>
        private bool TryParseLines(string text, out List<string> lines)
        {
            // Regex.Escape makes every character from Path.GetInvalidFileNameChars count literally
            // inside the pattern, which is wrapped in two stored pieces.
            string pattern = string.Concat(EmbeddedStringReader.ReadString(47445), Regex.Escape(new string(Path.GetInvalidFileNameChars())), EmbeddedStringReader.ReadString(47448));
            MatchCollection matches = new Regex(pattern).Matches(text);
            if (matches.Count > 0)
            {
                lines = new List<string>();
                for (int i = 0; i < matches.Count; i++)
                {
                    lines.Add(matches[i].Value);
                }
                return true;
            }
            // A fresh empty list is assigned here because the out parameter must be set on every
            // return path.
            lines = new List<string>();
            return false;
        }
    }
}
