/*
 * Keeps a platform-native data form in step with the cross-platform DataFormView. The bridge
 * listens to the view's own property changes and to changes in its item and group collections and
 * their properties. It forwards each one to the INativeDataForm as a group, editor, structure or
 * setting update. A list of subscribers watches the current DataObject: one passes property
 * changes, including dotted nested paths, to the native ResetValue, and the other passes
 * INotifyDataErrorInfo error changes to Validate, in both cases only for field names the data
 * source knows. The DataObject is unsubscribed on PropertyChanging and resubscribed on
 * PropertyChanged.
 */
namespace DevExpress.Maui.DataForm.Internal;

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Utils;
using DevExpress.Maui.DataForm;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using PropertyChangingEventArgs = Microsoft.Maui.Controls.PropertyChangingEventArgs;

class DataFormBridge  : IDisposable {
    /// <summary>
    /// DataFormView properties that affect group appearance; a change to any of them makes
    /// DataFormOnPropertyChanged refresh every native group. FontAutoScalingEnabled is also in the
    /// item set, so a change to it refreshes both groups and editors.
    /// </summary>
    static HashSet<string> DataFormViewGroupPropertyNames = new HashSet<string>() { "AllowCollapseGroups", "ContentPadding", "EditorHorizontalSpacing", "GroupHeaderBackgroundColor", "GroupContentBackgroundColor", "GroupHeaderFontAttributes", "GroupHeaderTextColor", "GroupHeaderFontFamily", "GroupHeaderFontSize", "GroupHeaderPadding", "IsGroupHeaderVisible", "RowSeparatorColor", "RowSeparatorThickness", "IsLastRowSeparatorVisible", "FontAutoScalingEnabled" };
    /// <summary>
    /// DataFormView properties that affect editor layout or text; a change to any of them refreshes
    /// every native editor.
    /// </summary>
    static HashSet<string> DataFormViewItemPropertyNames = new HashSet<string>() { 
        "EditorLabelWidth", "EditorLabelMinWidth", "EditorLabelMaxWidth",
        "EditorWidth", "EditorMinWidth", "EditorMaxWidth", "EditorPadding",
        "EditorLabelIndent", "EditorLabelColor", "EditorLabelFontAttributes", "EditorLabelFontFamily", "EditorLabelFontSize",
        "EditorBottomTextFontAttributes", "EditorBottomTextFontFamily", "EditorBottomTextFontSize",
        "EditorHelpTextColor", "EditorErrorColor",
        "EditorLabelPosition", "IsEditorLabelVisible", "ReserveBottomTextLine",
        "EditorLabelHorizontalAlignment",
        "FontAutoScalingEnabled"
    };
    readonly DataFormView dataForm;
    readonly DataFormDataSource dataSource;
    /// <summary>
    /// Subscribers bound to the current DataObject; they are recreated whenever DataObject changes.
    /// </summary>
    readonly List<DataFormDataObjectSubscriber> propertySubcribers = new List<DataFormDataObjectSubscriber>();
    readonly INativeDataForm nativeForm;
    /// <summary>
    /// Settings are pushed first. Subscribers must be registered before SubscribeDataObject
    /// iterates them. The enabled and read-only state is applied to the existing items before the
    /// change handlers are attached.
    /// </summary>
    public DataFormBridge(INativeDataForm nativeForm, DataFormDataSource dataSource, DataFormView dataForm) {
        this.nativeForm = nativeForm;
        this.dataForm = dataForm;
        this.dataSource = dataSource;
        this.dataForm.PropertyChanging += DataFormOnPropertyChanging;
        this.dataForm.PropertyChanged += DataFormOnPropertyChanged;
        ProvideCurrentSettings();
        RegisterObjectSubscribers();
        SubscribeDataObject(this.dataForm.DataObject);
        UpdateEditorsIsReadOnly();
        UpdateEditorsEnabled();
        this.dataForm.ItemsInternal.ItemPropertyChanged += ItemOnPropertyChanged;
        this.dataSource.DataFormItemsChanged += DataFormItemsOnCollectionChanged;
        this.dataForm.Groups.CollectionChanged += DataFormGroupsOnCollectionChanged;
        this.dataForm.GroupsInternal.ItemPropertyChanged += GroupOnPropertyChanged;
    }
    void RegisterObjectSubscribers() {
        // The property subscriber resets a native editor's value when its field changes on the
        // data object; the error subscriber below revalidates the field when its errors change.
        propertySubcribers.Add(new BindableDataFormDataObjectSubscriber(nativeForm.ResetValue, dataSource.KnownFieldNames()));
        propertySubcribers.Add(new NotifyErrorDataFormDataObjectSubscriber((field) => {
            nativeForm.Validate(field);
        }, dataSource.KnownFieldNames()));
    }
    /// <summary>
    /// Reset rebuilds the whole native structure. Removed and added items each rebuild only the
    /// group they report, so a Replace notifies both the old item's group and the new item's group,
    /// and the same group may be rebuilt more than once.
    /// </summary>
    void DataFormItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
        if(e.Action == NotifyCollectionChangedAction.Reset) {
            nativeForm.ViewsStructureChanged();
        }
        if(e.OldItems != null) {
            foreach(DataFormItem item in e.OldItems) {
                nativeForm.ViewsStructureChanged(item.GetGroupName());
            }
        }
        if(e.NewItems != null) {
            foreach(DataFormItem item in e.NewItems) {
                nativeForm.ViewsStructureChanged(item.GetGroupName());
            }
        }
    }
    /// <summary>
    /// Any change of any kind to the groups collection rebuilds the whole native structure.
    /// </summary>
    void DataFormGroupsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
        nativeForm.ViewsStructureChanged();
    }
    void GroupOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
        var group = sender as DataFormGroup;
        if(group != null) {
            // An Order change re-sorts the groups in the data source and rebuilds the full
            // structure; the return skips the single-group UpdateGroup call below.
            if(e.PropertyName == nameof(DataFormGroup.Order)) {
                dataSource.ReOrderGroups();
                nativeForm.ViewsStructureChanged();
                return;
            }
            nativeForm.UpdateGroup(group.GroupName);
        }
    }
    void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
        var item = sender as DataFormItem;
        if(item != null) {
            // Layout-related properties re-sort the item's group before that group's native
            // structure is rebuilt, so the native form sees the new order; then the editor itself
            // is refreshed.
            switch(e.PropertyName){
                case nameof(DataFormItem.ItemOrderInRow):
                case nameof(DataFormItem.RowOrder):
                case nameof(DataFormItem.RowSpan):
                case nameof(DataFormItem.IsVisible):
                case nameof(DataFormItem.EditorWidth):
                    dataSource.SortGroupOfItem(item);
                    nativeForm.ViewsStructureChanged(item.GetGroupName());
                    nativeForm.UpdateEditor(item.FieldName);
                    break;
                // A group change regenerates all groups in the data source; no native call is made
                // here.
                case nameof(DataFormItem.GroupName):
                    dataSource.GenerateGroups();
                    break;
                default:
                    // Properties that the item's mapper handles are not forwarded; the whole
                    // native editor is refreshed only when MapProperty returns false.
                    if(!item.Mapper.MapProperty(e.PropertyName)) {
                        nativeForm.UpdateEditor(item.FieldName);
                    }
                    break;
            }
        }
    }
    /// <summary>
    /// Replays the change handler for CommitMode and ValidationMode so the native form starts with
    /// the view's current values; neither name is in the group or item sets, so only the switch
    /// cases run.
    /// </summary>
    void ProvideCurrentSettings() {
        DataFormOnPropertyChanged(dataForm, new PropertyChangedEventArgs(nameof(dataForm.CommitMode)));
        DataFormOnPropertyChanged(dataForm, new PropertyChangedEventArgs(nameof(dataForm.ValidationMode)));
    }
    /// <summary>
    /// Runs before DataObject is replaced, while dataForm.DataObject still holds the old object, so
    /// the subscribers detach from it; DataFormOnPropertyChanged then attaches them to the new one.
    /// </summary>
    void DataFormOnPropertyChanging(object sender, PropertyChangingEventArgs e) {
        if(e.PropertyName == nameof(dataForm.DataObject)) {
            UnSubscribeDataObject(dataForm.DataObject);
        }
    }
    /// <summary>
    /// Full refresh: groups, then editors, then background, then the enabled and read-only state of
    /// each item.
    /// </summary>
    public void UpdateAll() {
        nativeForm.UpdateAllGroups();
        nativeForm.UpdateAllEditors();
        UpdateBackground();
        UpdateEditorsEnabled();
        UpdateEditorsIsReadOnly();
    }
    void UpdateBackground() {
        nativeForm.UpdateBackground(dataForm.ActualAppearance.BackgroundColor);
    }
    void DataFormOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
        // FontAutoScalingEnabled is copied onto each item and group before the name-set checks
        // below, which for this name refresh both all groups and all editors.
        if(e.PropertyName == nameof(DataFormView.FontAutoScalingEnabled)) {
            UpdateEditorsFontAutoScallingEnabled();
            UpdateGroupsFontAutoScallingEnabled();
        }
        if(DataFormViewGroupPropertyNames.Contains(e.PropertyName)) {
            nativeForm.UpdateAllGroups();
        }
        if(DataFormViewItemPropertyNames.Contains(e.PropertyName)) {
            nativeForm.UpdateAllEditors();
        }
        switch(e.PropertyName) {
            case nameof(dataForm.DataObject):
                // Subscribers are recreated rather than reused, so KnownFieldNames is read again
                // from the data source. The old object was already unsubscribed in
                // DataFormOnPropertyChanging.
                propertySubcribers.Clear();
                RegisterObjectSubscribers();
                SubscribeDataObject(dataForm.DataObject);
                break;
            case nameof(dataForm.CommitMode):
                nativeForm.CommitMode = dataForm.CommitMode;
                break;
            case nameof(dataForm.ValidationMode):
                nativeForm.ValidationMode = dataForm.ValidationMode;
                break;
            case nameof(dataForm.IsEnabled):
                UpdateEditorsEnabled();
                break;
            case nameof(dataForm.IsReadOnly):
                UpdateEditorsIsReadOnly();
                break;
            // Both Background and BackgroundColor are resolved through
            // ActualAppearance.BackgroundColor.
            case nameof(dataForm.Background):
            case nameof(dataForm.BackgroundColor):
                UpdateBackground();
                break;
        }
    }
    /// <summary>
    /// A null DataObject leaves nothing subscribed; each subscriber also ignores objects that do
    /// not implement its interface.
    /// </summary>
    void SubscribeDataObject(object dataFormDataObject) {
        if(dataFormDataObject == null)
            return;
        foreach(var dataPropertySubcriber in propertySubcribers) {
            dataPropertySubcriber.SubscribeIfNeeded(dataFormDataObject);
        }
    }
    /// <summary>
    /// A null object fails each subscriber's type test and is skipped, so no null check is needed
    /// here.
    /// </summary>
    void UnSubscribeDataObject(object dataFormDataObject) {
        foreach(var dataPropertySubcriber in propertySubcribers) {
            dataPropertySubcriber.UnSubscribeIfNeeded(dataFormDataObject);
        }
    }
    /// <summary>
    /// Text items follow IsEnabled alone, because read-only reaches them separately through
    /// NestedIsReadOnly; other items are disabled when the form is read-only. Example: with
    /// IsEnabled true and IsReadOnly true, a text item stays enabled but read-only, and any other
    /// item is disabled.
    /// </summary>
    void UpdateEditorsEnabled() {
        foreach(var item in dataForm.Items) {
            if(item is DataFormTextItemBase textItem) {
                textItem.NestedIsEnabled = dataForm.IsEnabled; 
            }else {
                item.NestedIsEnabled = !dataForm.IsReadOnly && dataForm.IsEnabled;
            }
        }
    }
    void UpdateEditorsFontAutoScallingEnabled() {
        foreach(var item in dataForm.Items) {
            item.FontAutoScalingEnabled = dataForm.FontAutoScalingEnabled;
        }
    }
    void UpdateGroupsFontAutoScallingEnabled() {
        foreach(var group in dataForm.Groups) {
            group.FontAutoScalingEnabled = dataForm.FontAutoScalingEnabled;
        }
    }
    /// <summary>
    /// Non-text items get the same expression as in UpdateEditorsEnabled, so a change to either
    /// IsReadOnly or IsEnabled leaves them in the same state.
    /// </summary>
    void UpdateEditorsIsReadOnly() {
        foreach(var item in dataForm.Items) {
            if(item is DataFormTextItemBase textItem) {
                textItem.NestedIsReadOnly = dataForm.IsReadOnly;
            }else {
                item.NestedIsEnabled = !dataForm.IsReadOnly && dataForm.IsEnabled;
            }
        }
    }
    /// <summary>
    /// Detaches the handlers that the constructor attached. The data object is unsubscribed before
    /// the subscriber list is cleared, because clearing first would leave their handlers on the
    /// object.
    /// </summary>
    public void Dispose() {
        if(dataForm != null) {
            dataForm.PropertyChanging -= DataFormOnPropertyChanging;
            dataForm.PropertyChanged -= DataFormOnPropertyChanged;
            if(dataForm.Items != null) {
                dataSource.DataFormItemsChanged -= DataFormItemsOnCollectionChanged;
                dataForm.ItemsInternal.ItemPropertyChanged -= ItemOnPropertyChanged;
            }
            if(dataForm.Groups != null) {
                dataForm.Groups.CollectionChanged -= DataFormGroupsOnCollectionChanged;
                dataForm.GroupsInternal.ItemPropertyChanged -= GroupOnPropertyChanged;
            }
            UnSubscribeDataObject(dataForm.DataObject);
        }
        propertySubcribers.Clear();
    }
}
/// <summary>
/// Base for watchers of a DataObject: each one checks the names it raises against KnownFieldNames
/// and reports the matches through FieldChanged.
/// </summary>
abstract class DataFormDataObjectSubscriber {
    protected readonly System.Action<string> FieldChanged;
    protected readonly System.Collections.Generic.IReadOnlyCollection<string> KnownFieldNames;
    public DataFormDataObjectSubscriber(System.Action<string> onChanged, System.Collections.Generic.IReadOnlyCollection<string> knownFieldNames) {
        FieldChanged = onChanged;
        KnownFieldNames = knownFieldNames;
    }
    public abstract void SubscribeIfNeeded(object dataFormDataObject);
    public abstract void UnSubscribeIfNeeded(object dataFormDataObject);
}
/// <summary>
/// Objects that are not of type T, including null, are ignored, so an object without the interface
/// gets no subscription from this subscriber.
/// </summary>
abstract class DataFormDataObjectSubscriber<T> : DataFormDataObjectSubscriber where T : class {
    public DataFormDataObjectSubscriber(System.Action<string> onChanged, System.Collections.Generic.IReadOnlyCollection<string> knownFieldNames) : base(onChanged, knownFieldNames) {
    }

