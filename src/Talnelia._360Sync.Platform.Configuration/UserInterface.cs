using System;
using System.Drawing;
using System.Windows.Forms;

namespace Talnelia._360Sync.Platform.Configuration {
  public static class UserInterface 
  {
    /// <summary>
    /// The background color for highlighted buttons. (Button highlighting is done when the mouse
    /// hovers over a button.)
    /// </summary>
    public static Color ButtonHighlightBackground
    {
      get 
      {
        return Color.FromArgb( 233, 150, 122 /* = DarkSalmon */);
      }
    }


    /// <summary>
    /// Create a progress dialog in the form of System.Windows.Forms.Form, and apply the standard 
    /// properties and colors.
    /// </summary>
    public static Form CreateProgressDialog( Image image, out Action<string> updateText )
    {
      Label algorithmLabel;
      var form = new Form
      {
        BackColor = SystemColors.Control,
        FormBorderStyle = FormBorderStyle.FixedToolWindow,
        StartPosition = FormStartPosition.CenterScreen,
        ClientSize = new Size( width: 400, height: 230 ) 
      };

      var bannerPanel = new Panel
      {
        Dock = DockStyle.Top,
        BorderStyle = BorderStyle.None,
        BackColor = SystemColors.Window
      };
      form.Controls.Add( bannerPanel );

      PictureBox logo = null;
      if (image != null)
      {
        logo = new PictureBox
        {
          Dock = DockStyle.Top,
          Image = image,
          SizeMode = PictureBoxSizeMode.AutoSize
        };
        // Compute padding to achieve sense of margin
        int margin = Math.Abs( (form.Width - logo.Width)/2 );
        // Padding yields a border around the image while keeping the image
        // itself unbothered by the border.
        logo.Padding = new Padding(
          left: margin,
          top: 10,
          right: margin,
          bottom: 10
        );
        bannerPanel.Controls.Add( logo );
      }

      algorithmLabel = new Label
      {
        Visible = true,
        BackColor = Color.Transparent,
        Dock = DockStyle.Top,
        Padding = new Padding(
          left: logo != null ? (logo.Right + 5) : 5,
          top: 5,
          right: 5,
          bottom: 5 ),
        TextAlign = ContentAlignment.MiddleLeft,
        Font = new Font( SystemFonts.CaptionFont.FontFamily, 9F, FontStyle.Italic ),
        Text = ""
      };

      bannerPanel.Controls.Add( algorithmLabel );

      updateText = (text) => 
      {
        algorithmLabel.Text = text;
        Application.DoEvents();
      };

      return form;
    }
  }
}
