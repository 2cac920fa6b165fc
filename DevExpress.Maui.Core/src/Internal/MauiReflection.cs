/*
 * Looks up internal or version-dependent members of the MAUI Controls assembly by reflection, then
 * calls them directly or through reflection, with a fallback when a member is absent. Each nested
 * class caches its lookups in (done, value) tuples through FindType, FindProperty or FindMethod,
 * so each lookup is attempted once and its result is reused even when it is null. A failed lookup
 * goes to Throw, which raises InvalidOperationException unless IgnoreErrors is set; in that case
 * it writes a trace line, and the caller gets null and takes its fallback. The second namespace
 * block adds factories that choose strong or weak action invokers.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Core.Internal {
	public static class MauiReflection {
		/// <summary>
		/// When true, lookup failures are traced instead of thrown, and callers fall back or get
		/// null.
		/// </summary>
		public static bool IgnoreErrors { get; set; }
		static Assembly controlsAssembly;
		/// <summary>
		/// Resolved lazily from the Label type, which lives in the Controls assembly.
		/// </summary>
		static Assembly ControlsAssembly {
			get {
				return controlsAssembly ?? (controlsAssembly = typeof(Microsoft.Maui.Controls.Label).Assembly);
			}
		}
		public static class MergedStyle {
			/// <summary>
			/// The first item of each tuple marks the lookup as done, so a cached null is never
			/// retried.
			/// </summary>
			static (bool, Type) type;
			static (bool, PropertyInfo) style;
			static bool? isSafeCreate;
			/// <summary>
			/// Constructs a MergedStyle from the target type and object. The first attempt records
			/// in isSafeCreate whether later calls construct directly or just return null.
			/// </summary>
			public static object Create(Type targetType, Microsoft.Maui.Controls.BindableObject target) { return CreateInstance(ref isSafeCreate, Type, new object[] { targetType, target }); }
			public static Microsoft.Maui.Controls.Style GetStyle(object mergedStyle) { return mergedStyle == null ? null : (Microsoft.Maui.Controls.Style)Style?.GetValue(mergedStyle); }
			public static void SetStyle(object mergedStyle, Microsoft.Maui.Controls.Style value) { if(mergedStyle != null) Style?.SetValue(mergedStyle, value); }
			static Type Type { get { return FindType(ref type, ControlsAssembly, "Microsoft.Maui.Controls.MergedStyle"); } }
			static PropertyInfo Style { get { return FindProperty(ref style, Type, "Style"); } }
		}
		public static class BindableObject {
			static (bool, MethodInfo) _setInheritedBindingContext;
			/// <summary>
			/// The reflected method only decides the branch. When it is missing, the fallback
			/// assigns BindingContext directly; otherwise the public static method is called
			/// directly. It can be missing because errors are ignored, or because the first failure
			/// was already thrown and null was cached.
			/// </summary>
			public static void SetInheritedBindingContext(Microsoft.Maui.Controls.BindableObject x, object value) {
				if(_SetInheritedBindingContext == null)
					x.BindingContext = value;
				else
					Microsoft.Maui.Controls.BindableObject.SetInheritedBindingContext(x, value);
			}
			static MethodInfo _SetInheritedBindingContext { get { return FindMethod(ref _setInheritedBindingContext, typeof(Microsoft.Maui.Controls.BindableObject), "SetInheritedBindingContext", BindingFlags.Public | BindingFlags.Static, new Type[] { typeof(Microsoft.Maui.Controls.BindableObject), typeof(object) }, throwError: true); } }
		}
		public static class Element {
			static (bool, MethodInfo) _setValueFromRenderer, _setValueFromRenderer2;
			/// <summary>
			/// Same pattern for the BindableProperty overload: SetValueFromRenderer when it is
			/// present, plain SetValue otherwise.
			/// </summary>
			public static void SetValueFromRenderer(Microsoft.Maui.Controls.Element x, BindableProperty p, object value) {
				if(_SetValueFromRenderer == null)
					x.SetValue(p, value);
				else
					x.SetValueFromRenderer(p, value);
			}
			/// <summary>
			/// Overload for read-only properties that are set through their BindablePropertyKey.
			/// </summary>
			public static void SetValueFromRenderer(Microsoft.Maui.Controls.Element x, BindablePropertyKey p, object value) {
				if(_SetValueFromRenderer2 == null)
					x.SetValue(p, value);
				else
					x.SetValueFromRenderer(p, value);
			}
			static MethodInfo _SetValueFromRenderer { get { return FindMethod(ref _setValueFromRenderer, typeof(Microsoft.Maui.Controls.Element), "SetValueFromRenderer", BindingFlags.Public | BindingFlags.Instance, new Type[] { typeof(BindableProperty), typeof(object) }, throwError: true); } }
			static MethodInfo _SetValueFromRenderer2 { get { return FindMethod(ref _setValueFromRenderer2, typeof(Microsoft.Maui.Controls.Element), "SetValueFromRenderer", BindingFlags.Public | BindingFlags.Instance, new Type[] { typeof(BindablePropertyKey), typeof(object) }, throwError: true); } }
		}
		public static class IElementController {
			static (bool, MethodInfo) _setValueFromRenderer, _setValueFromRenderer2;
			/// <summary>
			/// Goes through the controller interface. The fallback casts x to BindableObject, so x
			/// must be one whenever the method is missing.
			/// </summary>
			public static void SetValueFromRenderer(Microsoft.Maui.Controls.IElementController x, BindableProperty p, object value) {
				if(_SetValueFromRenderer == null)
					((Microsoft.Maui.Controls.BindableObject)x).SetValue(p, value);
				else
					x?.SetValueFromRenderer(p, value);
			}
			public static void SetValueFromRenderer(Microsoft.Maui.Controls.IElementController x, BindablePropertyKey p, object value) {
				if(_SetValueFromRenderer2 == null)
					((Microsoft.Maui.Controls.BindableObject)x).SetValue(p, value);
				else
					x.SetValueFromRenderer(p, value);
			}
			static MethodInfo _SetValueFromRenderer { get { return FindMethod(ref _setValueFromRenderer, typeof(Microsoft.Maui.Controls.IElementController), "SetValueFromRenderer", BindingFlags.Public | BindingFlags.Instance, new Type[] { typeof(BindableProperty), typeof(object) }, throwError: true); } }
			static MethodInfo _SetValueFromRenderer2 { get { return FindMethod(ref _setValueFromRenderer2, typeof(Microsoft.Maui.Controls.IElementController), "SetValueFromRenderer", BindingFlags.Public | BindingFlags.Instance, new Type[] { typeof(BindablePropertyKey), typeof(object) }, throwError: true); } }
		}
		public static class VisualElement {
			static (bool, MethodInfo) _platformSizeChanged;
			/// <summary>
			/// Calls PlatformSizeChanged, or invalidates the measure when that method is missing. A
			/// null element is ignored in both branches.
			/// </summary>
			public static void PlatformSizeChanged(Microsoft.Maui.Controls.VisualElement x) {
				if(_PlatformSizeChanged == null)
					((Microsoft.Maui.IView)x)?.InvalidateMeasure();
				else
					x?.PlatformSizeChanged();
			}
			public static SizeRequest Measure(Microsoft.Maui.Controls.VisualElement x, double widthConstraint, double heightConstraint, MeasureFlags flags = MeasureFlags.None) {
				return x.Measure(widthConstraint, heightConstraint, flags);
			}
			static MethodInfo _PlatformSizeChanged { get { return FindMethod(ref _platformSizeChanged, typeof(Microsoft.Maui.Controls.VisualElement), "PlatformSizeChanged", BindingFlags.Public | BindingFlags.Instance, new Type[0], throwError: true); } }
		}
		public static class HideSoftInputOnTappedChangedManager {
			static (bool, MethodInfo) _updateFocusForView;
			public static void UpdateFocusForView(IServiceProvider provider, Microsoft.Maui.IView view) {
				// This lookup never throws for the missing method, only for the missing type, and
				// it silently does nothing when either is absent.
				// In MAUI 10 the manager tracks InputView only, so other views are left alone.
				if(_HideSoftInputOnTappedChangedManager == null || _UpdateFocusForView == null || view is not Microsoft.Maui.Controls.InputView) return;
				// Gets the manager instance from the service provider by its reflected type, then
				// invokes the non-public method on it with the view.
				var manager = provider.GetService(_HideSoftInputOnTappedChangedManager);
				_UpdateFocusForView.Invoke(manager, new object[] { view });
			}
			static (bool, Type) _hideSoftInputOnTappedChangedManager;
			/// <summary>
			/// Uses the default throwError, so a missing method goes through Throw on the first
			/// lookup. A null manager type makes FindMethod return null without caching.
			/// </summary>
			static MethodInfo _UpdateFocusForView { get { return FindMethod(ref _updateFocusForView, _HideSoftInputOnTappedChangedManager, "UpdateFocusForView", BindingFlags.NonPublic | BindingFlags.Instance, new Type[] { typeof(Microsoft.Maui.Controls.InputView) }); } }
			static Type _HideSoftInputOnTappedChangedManager { get { return FindType(ref _hideSoftInputOnTappedChangedManager, ControlsAssembly, "Microsoft.Maui.Controls.HideSoftInputOnTappedChangedManager"); } }
		}
		/// <summary>
		/// Resolves the name through SafeTypeResolver. Storage is written before Throw, so once the
		/// error has been thrown, later calls return the cached null silently.
		/// </summary>
		static Type FindType(ref (bool, Type) storage, Assembly assembly, string name) {
			if(storage.Item1) return storage.Item2;
			var res = DoSafe(() => DevExpress.Data.Internal.SafeTypeResolver.GetKnownType(assembly, name), out Exception error);
			storage = (true, res);
			if(res == null)
				Throw(assembly, "Cannot find the '" + name + "' type.", error);
			return res;
		}
		static FieldInfo FindField(ref (bool, FieldInfo) storage, Type type, string name) {
			if(type == null) return null;
			if(storage.Item1) return storage.Item2;
			var res = DoSafe(() => type.GetField(name), out Exception error);
			storage = (true, res);
			if(res == null)
				Throw(type.Assembly, $"Cannot find the '{name}' field in '{type.FullName}'.", error);
			return res;
		}
		static PropertyInfo FindProperty(ref (bool, PropertyInfo) storage, Type type, string name) {
			// A null type, for example from a failed FindType, returns null without touching
			// storage or raising a second error.
			if(type == null) return null;
			if(storage.Item1) return storage.Item2;
			var res = DoSafe(() => type.GetProperty(name), out Exception error);
			storage = (true, res);
			if(res == null)
				Throw(type.Assembly, $"Cannot find the '{name}' property in '{type.FullName}'.", error);
			return res;
		}
		/// <summary>
		/// types narrows the search to one overload. Passing throwError as false lets a caller
		/// treat a missing method as optional, with no trace and no exception.
		/// </summary>
		static MethodInfo FindMethod(ref (bool, MethodInfo) storage, Type type, string method, BindingFlags flags, Type[] types = null, bool throwError = true) {
			if(type == null) return null;
			if(storage.Item1) return storage.Item2;
			var res = DoSafe(() => type.GetMethod(method, flags, types), out Exception error);
			storage = (true, res);
			if(res == null && throwError) {
				var message = types != null && types.Length > 0
					? $"Cannot find the '{method}' method in '{type.FullName}' with parameters: '{string.Join(", ", types.Select(x => x.Name))}'."
					: $"Cannot find the '{method}' method in '{type.FullName}'.";
				Throw(type.Assembly, message, error);
			}
			return res;
		}
		/// <summary>
		/// isSafeAction has three states: null means not yet tried, true means construct directly
		/// and let exceptions propagate, and false means return null without retrying.
		/// </summary>
		static object CreateInstance(ref bool? isSafeAction, Type type, object[] args) {
			if(type == null) return null;
			if(isSafeAction == true) return Activator.CreateInstance(type, args);
			if(isSafeAction == false) return null;
			var res = DoSafe(() => Activator.CreateInstance(type, args), out Exception error);
			// A null result, as when DoSafe caught an exception, marks construction as failing for
			// every later call.
			isSafeAction = res != null;
			if(res == null) {
				string pars = args != null && args.Length > 0 ? string.Join(", ", args.Select(x => x?.GetType()?.Name ?? "[NULL]")) : "[EMPTY]";
				var message = "Cannot create an instance of the '" + type.FullName + "' type.";
				message += Environment.NewLine + "Constructor arguments: '" + pars + "'";
				Throw(type.Assembly, message, error);
			}
			return res;
		}
		/// <summary>
		/// Turns any exception from action into a default result plus the caught exception, so the
		/// finders can report it through Throw.
		/// </summary>
		static T DoSafe<T>(Func<T> action, out Exception e) {
			e = null;
			try {
				return action();
			}
			catch(Exception ex) {
				e = ex;
				return default;
			}
		}
		/// <summary>
		/// Builds a message naming the assembly, the missing member and any inner exception
		/// message. It then either traces the message or throws an InvalidOperationException
		/// wrapping innerException, depending on IgnoreErrors.
		/// </summary>
		static void Throw(Assembly assembly, string message, Exception innerException) {
			var name = assembly.GetName();
			string text = "A private API is changed in the '" + name.Name + "' library.";
			if(message != null) text += Environment.NewLine + message;
			if(innerException != null) text += Environment.NewLine + "Inner Exception: " + innerException.Message;
			text += Environment.NewLine + Environment.NewLine;
			text += "Please contact DevExpress Support (https://support.example/ask).";
			text += "As a temporary solution, set the 'DevExpress.Maui.Core.Internal.MauiReflection.IgnoreErrors' flag to disable errors. Note that in this case some functionality may stop working.";
			if(IgnoreErrors) System.Diagnostics.Trace.WriteLine(text);
			else throw new InvalidOperationException(text, innerException);
		}
	}
}
namespace DevExpress.Maui.Core.Internal {
	/// <summary>
	/// Always wraps the recipient and action in a strong-reference invoker.
	/// </summary>
	public class StrongReferenceActionInvokerFactory : IActionInvokerFactory {
		IActionInvoker IActionInvokerFactory.CreateActionInvoker<TMessage>(object recipient, Action<TMessage> action) {
			return new StrongReferenceActionInvoker<TMessage>(recipient, action);
		}
	}
	public class WeakReferenceActionInvokerFactory : IActionInvokerFactory {
		IActionInvoker IActionInvokerFactory.CreateActionInvoker<TMessage>(object recipient, Action<TMessage> action) {
			// Static handlers get a strong invoker, and instance handlers get a weak one.
			return action.Method.IsStatic
				? new StrongReferenceActionInvoker<TMessage>(recipient, action)
				: (IActionInvoker)new WeakReferenceActionInvoker<TMessage>(recipient, action);
		}
	}
}
