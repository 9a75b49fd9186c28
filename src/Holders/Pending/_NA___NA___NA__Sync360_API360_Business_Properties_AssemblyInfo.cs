
namespace App
{
  internal interface IPanelView {
    PropertyEditor Owner {
      get;
      set;
    }

    System.Windows.Forms.Control HostControl {
      get;
    }

    System.Drawing.Color HighlightColor {
      get;
      set;
    }

    System.Collections.Generic.IEnumerable<LabelInputBinding> GetChildren();

    void Refresh();

    bool IsReady();
  }
}
