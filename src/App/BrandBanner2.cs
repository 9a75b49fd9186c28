/*
 * A banner control that shows a docked picture box over a panel painted with a gradient, with most
 * layout values, flags and names read from embedded data by offset. The constructor stores the
 * click flag, builds both child controls, then hooks up the picture's click handler, which may
 * open a brand website.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace App
{
	internal sealed class BrandBanner2 : UserControl
	{
		public BrandBanner2()
        {
            this.openWebsiteOnClick = (EmbeddedDataReader.ReadInt32(39468) != 0);
			Holder87.Invoke(this, EmbeddedDataReader.ReadInt32(39472) != 0);
			this.InitializeComponent();
			// The handler is attached only after InitializeComponent, because pictureBox is still
			// null before that call.
			this.pictureBox.Click += this.OnPictureClick;
		}

        [Browsable(true)]
		[Description("Specifies if the Brightline website should be opened in a browser when one of the graphics are clicked on.")]
		public bool OpenWebsiteOnClick
		{
			get
			{
				return this.openWebsiteOnClick;
			}
			set
			{
				this.openWebsiteOnClick = value;
			}
		}

		private void OnPictureClick(object sender, EventArgs e)
        {
            // The website opens only when TaskSentinel88 returns true for this control.
            if (TaskSentinel88.Invoke(this))
			{
				Brands.OpenWebsite((Brands.Brand)EmbeddedDataReader.ReadInt32(39356));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			// The base class is disposed whether or not disposing is true.
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {

			this.gradientPanel = new GradientPanel();
			this.pictureBox=new PictureBox();
			((ISupportInitialize)this.pictureBox).BeginInit();
			this.SuspendLayout();
			this.gradientPanel.Anchor = ((AnchorStyles)EmbeddedDataReader.ReadInt32(39360));
			this.gradientPanel.BackColor = StaticHolder004.Invoke();
			this.gradientPanel.Location = new Point(EmbeddedDataReader.ReadInt32(39364), EmbeddedDataReader.ReadInt32(39368));
			this.gradientPanel.Margin = new Padding(EmbeddedDataReader.ReadInt32(39372));
			this.gradientPanel.Name = EmbeddedStringReader.ReadString(63837);
            this.gradientPanel.Size = new Size(EmbeddedDataReader.ReadInt32(39376), EmbeddedDataReader.ReadInt32(39380));
            this.gradientPanel.TabIndex = EmbeddedDataReader.ReadInt32(39384);
			this.pictureBox.BackColor = ColorHolder.Invoke();
			this.pictureBox.Dock = ((DockStyle)EmbeddedDataReader.ReadInt32(39388));
			this.pictureBox.Image = ValueHolder083.Invoke();
			this.pictureBox.Location = new Point(EmbeddedDataReader.ReadInt32(39392), EmbeddedDataReader.ReadInt32(39396));
			this.pictureBox.Margin = new Padding(EmbeddedDataReader.ReadInt32(39400));
			this.pictureBox.Name = EmbeddedStringReader.ReadString(64178);
            this.pictureBox.Padding = new Padding(EmbeddedDataReader.ReadInt32(39404), EmbeddedDataReader.ReadInt32(39408), EmbeddedDataReader.ReadInt32(39412), EmbeddedDataReader.ReadInt32(39416));
            this.pictureBox.Size = new Size(EmbeddedDataReader.ReadInt32(39420), EmbeddedDataReader.ReadInt32(39424));
            this.pictureBox.SizeMode = ((PictureBoxSizeMode)EmbeddedDataReader.ReadInt32(39428));
			this.pictureBox.TabIndex = EmbeddedDataReader.ReadInt32(39432);
			this.pictureBox.TabStop = (EmbeddedDataReader.ReadInt32(39436) != 0);
			this.AutoScaleDimensions = new SizeF(EmbeddedDataReader.ReadSingle(39440), EmbeddedDataReader.ReadSingle(39444));
			this.AutoScaleMode = (AutoScaleMode)EmbeddedDataReader.ReadInt32(39448);
			this.BackColor = InstanceHolder0963.Invoke();
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.gradientPanel);
			this.Margin = new Padding(EmbeddedDataReader.ReadInt32(39452));
			this.Name = EmbeddedStringReader.ReadString(64211);
            this.Size = new Size(EmbeddedDataReader.ReadInt32(39456), EmbeddedDataReader.ReadInt32(39460));
			((ISupportInitialize)this.pictureBox).EndInit();
			this.ResumeLayout(EmbeddedDataReader.ReadInt32(39464) != 0);

		}

		private bool openWebsiteOnClick;

		private IContainer components;

		private GradientPanel gradientPanel;

		private PictureBox pictureBox;
	}

	internal sealed class GradientPanel : Panel
	{
		public GradientPanel()
		{
			Holder87.Invoke(this, EmbeddedDataReader.ReadInt32(39492) != 0);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Rectangle value = TidyToken.Invoke(this);
			// The gradient is painted only when both values derived from the rectangle are above
			// their embedded thresholds; otherwise nothing is painted.
			if (StaticHolder1152.Invoke(ref value) > EmbeddedDataReader.ReadInt32(39476))
			{
				value = TidyToken.Invoke(this);
				if (InstanceHolder038.Invoke(ref value) > EmbeddedDataReader.ReadInt32(39480))
				{
					Brush brush = new LinearGradientBrush(TidyToken.Invoke(this), Brands.GetBrandColor((Brands.Brand)EmbeddedDataReader.ReadInt32(39484)), InstanceHolder0963.Invoke(), (LinearGradientMode)EmbeddedDataReader.ReadInt32(39488));
					// The finally block disposes the brush even if the fill throws.
					try
					{
						InstanceHolder0282.Run(ProtectedSlotHolder058.Run(e), brush, TidyToken.Invoke(this));
					}
					finally
					{
						if (brush != null)
						{
							brush.Dispose();
						}
					}
				}
			}
		}
	}
}
