/*
 * Exposes the caption, value, summary text and collapsed state of one group row as
 * change-notifying properties for templates. The grid fills all of them at once through Set, which
 * writes the fields directly and then raises a single notification for every property. Setting
 * IsCollapsed from outside passes the change on to the owning grid. Each attached DataSummary
 * calls back so the grid can refresh this row's summary, and the obsolete Value is derived from
 * the group interval.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataGrid.Internal;
using System.ComponentModel;

namespace DevExpress.Maui.DataGrid {
    public class GroupRowData : Internal.NotificationObject { 
        readonly DataGridView gridView;
        int rowHandle;
        string groupText;
        string groupCaption;
        object groupValue;
        string groupValueText;
        object value;
        string summary;
        bool isCollapsed;
        IReadOnlyList<DataSummary> summaries;

        public int RowHandle { 
            get => rowHandle;
            private set {
                if(rowHandle != value) {
                    rowHandle = value;
                    OnPropertyChanged(nameof(RowHandle));
                }
            }
        }
        public string GroupText { 
            get => groupText;
            private set {
                if(groupText != value) {
                    groupText = value;
                    OnPropertyChanged(nameof(GroupText));
                }
            }
        }
        public string GroupCaption {
            get => groupCaption;
            private set {
                if(groupCaption != value) {
                    groupCaption = value;
                    OnPropertyChanged(nameof(GroupCaption));
                }
            }
        }
        public object GroupValue {
            get => groupValue;
            private set {
                if(groupValue != value) {
                    groupValue = value;
                    OnPropertyChanged(nameof(GroupValue));
                }
            }
        }
        public string GroupValueText {
            get => groupValueText;
            private set {
                if(groupValueText != value) {
                    groupValueText = value;
                    OnPropertyChanged(nameof(GroupValueText));
                }
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use GroupValue or GroupValueText instead. This member is obsolete since v23.1 and may stop working in upcoming releases.")]
        public object Value {
            get => value;
            private set {
                if(this.value != value) {
                    this.value = value;
                    OnPropertyChanged(nameof(Value));
                }
            }
        }
        public string Summary { 
            get => summary;  
            private set {
                if(summary != value) {
                    summary = value;
                    OnPropertyChanged(nameof(Summary));
                }
            } 
        }
        /// <summary>
        /// Only a real change raises the notification and calls the grid; when there is no grid,
        /// only the flag and the notification change.
        /// </summary>
        public bool IsCollapsed { 
            get => isCollapsed;
            set { 
                if(isCollapsed != value) {
                    isCollapsed = value;
                    OnPropertyChanged(nameof(IsCollapsed));
                    if(value)
                        this.gridView?.CollapseGroupRow(RowHandle, true);
                    else this.gridView?.ExpandGroupRow(RowHandle, true);
                }
            }
        }
        internal IReadOnlyList<DataSummary> Summaries {
            get => summaries;
            set {
                if(summaries != value) {
                    summaries = value;
                    SubscribeSummary();
                }
            }
        }
        internal GroupRowData(DataGridView gridView) {
            this.gridView = gridView;
        }
        /// <summary>
        /// The fields are written directly, so no per-property events fire and, unlike the
        /// IsCollapsed setter, the grid is not asked to collapse or expand. One notification with
        /// an empty name then covers all properties. GroupText takes the caption as argument 0 and
        /// the value text as argument 1, so a format such as "{0}: {1}" with Country and USA gives
        /// "Country: USA".
        /// </summary>
        internal void Set(int rowHandle, string groupCaption, object groupValue, string groupValueText, string stringFormat, string summary, bool isCollapsed, IReadOnlyList<DataSummary> summaries, DataGroupInterval groupInterval) {
            this.rowHandle = rowHandle;
            this.groupCaption = groupCaption;
            this.groupValue = groupValue;
            this.groupValueText = groupValueText;
            this.groupText = string.Format(stringFormat, groupCaption, groupValueText);
            this.summary = summary;
            this.isCollapsed = isCollapsed;
            this.summaries = summaries;
            SubscribeSummary();
            SetValue(groupInterval);
            OnPropertyChanged(string.Empty);
        }
        /// <summary>
        /// Assigns the handler instead of adding it, so each summary calls back only to the row
        /// data that subscribed it last; a null list is ignored.
        /// </summary>
        void SubscribeSummary() {
            if(summaries == null) return;
            for(int i = 0; i < summaries.Count; i++) {
                summaries[i].ValueChanged = GroupSummary_PropertyChanged;
            }
        }
        void GroupSummary_PropertyChanged() {
            gridView.UpdateGroupSummaryValue(RowHandle);
        }
        /// <summary>
        /// Month, day-of-week, day-of-year, hour and minute intervals store the formatted text.
        /// Date keeps only the date part of a DateTime, so a value at 14:30 becomes midnight of the
        /// same day. None stores the raw value, and any other interval leaves the earlier value in
        /// place.
        /// </summary>
        void SetValue(DataGroupInterval groupInterval) {
            switch (groupInterval) {
                case DataGroupInterval.Month:
                case DataGroupInterval.DayOfWeek:
                case DataGroupInterval.DayOfYear:
                case DataGroupInterval.Hour:
                case DataGroupInterval.Minute:
                    value = GroupValueText;
                    break;
                case DataGroupInterval.Date:
                    value = GroupValue is DateTime x ? x.Date : GroupValue;
                    break;
                case DataGroupInterval.None:
                    value = GroupValue;
                    break;
            }
        }
    }
}
