/*
 * Makes DXButton's checked-state members reachable from a toggle button. The constructor switches
 * the base into toggle mode, and every property and event here is a new member that forwards
 * straight to the base member of the same name. No state lives in this class: the base keeps
 * IsChecked, the group and the colours, and this type only names the group scope.
 */
using System;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core {
    /// <summary>
    /// A button that stays checked or unchecked: a tap toggles IsChecked (handlers of
    /// CheckedChanging can veto it), and checking one button unchecks the other toggle buttons
    /// with the same GroupName in the same scope. The checked states have their own colours.
    /// </summary>
    public class DXToggleButton : DXButton {
        public DXToggleButton() {
            // Set in the constructor so the base is already a toggle button before any property
            // setter or object initializer runs.
            IsToggleButton = true;
        }
        /// <summary>
        /// The base uses this scope name for GroupName groups; nameof makes it the string
        /// DXToggleButton.
        /// </summary>
        protected override string GlobalGroupScope => nameof(DXToggleButton);

        /// <summary>
        /// Get and set reach the same base value whether the caller holds a DXToggleButton or a
        /// DXButton reference.
        /// </summary>
        public new bool IsChecked { get => base.IsChecked; set => base.IsChecked = value; }
        public new string GroupName { get => base.GroupName; set => base.GroupName = value; }
        public new bool AllowUncheckInGroup { get => base.AllowUncheckInGroup; set => base.AllowUncheckInGroup = value; }
        /// <summary>
        /// The checked colours come in normal, pressed and disabled sets for the background,
        /// border, text and icon.
        /// </summary>
        public new Color CheckedBackgroundColor { get => base.CheckedBackgroundColor; set => base.CheckedBackgroundColor = value; }
        public new Color CheckedPressedBackgroundColor { get => base.CheckedPressedBackgroundColor; set => base.CheckedPressedBackgroundColor = value; }
        public new Color CheckedDisabledBackgroundColor { get => base.CheckedDisabledBackgroundColor; set => base.CheckedDisabledBackgroundColor = value; }
        public new Color CheckedBorderColor { get => base.CheckedBorderColor; set => base.CheckedBorderColor = value; }
        public new Color CheckedPressedBorderColor { get => base.CheckedPressedBorderColor; set => base.CheckedPressedBorderColor = value; }
        public new Color CheckedDisabledBorderColor { get => base.CheckedDisabledBorderColor; set => base.CheckedDisabledBorderColor = value; }
        public new Color CheckedTextColor { get => base.CheckedTextColor; set => base.CheckedTextColor = value; }
        public new Color CheckedPressedTextColor { get => base.CheckedPressedTextColor; set => base.CheckedPressedTextColor = value; }
        public new Color CheckedDisabledTextColor { get => base.CheckedDisabledTextColor; set => base.CheckedDisabledTextColor = value; }
        public new Color CheckedIconColor { get => base.CheckedIconColor; set => base.CheckedIconColor = value; }
        public new Color CheckedPressedIconColor { get => base.CheckedPressedIconColor; set => base.CheckedPressedIconColor = value; }
        public new Color CheckedDisabledIconColor { get => base.CheckedDisabledIconColor; set => base.CheckedDisabledIconColor = value; }
        /// <summary>
        /// Handlers are added to the base event itself, so the base raises them as its own.
        /// </summary>
        public new event EventHandler<ValueChangingEventArgs<bool>> CheckedChanging {
            add => base.CheckedChanging += value;
            remove => base.CheckedChanging -= value;
        }
        public new event EventHandler<ValueChangedEventArgs<bool>> CheckedChanged {
            add => base.CheckedChanged += value;
            remove => base.CheckedChanged -= value;
        }
    }
}
