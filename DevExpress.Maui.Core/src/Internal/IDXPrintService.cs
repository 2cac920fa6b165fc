using System.IO;
using System.Threading.Tasks;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Prints a document; the task tells whether it was printed.
	/// </summary>
	public interface IDXPrintService {
		Task<bool> PrintAsync(Stream stream, string printJobTitle);
		Task<bool> PrintAsync(string filePath, string printJobTitle);
	}
}
