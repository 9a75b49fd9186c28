/*
 * Hosts an ActivationForm in a form whose size, title and icon come from the given LicenseManager,
 * set up the same way as PreviewDialog. InitializeComponent creates ContentPanel and sets its
 * layout from embedded data. The constructor then passes the panel the manager, the status
 * restrictions, the close-button flag and an optional starting status. The panel's register event
 * leads back into ActionCompleted.
 */
namespace App
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    internal sealed class ReportDialog : Form
    {
        private IContainer components = null;
        public ActivationForm ContentPanel;

        /// <summary>
        /// Every extra parameter has a default, so ReportDialog(Window) alone is valid:
        /// restrictions null, cancel allowed, InitialBreadCrumb null.
        /// </summary>
        public ReportDialog(LicenseManager Window, IEnumerable<int> StatusDropdownRestrictionsByFileStatus = null, bool AllowCancelButtonOnCloseBtn = true, string InitialBreadCrumb = null)
        {
            InitializeComponent();
            var preferredNavigatorSize = InstanceHolder1234.Invoke(new ActivationForm());
            OutletRegistry.Invoke(this, new Size(Nectar.Invoke(ref preferredNavigatorSize), Sentinel090.Invoke(ref preferredNavigatorSize)));
            InstanceHolder93.Apply(this, BodyBuilder.Invoke(Brands.GetBrandName(ServiceHolder037.Apply(Window)), EmbeddedStringReader.ReadString(3633), InstanceHolder019.Apply(this)));
            HolderBoth30.Invoke(this, Brands.GetBrandIcon(ServiceHolder037.Apply(Window)));
            ContentPanel.SetLicense(Window, StatusDropdownRestrictionsByFileStatus);
            TaskSentinel22.Apply(ContentPanel.actionButton, AllowCancelButtonOnCloseBtn);
            ContentPanel.AddRegisterHandler(new EventHandler(ActionCompleted));
            // SetStatus runs only when StringValidator.Invoke returns false for the value.
            if (!StringValidator.Invoke(InitialBreadCrumb))
                ContentPanel.SetStatus(InitialBreadCrumb);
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
            ContentPanel = new ActivationForm();
            ConstantHolder109.Invoke(this);
            ConstantHolder106.Apply(ContentPanel, (AutoSizeMode)EmbeddedDataReader.ReadInt32(52684));
            Legend.Apply(ContentPanel, (ImageLayout)EmbeddedDataReader.ReadInt32(52688));
            ColorBinder.Apply(ContentPanel, SingletonHolder0982.Invoke());
            ServiceHolder107.Apply(ContentPanel, (DockStyle)EmbeddedDataReader.ReadInt32(52692));
            ZinniaHolder.Apply(ContentPanel, new Point((int)EmbeddedDataReader.ReadInt32(52696), (int)EmbeddedDataReader.ReadInt32(52700)));
            InstanceHolder133.Apply(ContentPanel, new Padding((int)EmbeddedDataReader.ReadInt32(52704)));
            CaptionSetter.Apply(ContentPanel, EmbeddedStringReader.ReadString(127571));
            EnvelopeHolder2.Apply(ContentPanel, new Size((int)EmbeddedDataReader.ReadInt32(52708), (int)EmbeddedDataReader.ReadInt32(52712)));
            ConstantHolder022.Apply(ContentPanel, (int)EmbeddedDataReader.ReadInt32(52716));
            FjordHolder.Invoke(this, new SizeF((float)EmbeddedDataReader.ReadSingle(52720), (float)EmbeddedDataReader.ReadSingle(52724)));
            AutoScaleModeSetter.Invoke(this, (AutoScaleMode)EmbeddedDataReader.ReadInt32(52728));
            SingletonHolder0932.Invoke(this, new Size((int)EmbeddedDataReader.ReadInt32(52732), (int)EmbeddedDataReader.ReadInt32(52736)));
            SingletonHolder08.Apply(ControlsAccessor.Invoke(this), ContentPanel);
            SingletonHolder753.Invoke(this, EmbeddedDataReader.ReadInt32(52740) != 0);
            ControlBoxBinder.Invoke(this, EmbeddedDataReader.ReadInt32(52744) != 0);
            CaptionSetter.Invoke(this, EmbeddedStringReader.ReadString(127600));
            Quarry2.Invoke(this, (FormStartPosition)EmbeddedDataReader.ReadInt32(52748));
            InstanceHolder93.Apply(this, EmbeddedStringReader.ReadString(127643));
            Isle2.Invoke(this, EmbeddedDataReader.ReadInt32(52752) != 0);
        }

        private void ActionCompleted(object sender, EventArgs e)
        {
            Holder90.Invoke(this);
        }
    }
}
