/*
 * Handles MainForm actions for the sync configuration selected in the result grid. StartSync loads
 * the selected XML file as a file-sync or publish-model config and compares its mapping source and
 * target paths with a list filled by SplitRequirements. If too many paths match, it lists them in
 * a message box and stops; otherwise it hands the file to Program.ConfigureIntegration on the
 * shared integration field. The other handlers confirm and act on the selected config, act on the
 * pathTextBox folder, build a shell shortcut, toggle requirement flags kept in Program.Settings,
 * and count ListMenu entries.
 */
using Talnelia._360Sync.Platform;
using Talnelia._360Sync.Platform.Extension;
using Talnelia._360Sync.WindowsSync;
using IWshRuntimeLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace App
{
	internal sealed partial class MainForm : Form
	{
		/// <summary>
		/// At most one of the two config branches runs. The choice depends on whether the element
		/// FindKnownElement finds in the selected file equals the value derived from the
		/// ConfigPublishModel type handle.
		/// </summary>
		private void StartSync(object sender, EventArgs e)
		{
			string text = GetSelectedPath();
			if (text == null)
			{
				MessageDialogs.ShowWarning(EmbeddedStringReader.ReadString(47451), EmbeddedStringReader.ReadString(1152));
				return;
			}
			List<string> list = TaskSentinel05.Call();
			List<string> list2 = TaskSentinel05.Call();
			// After this call, list holds the paths that each branch checks against the mapping
			// source and target paths.
			SplitRequirements(out list2, out list);
			bool isPublishModel = StringMatcher.Equals2(FindKnownElement(text), SingletonHolder0084.Invoke(Sentinel054.FromGuid(ConfigPublishModelTypeHandle.GetTypeHandle())));
			if (!isPublishModel)
			{
				// If deserialization yields null, the InstanceHolder9.Call() object is used
				// instead, so the mapping queries below always have a config to read.
				ConfigFileSync configFileSync = XmlExtensions.FromXml<ConfigFileSync>(text, EmbeddedDataReader.ReadInt32(17116) != 0, EmbeddedDataReader.ReadInt32(17120) != 0) ?? InstanceHolder9.Call();
				// The selector delegates are created on first use, stored in static SelectorCache
				// fields, and reused on later calls.
				IEnumerable<string> enumerable = System.Linq.Enumerable.Select<ConfigFileSyncMapping, string>(Updater.Invoke(configFileSync), MainForm.SelectorCache.FileMappingSourcePath ?? (MainForm.SelectorCache.FileMappingSourcePath = new Func<ConfigFileSyncMapping, string>(MainForm.SelectorCache.Instance.GetFileMappingSource)));
				IEnumerable<string> enumerable2 = System.Linq.Enumerable.Select<ConfigFileSyncMapping, string>(Updater.Invoke(configFileSync), MainForm.SelectorCache.FileMappingTargetPath ?? (MainForm.SelectorCache.FileMappingTargetPath = new Func<ConfigFileSyncMapping, string>(MainForm.SelectorCache.Instance.GetFileMappingTarget)));
				// Intersect returns distinct values, so repeated mappings to one path count once.
				// For example, sources {a, a, b} with list {a, c} give {a}, a count of 1.
				List<string> list3 = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Intersect<string>(enumerable, list));
				List<string> list4 = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Intersect<string>(enumerable2, list));
				// A count above its threshold for either sources or targets cancels the sync
				// before the integration is configured.
				if (System.Linq.Enumerable.Count<string>(list3) > EmbeddedDataReader.ReadInt32(17124) || System.Linq.Enumerable.Count<string>(list4) > EmbeddedDataReader.ReadInt32(17128))
				{
					// Union also drops duplicates, so a path that is both a source and a target
					// appears once in the message.
					IEnumerable<string> enumerable3 = System.Linq.Enumerable.Union<string>(list3, list4);
					StringBuilder stringBuilder = InstanceHolder1294.Call();
					TaskSentinel103.Invoke(stringBuilder, EmbeddedStringReader.ReadString(47512));
					TaskSentinel103.Invoke(stringBuilder, EmbeddedStringReader.ReadString(14807));
					using (IEnumerator<string> enumerator = DaisyHolder.Invoke(enumerable3))
					{
						while (ConstantHolder1272.Invoke(enumerator))
						{
							string value = ProtectedSlotHolder029.Invoke(enumerator);
							// Each path is appended with the same suffix string, one entry per
							// matched path.
							TaskSentinel103.Invoke(stringBuilder, Aurora.Call(value, EmbeddedStringReader.ReadString(47706)));
						}
					}
					string text2 = Holder43.Invoke(stringBuilder);
					char[] separator = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(17132));
					separator[EmbeddedDataReader.ReadInt32(17136)] = (char)EmbeddedDataReader.ReadInt32(17140);
					separator[EmbeddedDataReader.ReadInt32(17144)] = (char)EmbeddedDataReader.ReadInt32(17148);
					// The built text and a two-character separator array go through CodecHolder,
					// and the result becomes the message body.
					string text3 = CodecHolder.Invoke(text2, separator);
					DialogResult dialogResult = MessageBoxInvoker.Call(this, text3, EmbeddedStringReader.ReadString(47711), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(17152), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(17156));
					// The method returns whichever button the user presses; dialogResult is not
					// read.
					return;
				}
				// Any exception thrown while configuring or starting the integration becomes an
				// error dialog instead of leaving the handler.
				try
				{
					Program.ConfigureIntegration(integration, text, EmbeddedDataReader.ReadInt32(17160) != 0, EmbeddedDataReader.ReadInt32(17164) != 0);
					InstanceHolder010.Invoke(integration, EmbeddedDataReader.ReadInt32(17168) != 0);
					return;
				}
				catch (Exception ex)
				{
					MessageDialogs.ShowError(WrenchHolder.Invoke(ex), EmbeddedStringReader.ReadString(14260));
					return;
				}
			}
			// This branch mirrors the file-sync branch but uses the publish-model config and
			// mapping types, and ends with DefaultHolder41 instead of InstanceHolder010.
			if (isPublishModel)
			{
				// A null result falls back to DefaultPublishModelConfig.Call(), like the file-sync
				// branch.
				ConfigPublishModel configPublishModel = XmlExtensions.FromXml<ConfigPublishModel>(text, EmbeddedDataReader.ReadInt32(17172) != 0, EmbeddedDataReader.ReadInt32(17176) != 0) ?? DefaultPublishModelConfig.Call();
				IEnumerable<string> enumerable4 = System.Linq.Enumerable.Select<ConfigPublishModelMapping, string>(InstanceHolder1093.Invoke(configPublishModel), MainForm.SelectorCache.PublishMappingSourcePath ?? (MainForm.SelectorCache.PublishMappingSourcePath = new Func<ConfigPublishModelMapping, string>(MainForm.SelectorCache.Instance.GetPublishMappingSource)));
				IEnumerable<string> enumerable5 = System.Linq.Enumerable.Select<ConfigPublishModelMapping, string>(InstanceHolder1093.Invoke(configPublishModel), MainForm.SelectorCache.PublishMappingTargetPath ?? (MainForm.SelectorCache.PublishMappingTargetPath = new Func<ConfigPublishModelMapping, string>(MainForm.SelectorCache.Instance.GetPublishMappingTarget)));
				List<string> list5 = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Intersect<string>(enumerable4, list));
				List<string> list6 = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Intersect<string>(enumerable5, list));
				// These thresholds are read from different offsets than the file-sync ones, so the
				// two branches can have different limits.
				if (System.Linq.Enumerable.Count<string>(list5) > EmbeddedDataReader.ReadInt32(17180) || System.Linq.Enumerable.Count<string>(list6) > EmbeddedDataReader.ReadInt32(17184))
				{
					IEnumerable<string> enumerable6 = System.Linq.Enumerable.Union<string>(list5, list6);
					StringBuilder stringBuilder2 = InstanceHolder1294.Call();
					TaskSentinel103.Invoke(stringBuilder2, EmbeddedStringReader.ReadString(47512));
					TaskSentinel103.Invoke(stringBuilder2, EmbeddedStringReader.ReadString(14807));
					using (IEnumerator<string> enumerator2 = DaisyHolder.Invoke(enumerable6))
					{
						while (ConstantHolder1272.Invoke(enumerator2))
						{
							string value2 = ProtectedSlotHolder029.Invoke(enumerator2);
							TaskSentinel103.Invoke(stringBuilder2, Aurora.Call(value2, EmbeddedStringReader.ReadString(47706)));
						}
					}
					string text4 = Holder43.Invoke(stringBuilder2);
					char[] separator2 = CharArrayFactory.CreateArray(EmbeddedDataReader.ReadInt32(17188));
					separator2[EmbeddedDataReader.ReadInt32(17192)] = (char)EmbeddedDataReader.ReadInt32(17196);
					separator2[EmbeddedDataReader.ReadInt32(17200)] = (char)EmbeddedDataReader.ReadInt32(17204);
					string text5 = CodecHolder.Invoke(text4, separator2);
					DialogResult dialogResult2 = MessageBoxInvoker.Call(this, text5, EmbeddedStringReader.ReadString(47711), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(17208), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(17212));
					return;
				}
				// No return is needed here because this is the last statement in the method.
				try
				{
					Program.ConfigureIntegration(integration, text, EmbeddedDataReader.ReadInt32(17216) != 0, EmbeddedDataReader.ReadInt32(17220) != 0);
					DefaultHolder41.Invoke(integration, EmbeddedDataReader.ReadInt32(17224) != 0);
				}
				catch (Exception ex2)
				{
					MessageDialogs.ShowError(WrenchHolder.Invoke(ex2), EmbeddedStringReader.ReadString(14260));
				}
			}
		}

		private void OpenConfigFile(object sender, EventArgs e)
		{
			string text = GetSelectedPath();
			// The confirmation text joins a format string with a cell value. The cell comes from a
			// ResultGrid row chosen by an embedded index and is looked up by Messages.LookupKey11.
			// SingletonHolder0904 runs on the selected path only when the user confirms.
			if (text != null && MessageDialogs.Confirm(InstanceHolder11.Call(EmbeddedStringReader.ReadString(47740), Holder43.Invoke(InstanceHolder1342.Invoke(ConstantHolder94.Invoke(RowCellsAccessor.Invoke(Yew.Invoke(DashboardHolder.Invoke(ResultGrid), EmbeddedDataReader.ReadInt32(17228))), MainForm.Messages.LookupKey11)))), EmbeddedStringReader.ReadString(14778)))
			{
				SingletonHolder0904.Call(text);
			}
			// The grid is reloaded after every call, even when nothing is selected or the user
			// declines.
			LoadConfigRows();
		}

		private void OpenSourceFolder(object sender, EventArgs e)
		{
			// Nothing happens when StringValidator accepts the pathTextBox text. Otherwise that
			// text is passed to ConstantHolder065, and a notice naming ResultGroup's text follows.
			if (StringValidator.Call(InstanceHolder019.Invoke(pathTextBox)))
			{
				return;
			}
			ConstantHolder065.Call(InstanceHolder019.Invoke(pathTextBox));
			MessageDialogs.ShowNotice(InstanceHolder11.Call(EmbeddedStringReader.ReadString(47878), InstanceHolder019.Invoke(ResultGroup)), EmbeddedStringReader.ReadString(15433));
		}

		private void CreateStartupShortcut(object sender, EventArgs e)
		{
			// Uses the same pathTextBox guard as OpenSourceFolder.
			if (StringValidator.Call(InstanceHolder019.Invoke(pathTextBox)))
			{
				return;
			}
			// The name derived from the selected path is used in the shortcut file path and in the
			// closing notice.
			string text = DefaultHolder55.Call(GetSelectedPath());
			// The shell object is created from a COM class id read as a string, then cast to
			// WshShell.
			WshShell wshShell = WshShellCaster.CastToWshShell(DefaultHolder25.Call(Holder442.Call(new Guid(EmbeddedStringReader.ReadString(47943)))));
			// The dynamic call site that converts the created shortcut to IWshShortcut is built
			// once and cached in a static field.
			if (MainForm.BindingSites.ShortcutCreatorSite == null)
			{
				MainForm.BindingSites.ShortcutCreatorSite = Slot42.Call(SingletonHolder079.Call((Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags)EmbeddedDataReader.ReadInt32(17232), Sentinel054.FromGuid(WshShortcutTypeHandleHelper.GetTypeHandle()), Sentinel054.FromGuid(CabaTypeHandleProvider.GetTypeHandle())));
			}
			// The shortcut path joins a special-folder path with the derived name plus a suffix.
			IWshShortcut iWshShortcut = StaticHolder65.Invoke(MainForm.BindingSites.ShortcutCreatorSite.Target, MainForm.BindingSites.ShortcutCreatorSite, DefaultHolder10.Invoke(wshShell, InstanceHolder382.Call(SharedHolder119.Call((Environment.SpecialFolder)EmbeddedDataReader.ReadInt32(17236)), Aurora.Call(text, EmbeddedStringReader.ReadString(12293)))));
			// Both items of the selection tuple are written onto the shortcut, one through each
			// setter call.
			Tuple<string, string> tuple = ReadSelection(EmbeddedDataReader.ReadInt32(17240) != 0);
			NettleHolder.Invoke(iWshShortcut, SingletonHolder452.Invoke(tuple));
			Quarry.Invoke(iWshShortcut, TupleSecondAccessor.Invoke(tuple));
			IWshShortcut iWshShortcut2 = iWshShortcut;
			// The directory value is computed from a value read back from the shortcut itself.
			ShortcutDirectorySetter.Invoke(iWshShortcut2, MerlinHolder.Call(AbidingAnchor.Invoke(iWshShortcut2)));
			DefaultHolder53.Invoke(iWshShortcut);
			MessageDialogs.ShowNotice(InstanceHolder11.Call(EmbeddedStringReader.ReadString(48016), text), EmbeddedStringReader.ReadString(15433));
		}

		private void ToggleRequirement(object sender, EventArgs e)
		{
			ToolStripMenuItem toolStripMenuItem = ToolStripMenuItemCaster.CastToToolStripMenuItem(sender);
			// The menu item's Tag holds a Requirements flag, and its ulong value becomes the XOR
			// mask below.
			ulong num = (ulong)(IntegrationExtensions.Requirements)MenuItemTagAccessor.Invoke(toolStripMenuItem);
			// When KudzuHolder reports this flag for the sync context, only a message is shown and
			// the settings stay unchanged, but the menus are still refreshed below.
			if (KudzuHolder.Invoke(InstanceHolder32.Invoke(Program.SyncContext), (IntegrationExtensions.Requirements)MenuItemTagAccessor.Invoke(toolStripMenuItem)))
			{
				DialogResult dialogResult = MessageBoxInvoker.Call(this, EmbeddedStringReader.ReadString(48141), EmbeddedStringReader.ReadString(48437), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(17244), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(17248));
			}
			else if (CountCheckedItems() == 0)
			{
				DialogResult dialogResult2 = MessageBoxInvoker.Call(this, EmbeddedStringReader.ReadString(48474), EmbeddedStringReader.ReadString(46817), (MessageBoxButtons)EmbeddedDataReader.ReadInt32(17252), (MessageBoxIcon)EmbeddedDataReader.ReadInt32(17256));
				DefaultHolder078.Invoke(toolStripMenuItem, EmbeddedDataReader.ReadInt32(17260) != 0);
				return;
			}
			else
			{
				ApplicationSettings settings = Program.Settings;
				// XOR flips exactly the bits in num. For example, settings 0b0101 with num 0b0100
				// give 0b0001, and a second toggle restores 0b0101. The result is saved at once.
				InstanceHolder452.Invoke(settings, Quiver.Invoke(settings) ^ num);
				Program.Settings.Save();
			}
			// Refresh runs after the blocked case and after a successful toggle. Session is
			// updated only when one exists.
			RefreshRequirementMenus();
			PopulateMenu(toolStripMenuItem);
			if (Session != null)
			{
				ConstantHolder1132.Invoke(Session);
			}
		}

		/// <summary>
		/// Counts ListMenu entries for which InstanceHolder0244 returns false. The start value and
		/// the step are both read from embedded data.
		/// </summary>
		private int CountCheckedItems()
		{
			int num = EmbeddedDataReader.ReadInt32(17264);
			IEnumerator enumerator = Slot75.Invoke(SharedHolder812.Invoke(ListMenu));
			try
			{
				while (ConstantHolder1272.Invoke(enumerator))
				{
					if (!InstanceHolder0244.Invoke(ToolStripMenuItemCaster.CastToToolStripMenuItem(EnumeratorCurrent.Invoke(enumerator))))
					{
						num += EmbeddedDataReader.ReadInt32(17268);
					}
				}
			}
			finally
			{
				// The enumerator is disposed in finally when it implements IDisposable, even if
				// the loop throws.
				IDisposable disposable = DisposableTryCast.TryCast(enumerator);
				if (disposable != null)
				{
					ComponentDisposer.Invoke(disposable);
				}
			}
			return num;
		}
	}
}
