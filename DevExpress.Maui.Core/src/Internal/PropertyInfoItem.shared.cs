/*
 * Internal abstraction that reads and writes one named property on any component object.
 */
namespace DevExpress.Maui.Core.Internal {
    interface IPropertyInfoItem {
        string PropertyName { get; }
        object GetValue(object component);
        void SetValue(object component, object value);
    }
}
