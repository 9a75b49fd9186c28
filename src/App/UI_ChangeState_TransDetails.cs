/*
 * Shows a ConfigurationPanel in a form whose size, title and icon come from the LicenseManager
 * passed in, then gives that manager to the panel. InitializeComponent creates ContentPanel and
 * reads every layout value from embedded data. It must run before the constructor uses
 * ContentPanel, or ApplyProfile would hit a null field. The panel's cancel event leads back into
 * ActionCompleted.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal sealed class PreviewDialog : Form
    {
        private IContainer components = null;
        public ConfigurationPanel ContentPanel;

        public PreviewDialog(LicenseManager Window)
        {
            InitializeComponent();
            var preferredNavigatorSize = InstanceHolder1234.Invoke(new ConfigurationPanel());
            // Both dimensions come from a separate new panel instance, not from ContentPanel.
            OutletRegistry.Invoke(this, new Size(Nectar.Invoke(ref preferredNavigatorSize), Sentinel090.Invoke(ref preferredNavigatorSize)));
            InstanceHolder93.Apply(this, BodyBuilder.Invoke(Brands.GetBrandName(ServiceHolder037.Apply(Window)), EmbeddedStringReader.ReadString(3633), InstanceHolder019.Apply(this)));
            HolderBoth30.Invoke(this, Brands.GetBrandIcon(ServiceHolder037.Apply(Window)));
            ContentPanel.ApplyProfile(Window);
            // The handler is attached after ApplyProfile, so it is wired to a panel already bound
            // to Window.
            ContentPanel.AttachCancelHandler(new EventHandler(ActionCompleted));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    ComponentDisposer.Apply(components);
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ContentPanel = new ConfigurationPanel();
            ConstantHolder109.Invoke(this);
            StaticHolder092.Apply(ContentPanel, EmbeddedDataReader.ReadInt32(52756) != 0);
            ConstantHolder106.Apply(ContentPanel, (AutoSizeMode)EmbeddedDataReader.ReadInt32(52760));
            ServiceHolder107.Apply(ContentPanel, (DockStyle)EmbeddedDataReader.ReadInt32(52764));
            ZinniaHolder.Apply(ContentPanel, new Point((int)EmbeddedDataReader.ReadInt32(52768), (int)EmbeddedDataReader.ReadInt32(52772)));
            InstanceHolder133.Apply(ContentPanel, new Padding((int)EmbeddedDataReader.ReadInt32(52776)));
            CaptionSetter.Apply(ContentPanel, EmbeddedStringReader.ReadString(127571));
            EnvelopeHolder2.Apply(ContentPanel, new Size((int)EmbeddedDataReader.ReadInt32(52780), (int)EmbeddedDataReader.ReadInt32(52784)));
            ConstantHolder022.Apply(ContentPanel, (int)EmbeddedDataReader.ReadInt32(52788));
            FjordHolder.Invoke(this, new SizeF((float)EmbeddedDataReader.ReadSingle(52792), (float)EmbeddedDataReader.ReadSingle(52796)));
            AutoScaleModeSetter.Invoke(this, (AutoScaleMode)EmbeddedDataReader.ReadInt32(52800));
            SingletonHolder0932.Invoke(this, new Size((int)EmbeddedDataReader.ReadInt32(52804), (int)EmbeddedDataReader.ReadInt32(52808)));
            SingletonHolder08.Apply(ControlsAccessor.Invoke(this), ContentPanel);
            SingletonHolder753.Invoke(this, EmbeddedDataReader.ReadInt32(52812) != 0);
            ControlBoxBinder.Invoke(this, EmbeddedDataReader.ReadInt32(52816) != 0);
            CaptionSetter.Invoke(this, EmbeddedStringReader.ReadString(127700));
            Quarry2.Invoke(this, (FormStartPosition)EmbeddedDataReader.ReadInt32(52820));
            InstanceHolder93.Apply(this, EmbeddedStringReader.ReadString(127741));
            Isle2.Invoke(this, EmbeddedDataReader.ReadInt32(52824) != 0);
        }

        private void ActionCompleted(object sender, EventArgs e)
        {
            Holder90.Invoke(this);
        }
    }
}
