using System.IO;
using System.Threading.Tasks;

namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Lets the user save a stream as a file; the task tells whether it was saved.
	/// </summary>
	public interface IDXSaveFileDialogService {
		Task<bool> SaveAsync(Stream stream, string fileName, Microsoft.Maui.Storage.PickOptions options);
	}
}