    protected abstract void SubscribeObject(T typedObj);
    protected abstract void UnSubscribeObject(T typedObj);

    public override void SubscribeIfNeeded(object dataFormDataObject) {
        var typedObj = GetTypedobject(dataFormDataObject);
        if(typedObj != null)
            SubscribeObject(typedObj);
    }

    public override void UnSubscribeIfNeeded(object dataFormDataObject) {
        var typedObj = GetTypedobject(dataFormDataObject);
        if(typedObj != null)
            UnSubscribeObject(typedObj);
    }
    T GetTypedobject(object dataFormDataObject) {
        if(dataFormDataObject is T)
            return dataFormDataObject as T;
        return null;
    }
    /// <summary>
    /// Only names listed exactly in KnownFieldNames reach the callback; for nested paths this means
    /// the full dotted name, such as Address.City, must be in the list.
    /// </summary>
    protected void RaiseFieldChanged(string propertyName) {
        if(KnownFieldNames.Any(it => { return it == propertyName; })) {
            FieldChanged.Invoke(propertyName);
        }
    }
}
/// <summary>
/// Watches INotifyPropertyChanged along each known field path, including nested paths written with
/// dots, through a tree of PropertyPathTracker nodes rooted at the data object.
/// </summary>
class BindableDataFormDataObjectSubscriber : DataFormDataObjectSubscriber<INotifyPropertyChanged> {
    public BindableDataFormDataObjectSubscriber(System.Action<string> onChanged, System.Collections.Generic.IReadOnlyCollection<string> knownFieldNames) : base(onChanged, knownFieldNames) {
    }

