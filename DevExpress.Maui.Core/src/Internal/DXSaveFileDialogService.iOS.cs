/*
 * Saves a stream by handing a temporary copy to the iOS document picker in export mode. The stream
 * is rewound when it is seekable and copied to a temp file named after the requested file name.
 * The picker is then shown from the key window's root controller. A nested delegate turns the
 * picker's callbacks into a task: true when a destination is picked, false on cancel. The temp
 * file is deleted once that task ends or throws.
 */
using System;
using Foundation;
using MobileCoreServices;
using static UIKit.UIDocumentPickerDelegate;
using System.Threading.Tasks;
using System.IO;
using UIKit;
using DevExpress.Utils;
namespace DevExpress.Maui.Core.Internal {
	internal class DXSaveFileDialogService : IDXSaveFileDialogService {
		static readonly string[] defaultUtis = new string[]
		{
			UTType.Content, UTType.Item, "public.data"
		};
		async Task<bool> PlatformSaveAsync(Stream stream, string fileName, Microsoft.Maui.Storage.PickOptions options) {
			string tempPath = Path.Combine(Path.GetTempPath(), fileName);
			NSUrl url = NSUrl.FromFilename(tempPath);
			var tempFileStream = File.Create(tempPath);
			try {
				if(stream.CanSeek)
					stream.Position = 0;
				await stream.CopyToAsync(tempFileStream);
				// Closing before the picker opens flushes every copied byte to the file the picker
				// will export.
				tempFileStream.Close();
				try {
					var selectedFileName = new TaskCompletionSource<bool>();
					using(UIDocumentPickerViewController documentPicker = new UIDocumentPickerViewController(url, UIDocumentPickerMode.ExportToService)) {
						using(SavePickerDelegate pickerDelegate = new SavePickerDelegate(selectedFileName)) {
							documentPicker.Delegate = pickerDelegate;
							UIApplication.SharedApplication.KeyWindow.RootViewController.PresentViewController(documentPicker, true, null);
							// Awaiting inside both using blocks keeps the picker and its delegate
							// alive until the user answers; only then does the inner finally
							// delete the temp file.
							return await selectedFileName.Task;
						}
					}
				} finally {
					File.Delete(tempPath);
				}
			}
			finally {
				tempFileStream?.Dispose();
			}
		}
		public Task<bool> SaveAsync(Stream stream, string fileName, Microsoft.Maui.Storage.PickOptions options) {
			Guard.ArgumentNotNull(stream, nameof(stream));
		   return PlatformSaveAsync(stream, fileName, options);
		}
		/// <summary>
		/// Each picker callback completes the shared task, which wakes the awaiting save call.
		/// </summary>
		class SavePickerDelegate : UIDocumentPickerDelegate {
			readonly TaskCompletionSource<bool> tcs;
			public SavePickerDelegate(TaskCompletionSource<bool> tcs) {
				this.tcs = tcs;
			}
			public override void WasCancelled(UIDocumentPickerViewController controller) {
				tcs.SetResult(false);
			}
			public override void DidPickDocument(UIDocumentPickerViewController controller, NSUrl url) {
				tcs.SetResult(true);
			}
		}
	}
}
