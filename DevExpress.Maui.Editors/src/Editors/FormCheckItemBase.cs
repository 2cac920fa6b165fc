/*
 * A base class for form rows whose inline content is a toggle-style editor. CreateDefaultView
 * fixes the setup order: create the editor, place it in the layout, run InitializeEditor, apply
 * colors, and only then subscribe to editor events. Appearance updates reapply the on and thumb
 * colors through the two abstract hooks, which each subclass implements for its own editor type.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors
{
    public abstract class FormCheckItemBase : FormItemBase
    {
        /// <summary>
        /// Assigned only in CreateDefaultView and read through the Editor property.
        /// </summary>
        View editor;

        public static readonly BindableProperty AllowTapProperty = BindingUtils.Instance.CreateBindableProperty<FormCheckItemBase, bool?>("AllowTap", true, BindingMode.OneWay);

        protected abstract View CreateCheckEdit();
        protected abstract void SubscribeCheckEditEvents();
        protected abstract void UpdateThumbColor(bool onInitialize);
        protected abstract void UpdateOnColor(bool onInitialize);

        protected FormCheckItemBase() { }
        protected override BindableProperty AllowTapVirtualProperty => AllowTapProperty;
        protected override BindableProperty ShowArrowVirtualProperty => null;

        /// <summary>
        /// Calls EnsureCtor before returning the field, so reads from subclasses go through it.
        /// </summary>
        protected virtual View Editor { get { EnsureCtor(); return editor; } }

        protected override FormItemBaseActualAppearance CreateActualAppearance() => new FormItemActualAppearance(this);

        /// <summary>
        /// The method is sealed, so subclasses customize only through CreateCheckEdit,
        /// InitializeEditor, the color hooks and SubscribeCheckEditEvents. Event subscription comes
        /// last, after the editor is configured and colored.
        /// </summary>
        protected sealed override void CreateDefaultView() {
            base.CreateDefaultView();
            editor = CreateCheckEdit();
            FormItemLayout.InlineContent = Editor;
            InitializeEditor();
            ApplyAppearance(false);
            SubscribeCheckEditEvents();
        }
        protected virtual void ApplyAppearance(bool onInitialize) {
            UpdateOnColor(onInitialize);
            UpdateThumbColor(onInitialize);
        }
        protected override void UpdateAppearance() {
            base.UpdateAppearance();
            ApplyAppearance(false);
        }
        protected virtual void InitializeEditor() {
            // The editor ignores touch input, so taps land on the row and are handled in
            // ProcessTap.
            Editor.InputTransparent = true;
        }
    }
}
