/*
 * Holds an editable text field cell's data and checks it as a required field: blank text, or a
 * forced warning, sets the warning flag and reports failure.
 */
#nullable enable
using Microsoft.Maui.Controls;
using Microsoft.Maui;
using LanvaNix._Common.Cells.Models;
using System;
using System.Collections.ObjectModel;

namespace LanvaNix._Common.Cells;

public class EditFieldModel 	: BaseCellModel
{
    #region Properties

#nullable enable
    public virtual string? EditFieldTitle { get; set; }

    public virtual string? EditableText { get; set; }

    public virtual bool ShowRequriedWarning { get; set; }

    public virtual Keyboard KeyboardType { get; set; } = Keyboard.Default;

    #endregion
}

public static class EditFeildUtil
{
    /// <summary>
    /// EF must already be in items; otherwise IndexOf returns -1 and the indexer throws. For
    /// example, text "  " returns false.
    /// </summary>
    public static bool IsRequiredEditFieldValid(ObservableCollection<ViewItem> items, EditFieldModel EF, bool showWarning=false)
    {
        bool canReturn = true;
        if(string.IsNullOrWhiteSpace(EF?.EditableText) || showWarning)
        {
            
            EF.ShowRequriedWarning =  true;
            // Writing the item back into its own slot makes the ObservableCollection raise a
            // Replace change, so bound views pick up the new flag.
            items[items.IndexOf(EF)] = EF;
            canReturn = false;
            
        }
        else
        {
            EF.ShowRequriedWarning = false;
            EF.EditableText = EF.EditableText;
            items[items.IndexOf(EF)] = EF;

        }
        return canReturn; 
    }
}
