/*
 * Debug-only logging hooks for gestures and named categories, with optional indent control. Each
 * method is marked Conditional("DEBUG"), so its calls and their argument expressions are left out
 * of builds without the DEBUG symbol.
 */
using System.Diagnostics;
namespace DevExpress.Maui.Core.Internal {
	static class DXDebug {
		static bool _IsEnabled;
		public static bool IsEnabled { get => _IsEnabled; set => _IsEnabled = value; }
		/// <summary>
		/// Passed to the log methods to request an indent or an unindent along with the message.
		/// </summary>
		public enum IndentType { None, Indent, Unindent }
		[Conditional("DEBUG")]
		public static void LogGestures(object sender, string msg, bool addMarker = false, IndentType indent = IndentType.None) {
		}
		[Conditional("DEBUG")]
		public static void Indent() {
		}
		[Conditional("DEBUG")]
		public static void Unindent() {
		}
		[Conditional("DEBUG")]
		public static void Log(string category, string msg, bool addMarker = false, IndentType indent = IndentType.None) {
		}
		[Conditional("DEBUG")]
		public static void Log(string category, object sender, string msg, bool addMarker = false, IndentType indent = IndentType.None) {
		}
	}
}
