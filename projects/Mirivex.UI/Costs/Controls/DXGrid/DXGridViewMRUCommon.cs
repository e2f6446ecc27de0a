/*
 * Implements the open and save menu for grid layouts. A serializer's layout string is saved as a
 * gzip-compressed UTF-8 file and read back the same way. Saved files are kept in a registry-backed
 * most-recently-used list. The submenu gets buttons for those files when it opens and loses them
 * when it closes. Callers pass in the dialogs, the MRU manager and the serializer factories, so
 * the same code serves any grid. A null MRU manager turns the list off but still allows saving and
 * opening.
 */
namespace Costs.Controls.DXGrid {
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Text;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using Costs.Statistic;
	using static Costs.Statistic.StatisticEvents.UIUsage;
	using Mirivex.Clr;
	using Mirivex.Clr.Collections;
	using Mirivex.Controls.DXGrid;
	using Mirivex.Controls.Utility;

	public static class DXGridViewMRUCommon {
		public static void barButtonItemSaveViewAs_ItemClick(IWin32Window owner, 
			SaveFileDialog saveFileDialog, DxGridViewMruManager mruManager, 
			Func<DXGridStateSerializer> getStateSerializer, Func<DXGridStateSerializerForStat> getStateSerializerForStat) {
			if (saveFileDialog.ShowDialog(owner) != DialogResult.OK) return;
			// The state is serialized before the file is opened, so a failing serializer leaves
			// the chosen file untouched.
			string state = getStateSerializer().SerializeState();

			using (Stream stream = saveFileDialog.OpenFile()) {
				// The writer is innermost, so disposing it flushes the text into the gzip stream,
				// which then writes its final block before the file closes.
				using (var gzipStream = new GZipStream(stream, CompressionMode.Compress)) {
					using (var writer = new StreamWriter(gzipStream, Encoding.UTF8)) {
						writer.Write(state);
					}
				}
			}

			// The usage event records the layout from a separate statistics serializer, together
			// with the file name.
			Statistics.Event(new GridSettingsSaved {
				Grid = getStateSerializerForStat().SerializeState(),
				FileName = saveFileDialog.FileName
			});
			// The file is pushed onto the list only after the write has succeeded.
			mruManager?.Push(saveFileDialog.FileName);
		}

		public static void barButtonItemOpenView_ItemClick(
			IWin32Window owner,
			OpenFileDialog openFileDialog,
			Func<DXGridStateSerializer> getStateSerializer,
			object sender,
			ItemClickEventArgs e) {
			if (openFileDialog.ShowDialog(owner) != DialogResult.OK) return;
			RestoreView(openFileDialog.FileName, getStateSerializer);
		}

		public static void RestoreView(string fileName, Func<DXGridStateSerializer> getStateSerializer) {
			using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
				using (var gzipStream = new GZipStream(stream, CompressionMode.Decompress)) {
					// With no encoding given, StreamReader detects a byte-order mark and otherwise
					// reads UTF-8, which matches what the save writes.
					using (var reader = new StreamReader(gzipStream)) {
						getStateSerializer().DeserializeState(reader.ReadToEnd());
					}
				}
			}
		}

		public static void barSubItemОткрытьСохранить_Popup(
			IWin32Window owner,
			DxGridViewMruManager mruManager,
			Func<DXGridStateSerializer> getStateSerializer,
			BarManager barManager,
			BarSubItem barSubItemОткрытьСохранить,
			object sender,
			EventArgs e) {
			if (mruManager == null) return;

			var num = 0;
			// Each file becomes a button tagged with its MruItem. The tag gives the click handler
			// the file name and marks the button for removal on close-up.
			foreach (MruItem mruItem in mruManager.GetMruList(false).WithEnumerable()) {
				var barItem = new BarButtonItem(barManager, EllipsisPath(mruItem.FileName, 79)) { Tag = mruItem };
				barItem.ItemClick += (s, ee) => {
					var fileName = ((MruItem) ee.Item.Tag).FileName;
					// A file that no longer exists is dropped from the list and reported instead
					// of opened.
					if (!File.Exists(fileName)) {
						mruManager.Delete(fileName);
						MessageBox.Show(owner, "Файл был удален");
						return;
					}
					RestoreView(fileName, getStateSerializer);
				};
				// Only the first file link begins a group, so a single separator sits between the
				// fixed items and the file list.
				barSubItemОткрытьСохранить.ItemLinks.Add(barItem, num == 0);
				num++;
			}
		}

		/// <summary>
		/// Keeps the head and tail of a long path around the ellipsis. With maxLength 79 and the
		/// five-character default, a 100-character path keeps its first 34 characters and adds the
		/// ellipsis (39 so far). It then adds the last 39 characters, giving 78.
		/// </summary>
		public static string EllipsisPath(string value, int maxLength, string ellipsis = " ... ") {
			if (value.Length <= maxLength) {
				return value;
			}

			string start = value.Substring(0, maxLength/2 - ellipsis.Length);
			start += ellipsis;

			string end = value.Substring(value.Length - start.Length);
			return start + end;
		}

		public static void barSubItemОткрытьСохранить_CloseUp(BarSubItem barSubItemОткрытьСохранить, object sender,
			EventArgs e) {
			//Make sure a menu only builds the MFU list, never the entire list
			for (var i = barSubItemОткрытьСохранить.ItemLinks.Count - 1; i >= 0; --i) {
				var itemLink = barSubItemОткрытьСохранить.ItemLinks[i];
				// Only links created on popup carry an MruItem tag, so the fixed items stay. The
				// loop runs backwards so that each removal does not shift the links still to be
				// visited.
				if (!(itemLink.Item?.Tag is MruItem)) continue;
				barSubItemОткрытьСохранить.ItemLinks.RemoveAt(i);
				itemLink.Dispose();
			}
		}

		/// <summary>
		/// Creates the manager for the key and shows the submenu. An empty key or a failed creation
		/// hides the submenu and returns null, except that in design mode the exception is
		/// rethrown.
		/// </summary>
		public static DxGridViewMruManager SetMruRegKey(string value,  BarSubItem barSubItemОткрытьСохранить, bool designMode) {
			if (!value.IsNullOrEmpty()) {
				try {
					var innerValue = new DxGridViewMruManager(value, true);
					barSubItemОткрытьСохранить.SetVisible(true);
					return innerValue;
				}
				catch {
					if (designMode) throw;
				}
			}
			barSubItemОткрытьСохранить.SetVisible(false);
			return null;
		}
	}
}
