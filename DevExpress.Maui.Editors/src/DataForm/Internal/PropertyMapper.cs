/*
 * Copies values from a data form item's bindable properties onto an editor object. A mapper holds
 * an ordered list of mappings and an optional parent mapper. Mapping all properties, or one named
 * property, runs the parent first and then each of the mapper's own mappings. A mapping writes
 * only when the item property has been explicitly set (IsSet), so unset item properties leave the
 * editor's values alone.
 */
namespace DevExpress.Maui.DataForm.Internal {
    using System;
    using System.Collections.Generic;
    using Microsoft.Maui.Controls;

    internal static class PropertyMapper {
        /// <summary>
        /// A mapper with no parent and no mappings: MapProperties does nothing and MapProperty
        /// returns false.
        /// </summary>
        public static IDataFormPropertyMapper Empty { get; } = new BasePropertyMapper();

        public static IDataFormPropertyMapper<TEditor> Create<TDataFormItem, TEditor>(TDataFormItem item, TEditor editor, IDataFormPropertyMapper parentMapper = null)
            where TDataFormItem : BindableObject {
            return new DataFormPropertyMapper<TDataFormItem, TEditor>(item, editor, parentMapper);
        }

        /// <summary>
        /// Only forwards to the parent, if one exists; with no parent, MapProperty returns false.
        /// </summary>
        class BasePropertyMapper : IDataFormPropertyMapper {
            public BasePropertyMapper(IDataFormPropertyMapper parentMapper = null) {
                ParentMapper = parentMapper;
            }

            IDataFormPropertyMapper ParentMapper { get; }

            public virtual void MapProperties() {
                ParentMapper?.MapProperties();
            }

            public virtual bool MapProperty(string propertyName) {
                return ParentMapper?.MapProperty(propertyName) ?? false;
            }
        }
        class DataFormPropertyMapper<TDataFormItem, TEditor> : BasePropertyMapper, IDataFormPropertyMapper<TEditor>
            where TDataFormItem : BindableObject {
            readonly List<IMapping> mappings;

            public DataFormPropertyMapper(TDataFormItem item, TEditor editor, IDataFormPropertyMapper parentMapper) : base(parentMapper) {
                Item = item;
                Editor = editor;
                mappings = new List<IMapping>();
            }

            TDataFormItem Item { get; }
            TEditor Editor { get; }

            /// <summary>
            /// Mappings are applied in registration order, so a later mapping that writes the same
            /// editor member overwrites an earlier one.
            /// </summary>
            public void RegisterMapping<TPropertyType>(BindableProperty itemProperty, Action<TEditor, TPropertyType> editorSetter) {
                mappings.Add(CreateMapping(itemProperty, editorSetter));
            }
            /// <summary>
            /// The given order is the priority. In each pass, only the first mapping whose item
            /// property is set writes to the editor.
            /// </summary>
            public void RegisterMultiMapping<TPropertyType>(params IMapping[] orderedMappings) {
                mappings.Add(new MultiSourcePropertyMapping(orderedMappings));
            }
            public IMapping CreateMapping<TPropertyType>(BindableProperty itemProperty, Action<TEditor, TPropertyType> editorSetter) {
                // The types must match exactly. A double property with a setter taking object, or
                // taking double?, throws InvalidOperationException.
                if(itemProperty.ReturnType != typeof(TPropertyType)) {
                    throw new InvalidOperationException($"Setter's argument type {typeof(TPropertyType)} isn't same as BindableProperty's type {itemProperty.ReturnType}.");
                }
                return new PropertyMapping<TEditor, TPropertyType>(Item, Editor, itemProperty, editorSetter);
            }
            public override void MapProperties() {
                base.MapProperties();
                foreach(IMapping mapping in mappings) {
                    mapping.ApplyIfNeeded();
                }
            }
            /// <summary>
            /// The parent's result is discarded. The return value is true only if at least one of
            /// this mapper's own mappings wrote a value, and every mapping is visited, not just the
            /// first match.
            /// </summary>
            public override bool MapProperty(string propertyName) {
                base.MapProperty(propertyName);
                bool mapped = false;
                foreach(IMapping mapping in mappings) {
                    if(mapping.ApplyIfNeeded(propertyName)) {
                        mapped = true;
                    }
                }
                return mapped;
            }
        }

        /// <summary>
        /// Lets one editor member take its value from several item properties, highest priority
        /// first.
        /// </summary>
        class MultiSourcePropertyMapping : IMapping {
            public MultiSourcePropertyMapping(IList<IMapping> mappings) {
                MappingsSortedInDescendingPriority = mappings;
            }
            IList<IMapping> MappingsSortedInDescendingPriority { get; }

            public bool ApplyIfNeeded() {
                foreach(var value in MappingsSortedInDescendingPriority) {
                    if(value.ApplyIfNeeded()) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Tries the mappings in order for this property name. The first mapping whose name
            /// matches and whose value is set wins.
            /// </summary>
            public bool ApplyIfNeeded(string propertyName) {
                foreach(var value in MappingsSortedInDescendingPriority) {
                    if(value.ApplyIfNeeded(propertyName)) {
                        return true;
                    }
                }
                return false;
            }
        }
        class PropertyMapping<TReceiver, TPropertyType> : IMapping {
            public PropertyMapping(BindableObject source, TReceiver receiver, BindableProperty itemProperty, Action<TReceiver, TPropertyType> editorSetter) {
                Source = source;
                Receiver = receiver;
                ItemProperty = itemProperty;
                EditorSetter = editorSetter;
            }

            BindableObject Source { get; }
            TReceiver Receiver { get; }
            BindableProperty ItemProperty { get; }
            Action<TReceiver, TPropertyType> EditorSetter { get; }

            public bool ApplyIfNeeded() {
                if(Source.IsSet(ItemProperty)) {
                    // The cast relies on the stored value being a TPropertyType, which the exact
                    // type check in CreateMapping sets up.
                    EditorSetter(Receiver, (TPropertyType)Source.GetValue(ItemProperty));
                    return true;
                }
                return false;
            }
            public bool ApplyIfNeeded(string propertyName) {
                // The name is checked first, so mappings for other properties neither read the
                // source nor write to the receiver.
                return ItemProperty.PropertyName == propertyName && ApplyIfNeeded();
            }
        }
    }
}
