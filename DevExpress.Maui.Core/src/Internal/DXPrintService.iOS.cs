/*
 * Prints either a stream or an existing file through the iOS system print dialog. The stream
 * overload rewinds the stream when it can and copies it to a fixed file name in the cache
 * directory. It then prints that file through the path overload and deletes it in a finally block,
 * even when printing throws. The path overload checks that the file opens and falls back to a
 * default job title before it sets up the shared print controller.
 */
using Foundation;
using System;
using System.IO;
using System.Threading.Tasks;
using UIKit;
using DevExpress.Utils;

namespace DevExpress.Maui.Core.Internal {
	class DXPrintService : IDXPrintService {
		const string printDocumentName = "printDocument";
		const string defaultPrintJobTitle = "Print Document";
		async Task<bool> PlatformPrintAsync(string filePath, string jobTitle) {
			var url = NSUrl.FromFilename(filePath);
			var printInfo = UIPrintInfo.PrintInfo;
			printInfo.OutputType = UIPrintInfoOutputType.General;
			printInfo.JobName = jobTitle;
			var printController = UIPrintInteractionController.SharedPrintController;
			printController.PrintInfo = printInfo;
			printController.PrintingItem = url;
			printController.ShowsPageRange = true;
			// The Completed flag of the controller's result becomes the returned value.
			return (await printController.PresentAsync(animated: true)).Completed;
		}
		public async Task<bool> PrintAsync(Stream stream, string printJobTitle) {
			Guard.ArgumentNotNull(stream, nameof(stream));
			if(stream.CanSeek)
				stream.Position = 0;
			string createdFilePath = Path.Combine(Microsoft.Maui.Storage.FileSystem.CacheDirectory, printDocumentName);
			try {
				using(FileStream fileStream = File.OpenWrite(createdFilePath)) {
					stream.CopyTo(fileStream);
				}
				return await PrintAsync(createdFilePath, printJobTitle);
			} finally {
				if(File.Exists(createdFilePath))
					File.Delete(createdFilePath);
			}
		}
		public Task<bool> PrintAsync(string filePath, string printJobTitle) {
			// Opening and at once closing the file makes a missing or unreadable path throw here,
			// before any print UI is shown.
			using(File.OpenRead(filePath)) { }
			if(string.IsNullOrWhiteSpace(printJobTitle))
				printJobTitle = defaultPrintJobTitle;
			return PlatformPrintAsync(filePath, printJobTitle);
		}
	}
}
