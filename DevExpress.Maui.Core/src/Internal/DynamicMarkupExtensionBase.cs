/*
 * Base for XAML markup extensions whose value can change after loading. Subclasses supply GetValue
 * and subscribe to their change source, then call UpdateValue when it fires. For an ordinary
 * target, ProvideValue returns the current value and keeps only a weak reference to the target.
 * For a style Setter, it returns a one-way Binding to a private notifying holder, which
 * UpdateValue rewrites later. Once both the target and the holder are gone, UpdateValue
 * unsubscribes instead of setting a value.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using DevExpress.Data.Utils;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
namespace DevExpress.Maui.Core.Internal {
	public abstract class DynamicMarkupExtensionBase : MarkupExtensionBase {
		/// <summary>
		/// Notifying holder that a Setter's Binding reads. The Binding's Source keeps it alive,
		/// while this extension refers to it only weakly.
		/// </summary>
		class BindingSource : INotifyPropertyChanged {
			static readonly PropertyChangedEventArgs ValueChangedArgs = new PropertyChangedEventArgs(nameof(Value));
			object f_value;
			public object Value {
				get => f_value;
				set => SetPropertyHelper.Set(ref f_value, value, () => PropertyChanged?.Invoke(this, ValueChangedArgs));
			}
			public event PropertyChangedEventHandler PropertyChanged;
		}
		WeakReference targetRef;
		WeakReference bindingSourceRef;
		BindableProperty prop;
		PropertyInfo propInfo;
		protected abstract object GetValue();
		protected abstract void OnBeforeProvideValue(Type propType);
		protected abstract void Subscribe();
		protected abstract void Unsubscribe();
		public override object ProvideValue(IServiceProvider serviceProvider) {
			var provideValue = serviceProvider?.GetService<IProvideValueTarget>();
			if(provideValue == null) throw new ArgumentException("serviceProvider does not provide valid IProvideValueTarget service.");
			var provideValueTarget = provideValue;
			var target = provideValueTarget.TargetObject;
			if(target is Setter s)
				prop = s.Property;
			else {
				// Gives the pattern variable a definite null for non-Setter targets, so the later
				// Setter check can read it.
				s = null;
				targetRef = new WeakReference(target);
				prop = provideValueTarget.TargetProperty as BindableProperty;
				propInfo = provideValueTarget.TargetProperty as PropertyInfo;
			}
			// A BindableProperty's ReturnType takes precedence over a CLR PropertyInfo. With
			// neither, the property type is unknown and this throws.
			var type = prop?.ReturnType ?? propInfo?.PropertyType ?? throw new InvalidOperationException("Cannot determine property type.");
			OnBeforeProvideValue(type);
			Subscribe();
			if(s != null) {
				var bs = new BindingSource();
				bs.Value = GetValue();
				bindingSourceRef = new WeakReference(bs);
				return new Binding {
					Mode = BindingMode.OneWay,
					Path = nameof(BindingSource.Value),
					Source = bs,
				};
			}
			return GetValue();
		}
		protected void SetValue(object target, object value) {
			if(target is BindingSource bs) {
				bs.Value = value;
				return;
			}
			if(prop != null) {
				var bo = (BindableObject)target;
				bo.Dispatcher.DispatchIfRequered(() => bo.SetValue(prop, value));
				return;
			}
			propInfo?.SetValue(target, value);
		}
		protected void UpdateValue() {
			var target = (object)targetRef?.Target;
			var bindingSource = (BindingSource)bindingSourceRef?.Target;
			if(target == null && bindingSource == null) {
				Unsubscribe();
				return;
			}
			var value = GetValue();
			SetValue(target ?? bindingSource, value);
		}
	}
}
