/*
 * Declares the editor kinds a data form item can use and the contracts for mapping item properties
 * onto an editor. A mapper registers single or ordered multi mappings; each mapping reports
 * through ApplyIfNeeded whether it applied.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.DataForm.Internal {
	internal enum EditorType {
		Text,
		MultilineText,
		Numeric,
		Mask,
		Percent,
		Currency,
		DateTime,
		Date,
		Time,
		Switch,
		Checkbox,
		Picker,
		AutoComplete,
		Password,
		Custom
	}
	/// <summary>
	/// TEditor is covariant, so a mapper for a derived editor can stand in for a mapper for its
	/// base editor.
	/// </summary>
	internal interface IDataFormPropertyMapper<out TEditor> : IDataFormPropertyMapper {
		void RegisterMapping<TPropertyType>(BindableProperty itemProperty, Action<TEditor, TPropertyType> editorSetter);
		/// <summary>
		/// The mappings are passed in the order they are meant to be applied.
		/// </summary>
		void RegisterMultiMapping<TPropertyType>(params IMapping[] orderedMappings);
		IMapping CreateMapping<TPropertyType>(BindableProperty itemProperty, Action<TEditor, TPropertyType> editorSetter);
	}
	internal interface IDataFormPropertyMapper {
		void MapProperties();
		bool MapProperty(string propertyName);
	}
	internal interface IMapping {
		bool ApplyIfNeeded();
		bool ApplyIfNeeded(string propertyName);
	}
}
