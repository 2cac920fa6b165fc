/*
 * Builds a page that edits one grid item, using either a generated data form or a caller-supplied
 * template, and saves only after validation passes. The constructor sets the platform-specific
 * save button, then CreateContent finds the item's row, fetches an edit view model and chooses the
 * content. On save, the data form path runs cell and form checks through the ValidateCell and
 * ValidateForm events, while the template path commits the EditFormView, checks cell errors,
 * raises ValidateForm and applies the results to the grid. A successful save pops the page.
 */
using DevExpress.Maui.Core;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.ComponentModel;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.DataForm;

namespace DevExpress.Maui.DataGrid {
	public partial class EditFormPage : ContentPage {
		readonly DataGridView dataGridView;
		readonly object item;
		readonly DataTemplate template;
		EditRowViewModel ViewModel { get; set; }

		/// <summary>
		/// The kind of Content decides the save path: a DataFormView means the default form was
		/// built, and anything else came from a template.
		/// </summary>
		void OnSaveClicked(object sender, EventArgs e) {
			bool result;
			DataFormView? dataForm = Content as DataFormView;
			if (dataForm != null) {
				result = SaveFromDataForm(dataForm);
			}
			else {
				result = SaveFromTemplate();
			}
			if (result) {
				Navigation.PopAsyncDX(true);
			}
		}

		public event EventHandler<EditFormValidationEventArgs> ValidateForm;
		/// <summary>
		/// Handlers fill the args' Errors, and the caller reads them back after every handler has
		/// run.
		/// </summary>
		EditFormValidationEventArgs RaiseValidateForm(IReadOnlyDictionary<string, object?> values, object source) {
			EditFormValidationEventArgs args = new EditFormValidationEventArgs(values, source);
			ValidateForm?.Invoke(this, args);
			return args;
		}

