using System.Collections.Generic;
using System.Windows.Forms;
using Talnelia.Asite.Dto.Workspace;

namespace App
{
	internal static class InstanceHolder133
	{
		internal static void Invoke(Control control, Padding value) { control.Margin = value; }
		internal static void Call(Control control, Padding value) { control.Margin = value; }
		internal static void Apply(Control control, Padding value) { control.Margin = value; }
	}

	internal static class SelectedValueReader
	{
		internal static object Invoke(ListControl control) { return control.SelectedValue; }
	}

	// WorkspaceControl's own members
	internal static class Holder952
	{
		internal static AsiteSession2 Call(WorkspaceControl control) { return control._connection; }
	}

	internal static class EngineHolder
	{
		internal static Dictionary<string, string> Call(WorkspaceControl control) { return control._workspaceCache; }
	}

	internal static class SingletonHolder0802
	{
		internal static string Call(WorkspaceControl control) { return control.ProjectId; }
	}

	internal static class SelectionSetter
	{
		internal static void Call(WorkspaceControl control, string value) { control.ProjectId = value; }
	}

	internal static class FolderContextReader
	{
		internal static string Call(WorkspaceControl control) { return control.FolderId; }
	}

	internal static class TaskSentinel15
	{
		internal static void Call(WorkspaceControl control, string value) { control.FolderId = value; }
	}

	internal static class StringMapHolder
	{
		internal static Dictionary<string, string> Current;
	}

	internal static class SingletonHolder022
	{
		internal static string Invoke(AsiteWorkspace workspace) { return workspace.Workspace_Name; }
	}
}
