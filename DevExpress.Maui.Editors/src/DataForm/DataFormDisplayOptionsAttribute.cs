/*
 * Collects display options for a generated data form item in a name-keyed store and splits them
 * into two objects. Every property reads and writes through Get and Set, which key the store by
 * the property's own name via CallerMemberName and record each write in setProperties.
 * GetDisplayOptionData copies the content values as they read. GetDisplayOptionSettings turns each
 * layout value into null unless it was written, so unspecified stays distinct from a default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm {
    /// <summary>
    /// Sets how the item generated for a property looks: its group, label, help text, widths and
    /// visibility. Layout members left unset in the usage keep the item's own values.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DataFormDisplayOptionsAttribute : Attribute {
        /// <summary>
        /// Holds the names of properties written at least once, even with their default value. This
        /// set, not the stored value, decides what GetIfSet reports.
        /// </summary>
        readonly HashSet<string> setProperties = new HashSet<string>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        /// <summary>
        /// A name that was never written yields defaultValue, so IsVisible reads true and the other
        /// members read their type's default. The cast unboxes the stored object.
        /// </summary>
        T Get<T>(T defaultValue = default, [CallerMemberName] string name = null) => values.TryGetValue(name, out var v) ? (T)v : defaultValue;
        void Set(object value, [CallerMemberName] string name = null) { values[name] = value; setProperties.Add(name); }
        /// <summary>
        /// Returns null unless the name was written. A written default is kept: for example,
        /// IsLabelVisible = false gives false rather than null.
        /// </summary>
        T? GetIfSet<T>(string name) where T : struct => setProperties.Contains(name) ? (T)values[name] : null;

        public bool SkipAutoGenerating { get => Get<bool>(); set => Set(value); }
        public string GroupName { get => Get<string>(); set => Set(value); }
        /// <summary>The icon's file name.</summary>
        public string LabelIcon { get => Get<string>(); set => Set(value); }
        public string LabelText { get => Get<string>(); set => Set(value); }
        public string HelpText { get => Get<string>(); set => Set(value); }
        public bool IsVisible { get => Get(true); set => Set(value); }
        public bool IsLabelVisible { get => Get<bool>(); set => Set(value); }
        public double LabelIndent { get => Get<double>(); set => Set(value); }
        /// <summary>An absolute width; 0 or less leaves the item's own width.</summary>
        public double LabelWidth { get => Get<double>(); set => Set(value); }
        public double LabelMinWidth { get => Get<double>(); set => Set(value); }
        public double LabelMaxWidth { get => Get<double>(); set => Set(value); }
        public double EditorWidth { get => Get<double>(); set => Set(value); }
        public double EditorMinWidth { get => Get<double>(); set => Set(value); }
        public double EditorMaxWidth { get => Get<double>(); set => Set(value); }
        public bool ReserveBottomTextLine { get => Get<bool>(); set => Set(value); }
        public DataFormLabelPosition LabelPosition { get => Get<DataFormLabelPosition>(); set => Set(value); }
        public LayoutAlignment LabelHorizontalAlignment { get => Get<LayoutAlignment>(); set => Set(value); }

        /// <summary>
        /// Content values are copied whether they were set or not. An empty or missing LabelIcon
        /// gives null; any other text is loaded as a file image source.
        /// </summary>
        internal DataFormItemDisplayOptionsData GetDisplayOptionData() {
            return new DataFormItemDisplayOptionsData {
                GroupName = GroupName,
                LabelIcon = string.IsNullOrEmpty(LabelIcon) ? null : ImageSource.FromFile(LabelIcon),
                LabelText = LabelText,
                HelpText = HelpText,
                IsVisible = IsVisible
            };
        }
        internal DataFormItemDisplayOptionsSettings GetDisplayOptionSettings() {
            // LabelWidth and EditorWidth also need a usable value. LabelWidth 0 gives null, but
            // EditorWidth 0 gives a zero DataFormItemLength because its check is >= 0; a negative
            // EditorWidth gives null.
            return new DataFormItemDisplayOptionsSettings {
                IsLabelVisible = GetIfSet<bool>(nameof(IsLabelVisible)),
                LabelIndent = GetIfSet<double>(nameof(LabelIndent)),
                LabelWidth = setProperties.Contains(nameof(LabelWidth)) && LabelWidth > 0 ? new GridLength(LabelWidth) : null,
                LabelMinWidth = GetIfSet<double>(nameof(LabelMinWidth)),
                LabelMaxWidth = GetIfSet<double>(nameof(LabelMaxWidth)),
                EditorWidth = setProperties.Contains(nameof(EditorWidth)) && EditorWidth >= 0 ? new DataFormItemLength(EditorWidth) : null,
                EditorMinWidth = GetIfSet<double>(nameof(EditorMinWidth)),
                EditorMaxWidth = GetIfSet<double>(nameof(EditorMaxWidth)),
                ReserveBottomTextLine = GetIfSet<bool>(nameof(ReserveBottomTextLine)),
                LabelPosition = GetIfSet<DataFormLabelPosition>(nameof(LabelPosition)),
                LabelHorizontalAlignment = GetIfSet<LayoutAlignment>(nameof(LabelHorizontalAlignment)),
            };
        }
    }
}