		public event EventHandler<ValidateCellEventArgs> ValidateCell;
		/// <summary>
		/// Handlers get the new value together with the value the view model holds for that
		/// property.
		/// </summary>
		internal ValidateCellEventArgs RaiseValidateCell(string propertyName, object? value) {
			ValidateCellEventArgs args = new ValidateCellEventArgs();
			args.Set(value, ViewModel.Values[propertyName], ViewModel.Item, propertyName, ViewModel.CellIndex.RowHandle);
			ValidateCell?.Invoke(this, args);
			return args;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public EditFormPage(DataGridView dataGridView, object item, DataTemplate? template = null) {
			string GetLocalizedString() { return GridLocalizer.GetString(GridStringId.EditorFormPage_Save); }
			InitializeComponent();
			// On Android the localized save string is used as a font glyph icon, black on the
			// light theme and white otherwise; on iOS it is plain toolbar text.
			if (ON.Android) {
				FontImageSource imageSource = new FontImageSource() {
					Glyph = GetLocalizedString(),
					Color = Application.Current!.RequestedTheme == AppTheme.Light ? Colors.Black : Colors.White
				};
				ToolbarSaveItem.IconImageSource = imageSource;
			}
			else if (ON.iOS) {
				ToolbarSaveItem.Text = GetLocalizedString();
			}
			this.dataGridView = dataGridView;
			this.item = item;
			this.template = template!;
			BackgroundColor = dataGridView.ActualAppearance.BackgroundColor;
			// The fields must be set before this call, because CreateContent reads dataGridView,
			// item and template.
			Content = CreateContent();
		}

		View CreateContent() {
			int rowHandle = dataGridView.FindRowHandle(item);
			// ViewModel is assigned here, and both content paths and both validation raisers
			// depend on it.
			ViewModel = dataGridView.GetEditRowViewModel(new CellIndex(rowHandle, string.Empty), false);
			if (template == null) {
				return CreateDefaultContent(rowHandle);
			}
			return CreateContentFromTemplate();
		}
		View CreateContentFromTemplate() {
			View content = (View)template!.CreateContent();
			if (content is EditFormView editForm) {
				editForm.DataGridView = dataGridView;
				editForm.Item = item;
				editForm.ViewModel = ViewModel;
				// Forwards the view model's cell validation to this page's ValidateCell, so
				// subscribers also see edits made in a template.
				ViewModel.ValidateCell += (s, e) => { ValidateCell?.Invoke(this, e); };
			}
			else
				content.BindingContext = ViewModel;
			return content;
		}
		DataForm.DataFormView CreateDefaultContent(int rowHandle) {
			DataFormComboBoxDataProvider dataProvider = new DataFormComboBoxDataProvider();
			DataForm.DataFormView dataForm = new() {
				DataObject = item,
				IsAutoGenerationEnabled = false,
				PickerSourceProvider = dataProvider,
			};
			dataForm.ValidateProperty += OnDataFormViewValidateProperty;
			dataForm.ValidationMode = CommitMode.LostFocus;
			dataForm.ValidateForm += OnDataFormViewValidateForm;
			DevExpress.Maui.DataGrid.Internal.DataFormItemFactory itemFactory = new(dataProvider, rowHandle, dataGridView);
			// A column for which the factory returns null gets no form item.
			foreach (var column in dataGridView.Columns) {
				DataForm.DataFormItem? dataFormItem = itemFactory.CreateDataFormItem(column);
				if (dataFormItem != null) {
					dataForm.Items.Add(dataFormItem);
				}
			}
			return dataForm;
		}

		void OnDataFormViewValidateForm(object? sender, DataForm.DataFormValidationEventArgs e) {
			// Read-only columns are dropped, so neither the cell handlers nor the form handlers
			// see them.
			IReadOnlyDictionary<string, object?> writableValues = FilterWritableValues(e.NewValues);

			// The page's ValidateForm is raised only when every writable cell passes.
			if(!ValidateAllWritableProperties(writableValues, e)){
				return;
			}

			EditFormValidationEventArgs editFormArg = RaiseValidateForm(writableValues, ViewModel.Item);
			// Handler errors are copied by key and replace any entry with the same name.
			e.HasErrors = editFormArg.Errors.Count != 0;
			foreach (var error in editFormArg.Errors) {
				e.Errors[error.Key] = error.Value;
			}
		}

		bool ValidateAllWritableProperties(IReadOnlyDictionary<string, object?> writableValues, DataFormValidationEventArgs e){
			foreach (var value in writableValues) {
				string propertyName = value.Key;
				object? propertyValue = value.Value;
				var validateCell = RaiseValidateCell(propertyName, propertyValue);
				var errorContent = validateCell.ErrorContent;
				if (!string.IsNullOrEmpty(errorContent)) {
					e.HasErrors = true;
					e.Errors[propertyName] = errorContent; 
				}
			}
			return e.HasErrors ? false : true;
		}

		Dictionary<string, object?> FilterWritableValues(IReadOnlyDictionary<string, object?> currentValues) {
			Dictionary<string, object?> result = new();
			foreach (var item in currentValues) {
				// Each value key is looked up as a grid column name.
				if (dataGridView.Columns[item.Key].ActualIsReadOnly){
					continue;
				}
				result[item.Key] = item.Value;
			}
			return result;
		}

		void OnDataFormViewValidateProperty(object? sender, DataForm.DataFormPropertyValidationEventArgs e) {
			// A null or empty ErrorContent means the property is valid.
			string? errorText = RaiseValidateCell(e.PropertyName, e.NewValue).ErrorContent;
			e.ErrorText = errorText;
			e.HasError = !string.IsNullOrEmpty(errorText);
		}

		bool SaveFromDataForm(DataForm.DataFormView dataForm) {
			// The property handler is detached while Validate runs, so cell checks come through
			// OnDataFormViewValidateForm instead. It is restored on failure so the form keeps its
			// live per-property checks.
			dataForm.ValidateProperty -= OnDataFormViewValidateProperty;
			if (!dataForm.Validate()) {
				dataForm.ValidateProperty += OnDataFormViewValidateProperty;
				return false;
			}
			// The form handler is not reattached after a successful check, because the page is
			// popped next.
			dataForm.ValidateForm -= OnDataFormViewValidateForm; 

			dataForm.Commit();
			// Lets the grid show the values that Commit wrote into the item.
			dataGridView.RefreshData();
			return true;
		}

		bool SaveFromTemplate() {
			EditFormView? editFormView = Content as EditFormView;
			// Commit runs before HasCellErrors, so the check sees the current editor values.
			editFormView?.Commit();
			if (ViewModel.HasCellErrors()) {
				return false;
			}
			EditFormValidationEventArgs args = RaiseValidateForm(ViewModel.InternalValues, ViewModel.Item);
			// Errors are cleared first, so messages from an earlier failed save do not remain.
			ViewModel.Errors.Clear();
			foreach (var error in args.Errors) {
				ViewModel.Errors[error.Key] = error.Value;
			}
			if (args.Errors.Count != 0) {
				editFormView?.UpdateValidation();
				return false;
			}
			// Only a fully valid template edit reaches this point, where the view model's results
			// are applied to the grid.
			dataGridView.ApplyEditorResults(ViewModel);
			return true;
		}
	}
}
