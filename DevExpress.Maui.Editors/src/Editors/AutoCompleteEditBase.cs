/*
 * Abstract base for autocomplete editors that holds the bindable text, loading, wait-indicator and
 * command properties. It relays text-change and submit notifications from the
 * IAutoCompleteEditController side to the TextChanged and Submitted events and their commands. An
 * attached ItemsSourceProviderBase subscribes to those events and assigns ItemsSource in response.
 * OnItemsSourceChanged then pushes the new items into CollectionWrapper and, in Auto loading mode,
 * ends the loading state.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Windows.Input;

namespace DevExpress.Maui.Editors {
    public abstract class AutoCompleteEditBase : ItemsEditBase, IAutoCompleteEditController {
        static readonly BPRegistrar<AutoCompleteEditBase> builder = new BPRegistrar<AutoCompleteEditBase>();
        /// <summary>
        /// Setting a new provider hands it this editor and the current binding context; a null
        /// value is skipped by the change handler.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProviderProperty = builder.Create(nameof(ItemsSourceProvider), (ItemsSourceProviderBase)null, (x, ov, nv) => { x.OnItemsSourceProviderChanged(); }, null, null, BindingMode.OneWay);
        /// <summary>
        /// Two-way, so text typed in the editor flows back to a bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty = builder.Create(nameof(Text), (string)null, null, null, null, BindingMode.TwoWay);
        /// <summary>
        /// Two-way; providers set it directly, and OnItemsSourceChanged clears it in Auto mode.
        /// </summary>
        public static readonly BindableProperty IsLoadingInProgressProperty = builder.Create(nameof(IsLoadingInProgress), false, null, null, null, BindingMode.TwoWay);
        /// <summary>
        /// Auto by default; the providers in this code switch it to Manual when they are attached.
        /// </summary>
        public static readonly BindableProperty LoadingProgressModeProperty = builder.Create(nameof(LoadingProgressMode), LoadingProgressMode.Auto, null, null, null, BindingMode.OneWay);
        public static readonly BindableProperty WaitIndicatorColorProperty = builder.Create(nameof(WaitIndicatorColor), (Color)null, null, null, null, BindingMode.OneWay);
        /// <summary>
        /// The command receives the AutoCompleteEditTextChangeReason as its parameter.
        /// </summary>
        public static readonly BindableProperty TextChangedCommandProperty = builder.Create(nameof(TextChangedCommand), (ICommand)null, null, null, null, BindingMode.OneWay);
        /// <summary>
        /// The command receives the current Text as its parameter.
        /// </summary>
        public static readonly BindableProperty SubmitCommandProperty = builder.Create(nameof(SubmitCommand), (ICommand)null, null, null, null, BindingMode.OneWay);
        public ItemsSourceProviderBase ItemsSourceProvider {
            get { return (ItemsSourceProviderBase)GetValue(ItemsSourceProviderProperty); }
            set { SetValue(ItemsSourceProviderProperty, value); }
        }
        public string Text {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }
        public bool IsLoadingInProgress {
            get { return (bool)GetValue(IsLoadingInProgressProperty); }
            set { SetValue(IsLoadingInProgressProperty, value); }
        }
        public LoadingProgressMode LoadingProgressMode {
            get { return (LoadingProgressMode)GetValue(LoadingProgressModeProperty); }
            set { SetValue(LoadingProgressModeProperty, value); }
        }
        public Color WaitIndicatorColor {
            get { return (Color)GetValue(WaitIndicatorColorProperty); }
            set { SetValue(WaitIndicatorColorProperty, value); }
        }
        public ICommand TextChangedCommand {
            get { return (ICommand)GetValue(TextChangedCommandProperty); }
            set { SetValue(TextChangedCommandProperty, value); }
        }
        public ICommand SubmitCommand {
            get { return (ICommand)GetValue(SubmitCommandProperty); }
            set { SetValue(SubmitCommandProperty, value); }
        }
        /// <summary>
        /// The cast holds because CreateActualAppearance below supplies an
        /// AutoCompleteEditBaseActualAppearance.
        /// </summary>
        public new AutoCompleteEditBaseActualAppearance ActualAppearance { get { return (AutoCompleteEditBaseActualAppearance)base.ActualAppearance; } }
        protected override AutoCompleteEditBaseActualAppearance CreateActualAppearance() {
            return new AutoCompleteEditBaseActualAppearance(this);
        }
        public event EventHandler<AutoCompleteEditTextChangedEventArgs> TextChanged;
        public event EventHandler Submitted;
        /// <summary>
        /// Explicit implementation reached through the controller interface; it delegates to the
        /// protected SendTextChanged so subclasses can raise the same notification.
        /// </summary>
        void IAutoCompleteEditController.SendTextChanged(AutoCompleteEditTextChangeReason reason) {
            SendTextChanged(reason);
        }
        /// <summary>
        /// Submitted handlers run before SubmitCommand, so a provider can close the drop-down
        /// before the command sees the text.
        /// </summary>
        void IAutoCompleteEditController.SendQuerySubmited() {
            Submitted?.Invoke(this, EventArgs.Empty);
            ExecuteCommand(SubmitCommand, Text);
        }
        protected override void OnItemsSourceChanged() {
            ThreadUtils.RunSafe(() => {
                // The wrapper receives the new collection before the loading flag is touched, so
                // items and state change in one step.
                CollectionWrapper.Collection = ItemsSource;
                // In Auto mode the arrival of new items ends the loading state; in other modes
                // the flag is left alone.
                if(LoadingProgressMode == LoadingProgressMode.Auto)
                    IsLoadingInProgress = false;
            });
        }
        /// <summary>
        /// One args object is shared by all handlers, and the command receives its Reason after
        /// they have run.
        /// </summary>
        protected void SendTextChanged(AutoCompleteEditTextChangeReason reason) {
            AutoCompleteEditTextChangedEventArgs args = new AutoCompleteEditTextChangedEventArgs(reason);
            TextChanged?.Invoke(this, args);
            ExecuteCommand(TextChangedCommand, args.Reason);
        }
        /// <summary>
        /// Setting Editor makes the provider subscribe to this editor's TextChanged and Submitted.
        /// The provider then takes this editor's current BindingContext as its inherited context,
        /// so its own bindings resolve against the same data.
        /// </summary>
        void OnItemsSourceProviderChanged() {
            if(ItemsSourceProvider == null)
                return;
            ItemsSourceProvider.Editor = this;
            MauiReflection.BindableObject.SetInheritedBindingContext(ItemsSourceProvider, BindingContext);
        }
    }
}