    /// <summary>
    /// One node per path segment. It listens to its Root, keeps a child for each segment requested
    /// under it, and raises PartsChanged with names prefixed by its own Name, so changes deep in
    /// the tree reach the root as full dotted paths.
    /// </summary>
    sealed class PropertyPathTracker : IDisposable {
        /// <summary>
        /// Child nodes by segment name; a null value marks a segment that has no such property or
        /// whose value is not INotifyPropertyChanged, and the path ends there.
        /// </summary>
        Dictionary<string, PropertyPathTracker> Parts { get; } = new Dictionary<string, PropertyPathTracker>();

        public PropertyPathTracker(INotifyPropertyChanged root, string name) {
            Root = root;
            Name = name;
            Root.PropertyChanged += OnPropertyChanged;
        }
        INotifyPropertyChanged Root { get; set; }
        string Name { get; }

        public event EventHandler<PropertyChangedEventArgs> PartsChanged;

        /// <summary>
        /// Returns the existing child for a repeated segment, so known fields that share a prefix
        /// share nodes. A missing property, or a value that is not INotifyPropertyChanged, stores
        /// and returns null, which stops the caller's walk. Example: for Address.City, Address gets
        /// a node if its value notifies, and City stores null when its value does not.
        /// </summary>
        public PropertyPathTracker AddPart(string part) {
            PropertyPathTracker tracker;
            if(Parts.TryGetValue(part, out tracker))
                return tracker;

            var value = Root.GetType().GetProperty(part)?.GetValue(Root) as INotifyPropertyChanged;
            if(value != null) {
                tracker = new PropertyPathTracker(value, part);
                tracker.PartsChanged += PartSubscriberOnPartsChanged;
            }

            Parts.Add(part, tracker);
            return tracker;
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Moves this node to a new value of its segment, for example after the parent's property
        /// was replaced. Listeners move to the new object, null entries are reported as changed,
        /// and child nodes move to the new object's property values, or to null when Root becomes
        /// null.
        /// </summary>
        public void Update(INotifyPropertyChanged newRoot) {
            if(Root == newRoot)
                return;
            if(Root != null)
                Root.PropertyChanged -= OnPropertyChanged;
            Root = newRoot;
            if(Root != null)
                Root.PropertyChanged += OnPropertyChanged;
            foreach(var item in Parts) {
                var tracker = item.Value;
                if(tracker == null) {
                    OnPropertyChanged(this, new PropertyChangedEventArgs(item.Key));
                }else
                    tracker.Update(Root?.GetType().GetProperty(tracker.Name)?.GetValue(Root) as INotifyPropertyChanged);
            }
        }

        /// <summary>
        /// Re-raises a child's change with this node's name prepended; the root has an empty name
        /// and forwards the path unchanged.
        /// </summary>
        void PartSubscriberOnPartsChanged(object sender, PropertyChangedEventArgs e) {
            if(string.IsNullOrEmpty(Name)) {
                PartsChanged?.Invoke(this, e);
            }else {
                PartsChanged?.Invoke(this, new PropertyChangedEventArgs(Name + "." + e.PropertyName));
            }
        }
        /// <summary>
        /// If the changed property has a child node, that node first moves to the new value, so
        /// later nested changes come from the right object; then the change is reported. Example:
        /// the root raises Address, the Address node updates and reports its City entry as
        /// Address.City, and then the root reports Address itself.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
            PropertyPathTracker tracker;
            if(e.PropertyName != null && Parts.TryGetValue(e.PropertyName, out tracker)) {
                if(tracker != null) {
                    var name = e.PropertyName;
                    tracker?.Update(Root.GetType().GetProperty(name).GetValue(Root) as INotifyPropertyChanged);
                }
            }
            if(string.IsNullOrEmpty(Name)) {
                PartsChanged?.Invoke(this, e);
            }else {
                PartsChanged?.Invoke(this, new PropertyChangedEventArgs(Name + "." + e.PropertyName));
            }
        }

