/*
 * Resolves a dotted property path such as "A.B.C" into a chain of PropertyInfoItem steps, then
 * reads or writes the final property by walking that chain. Create builds the chain once against a
 * sample instance, using the value found at each step to look up the next segment. If any segment
 * has no descriptor or no item, Create returns null. Reads walk every step, while writes walk all
 * but the last step and then set the last property on the object reached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.Maui.Core.Internal {
	internal class ComplexPropertyInfoItem: IPropertyInfoItem {
		List<PropertyInfoItem> propertyChain;
		public static ComplexPropertyInfoItem Create(object instance, string propertyName) {
			var propertyChain = InitPropertyChain(instance, propertyName);
			if(propertyChain == null) {
				return null;
			}
			return new ComplexPropertyInfoItem(propertyName, propertyChain);
		}
		static List<PropertyInfoItem> InitPropertyChain(object instance, string propertyName) {
			var properties = propertyName.Split('.');
			var propertyChain = new List<PropertyInfoItem>(properties.Length);
			var component = instance;
			for(int i = 0; i < properties.Length; i++) {
				var descriptor = TypeDescriptor.GetProperties(component)[properties[i]];
				if(descriptor == null) {
					propertyChain.Clear();
					return null;
				}
				// Objects that describe their own properties through ICustomTypeDescriptor get a
				// descriptor-backed item; all others get reflection access on their runtime type.
				var propertyItem = component is ICustomTypeDescriptor ? PropertyInfoItem.Create(descriptor) : PropertyInfoItem.Create(component.GetType(), properties[i], descriptor);
				if(propertyItem == null) {
					return null;
				}
				propertyChain.Add(propertyItem);
				// The value read here becomes the component for the next segment, so later steps
				// are bound to the runtime types seen during creation.
				component = propertyItem.GetValue(component);
			}
			return propertyChain;
		}
		ComplexPropertyInfoItem(string propertyName, List<PropertyInfoItem> propertyChain) {
			PropertyName = propertyName;
			this.propertyChain = propertyChain;
			InitGetterAndSetter();
		}
		public string PropertyName { get; private set; }
		public Type PropertyType {
			get {
				if(propertyChain == null || propertyChain.Count == 0) {
					return null;
				}
				return propertyChain.Last().PropertyType;
			}
		}
		Func<object, object> Getter { get; set; }
		Action<object, object> Setter { get; set; }
		public object GetValue(object component) {
			return Getter.Invoke(component);
		}
		public void SetValue(object component, object value) {
			Setter.Invoke(component, value);
		}
		void InitGetterAndSetter() {
			Getter = component => {
				if(propertyChain.Count == 0) {
					return null;
				}
				var componentChain = component;
				for(int i = 0; i < propertyChain.Count; i++) {
					componentChain = propertyChain[i].GetValue(componentChain);
				}
				return componentChain;
			};
			Setter = (component, value) => {
				if(propertyChain.Count == 0) {
					return;
				}
				var componentChain = component;
				// Stops one step short so the last item sets its property on its owner; for
				// "A.B.C" this reads A, then B, and sets C on that B value.
				for(int i = 0; i < propertyChain.Count - 1; i++) {
					componentChain = propertyChain[i].GetValue(componentChain);
				}
				propertyChain.Last().SetValue(componentChain, value);
			};
		}
	}
}
