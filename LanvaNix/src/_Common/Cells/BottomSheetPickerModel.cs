/*
 * Backs a bottom-sheet picker cell with a title, a command that opens the sheet, and an observable
 * selected text and required-warning flag for binding.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Maui.Controls;
using LanvaNix._Common.Cells.Models;

namespace LanvaNix._Common.Cells
{
    public partial class BottomSheetPickerModel: BaseCellModel
    {
        public string Title { get; set; }
        [ObservableProperty]
        string selectedItemText;
        public Command ShowPickerBottomSheet { get; set; }

        [ObservableProperty]
        bool showRequriedWarning;
    }
}