        bool disposedValue = false;

        /// <summary>
        /// Detaches from Root and disposes the children. Root and Parts are cleared whether or not
        /// disposing is true, and the flag turns repeat calls into no-ops.
        /// </summary>
        void Dispose(bool disposing) {
            if(!disposedValue) {
                if(disposing) {
                    if(Root != null)
                        Root.PropertyChanged -= OnPropertyChanged;
                    foreach(var item in Parts.Values) {
                        item?.Dispose();
                    }
                }
                Root = null;
                Parts.Clear();

                disposedValue = true;
            }
        }
    }

    PropertyPathTracker PathTracker { get; set; }

    /// <summary>
    /// Any previous tree is disposed before a new one is built. Each known field is split on dots
    /// and walked segment by segment, stopping at the first segment that yields no node.
    /// </summary>
    protected override void SubscribeObject(INotifyPropertyChanged typedObj) {
        if(PathTracker != null) {
            PathTracker.Dispose();
            PathTracker = null;
        }
        PathTracker = new PropertyPathTracker(typedObj, string.Empty);
        PathTracker.PartsChanged += TypedObjOnPropertyChanged;
        foreach(var item in KnownFieldNames) {
            var parts = item.Split('.');
            var tracker = PathTracker;
            foreach(var part in parts) {
                tracker = tracker.AddPart(part);
                if(tracker == null)
                    break;
            }
        }
    }

