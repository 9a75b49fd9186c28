/*
 * Routes confirmation, error, notice and warning prompts through optional static delegates,
 * falling back to WinForms message boxes, and adds string helpers for file names and paths. The
 * overrides are process-wide shared state: setting one changes every later call until it is reset
 * to null. ConfirmAbandonChanges checks its own override and then goes through Confirm, so
 * ConfirmOverride can answer it too.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;

namespace App
{
    internal static class MessageDialogs
    {
        /// <summary>
        /// Each delegate, when non-null, is called in place of the matching message box; null
        /// restores the real dialog.
        /// </summary>
        private static System.Func<string, string, bool> abandonChangesOverride;
        private static System.Func<string, string, bool> confirmOverride;
        private static System.Action<string, string> errorOverride;
        private static System.Action<string, string> noticeOverride;
        private static System.Action<string, string> warningOverride;

        public static System.Func<string, string, bool> AbandonChangesOverride
        {
            get => abandonChangesOverride;
            set => abandonChangesOverride = value;
        }

        /// <summary>
        /// Its own override wins; otherwise it defers to Confirm, so a ConfirmOverride set alone
        /// still answers this prompt.
        /// </summary>
        public static bool ConfirmAbandonChanges(string messageBoxText = "This action will abandon your unsaved changes.\n\nWould you like to continue?", string caption = "Abandon Changes?")
        {
            if (AbandonChangesOverride != null)
            {
                return AbandonChangesOverride(messageBoxText, caption);
            }
            return Confirm(messageBoxText, caption);
        }

        public static System.Func<string, string, bool> ConfirmOverride
        {
            get => confirmOverride;
            set => confirmOverride = value;
        }

        public static bool Confirm(string messageBoxText, string caption = "Please Confirm")
        {
            if (ConfirmOverride != null)
            {
                return ConfirmOverride(messageBoxText, caption);
            }
            // Only a Yes click gives true; No or closing the box gives false.
            return MessageBox.Show(messageBoxText, caption,  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
        public static System.Action<string, string> ErrorOverride
        {
            get => errorOverride;
            set => errorOverride = value;
        }

        public static void ShowError(string messageBoxText, string caption = "Error")
        {
            if (ErrorOverride != null)
            {
                ErrorOverride(messageBoxText, caption);
            }
            else
            {
                 MessageBox.Show(messageBoxText, caption,  MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static System.Action<string, string> NoticeOverride
        {
            get => noticeOverride;
            set => noticeOverride = value;
        }

        public static void ShowNotice(string messageBoxText, string caption = "Notice")
        {
            if (NoticeOverride != null)
            {
                NoticeOverride(messageBoxText, caption);
            }
            else
            {
                 MessageBox.Show(messageBoxText, caption,  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static System.Action<string, string> WarningOverride
        {
            get => warningOverride;
            set => warningOverride = value;
        }

        public static void ShowWarning(string messageBoxText, string caption = "Warning")
        {
            if (WarningOverride != null)
            {
                WarningOverride(messageBoxText, caption);
            }
            else
            {
                DialogResult result = MessageBox.Show(messageBoxText, caption,  MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    internal static class FileNames
    {
        /// <summary>
        /// Each character found in either the invalid file-name set or the invalid path set is
        /// swapped for the replacement string. With "_" each such character becomes one underscore,
        /// and the default empty replacement drops it.
        /// </summary>
        public static string ReplaceInvalidChars(string fileName, string replacement = "")
        {
            // Concat is lazy, so both sets are fetched and searched again for every character of
            // fileName.
            var legalChars = Path.GetInvalidFileNameChars().Concat(Path.GetInvalidPathChars());
            var safeChars = fileName.Select(c => legalChars.Contains(c) ? replacement : c.ToString());
            return string.Join("", safeChars);
        }


        /// <summary>
        /// Unlike ReplaceInvalidChars, this checks only the invalid file-name set and always drops
        /// the characters it finds.
        /// </summary>
        public static string RemoveInvalidChars(string path)
        {
            var validChars = path.Where(c => !Path.GetInvalidFileNameChars().Contains(c));
            return string.Join("", validChars);
        }

        /// <summary>
        /// True only when the path has at least two characters and its last separator sits after
        /// index 0. With '\' as separator, "a\b" gives index 1 and passes, while "\b" gives 0 and
        /// "b" gives -1, and both fail. Nothing else about the path is checked.
        /// </summary>
        public static bool IsValidPath(string path)
        {
            return path.Length > 1 && path.LastIndexOf(Path.DirectorySeparatorChar) > 0;
        }
    }
}
