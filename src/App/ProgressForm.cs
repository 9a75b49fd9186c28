namespace App
{
    internal sealed partial class ProgressForm
    {
        /// <summary>
        /// A progress window that writes each status it shows, stamped and with the bar's value,
        /// to <paramref name="outputPath"/> (null: nowhere); shown at once when <paramref name="show"/> is set.
        /// </summary>
        public ProgressForm(string outputPath, bool show)
        {
            InitializeComponent();
            this.outputPath = outputPath;
            if (show)
            {
                Show();
            }
        }
    }
}