    /// <summary>
    /// Tears down the whole tree; the tree holds its own references to the watched objects.
    /// </summary>
    protected override void UnSubscribeObject(INotifyPropertyChanged typedObj) {
        if(PathTracker != null) {
            PathTracker.PartsChanged -= TypedObjOnPropertyChanged;
            PathTracker.Dispose();
            PathTracker = null;
        }

    }
    void TypedObjOnPropertyChanged(object sender, PropertyChangedEventArgs e) {
        RaiseFieldChanged(e.PropertyName);
    }
}
/// <summary>
/// Passes on INotifyDataErrorInfo.ErrorsChanged; the event's property name is checked against the
/// known fields before the callback, which the bridge sends to the native Validate.
/// </summary>
class NotifyErrorDataFormDataObjectSubscriber : DataFormDataObjectSubscriber<System.ComponentModel.INotifyDataErrorInfo> {
    public NotifyErrorDataFormDataObjectSubscriber(System.Action<string> onChanged, System.Collections.Generic.IReadOnlyCollection<string> knownFieldNames) : base(onChanged, knownFieldNames) {
    }
    protected override void SubscribeObject(System.ComponentModel.INotifyDataErrorInfo typedObj) {
        typedObj.ErrorsChanged += TypedObjOnErrorsChanged;
    }

    protected override void UnSubscribeObject(System.ComponentModel.INotifyDataErrorInfo typedObj) {
        typedObj.ErrorsChanged -= TypedObjOnErrorsChanged;
    }
    void TypedObjOnErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs e) {
        RaiseFieldChanged(e.PropertyName);

    }
}
