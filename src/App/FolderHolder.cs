namespace App {
  internal sealed class FolderHolder {
    internal static Microsoft.SharePoint.Client.Folder Folder;
  }


  internal sealed class SelectionHolder {
    internal static FolderItem Selection;
  }

  internal sealed class SessionHolder {
    internal static SessionHandle Session;
  }

  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.Guid("F5BC8FC5-536D-4F77-B852-FBC1356FDEB6")]
  [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal interface
      IShellNodeCollection {
    INodeParent Parent {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;
    }

    ITriggerCollection Root {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;
    }

    ITaskSettings Context {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;
    }

    string Label {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }

    ITaskPrincipal Folder {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;
    }

    IActionCollection Manager {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set;
    }

    string Title {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
      [param: System.Runtime.InteropServices.In]
      [param:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
    }
  }

  [System.Runtime.InteropServices.ComImport]
  [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("9C86F320-DEE3-4DD1-B972-A303F26B061E")]
  [System.Reflection.DefaultMember("Path")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal interface ITaskRecord {
    string Path {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
    }

    string Name {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
    }

    Microsoft.Win32.TaskScheduler.TaskState State {
      get;
    }

    bool IsEnabled {
      get;
      set;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IComEntry OpenFolder(
        [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object
                parameters);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IComEntry RegisterTask(
        [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object
                parameters,
        [System.Runtime.InteropServices.In] int flags,
        [System.Runtime.InteropServices.In] int sessionId,
        [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                string user);

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IComItemCollection GetInstance(
        int flags);

    System.DateTime LastRunTime {
      get;
    }

    int LastTaskResult {
      get;
    }

    int MissedRuns {
      get;
    }

    System.DateTime NextRunTime {
      get;
    }

    IShellNodeCollection Definition {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
    }

    string Xml {
      [return:
        System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetOutput(int securityInformation);

    void SetParameter(
        [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                string sddl,
        [System.Runtime.InteropServices.In] int flags);

    void Stop(int flags);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [System.Runtime.InteropServices.DispId(1610743825)]
    void GetRunTimes(
        [System.Runtime.InteropServices.In]
            ref SchedulerTypes.TimeRange pstStart,
        [System.Runtime.InteropServices.In]
            ref SchedulerTypes.TimeRange pstEnd,
        [System.Runtime.InteropServices.In]
        [System.Runtime.InteropServices.Out]
            ref uint pCount,
        [System.Runtime.InteropServices.In]
        [System.Runtime.InteropServices.Out]
            ref System.IntPtr pRunTimes);
  }

  internal sealed class
      NameListHolder {
    internal static System.Collections.Generic.List<string> Names;
  }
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
