/*
 * Selects a cell template for each list item by matching the item's model type to one of the
 * template properties, which whoever creates the selector assigns. Unassigned properties stay
 * null, so a matched model whose template was never set gets null back. An item type with no arm
 * throws InvalidDataException carrying its type name.
 */
using LanvaNix._Common.Cells.Models;
using LanvaNix._Common.Extensions;
using LanvaNix._Common.Cells;
using System.IO;

namespace LanvaNix._Common;

public class BaseDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate LabelToggleCellTemplate { get; set; }
    public DataTemplate HeaderCellTemplate { get; set; }
    public DataTemplate UserContactInfoCellTemplate { get; set; }
    public DataTemplate UserInvitationPendingCellTemplate { get; set; }
    public DataTemplate EditFieldCellTemplate { get; set; }
    public DataTemplate GenericEntryTemplate { get; set; }
    public DataTemplate PersonaAvatarPrimarySecondaryStackedActionCellTemplate { get; set; }
    public DataTemplate InformationCellTemplate { get; set; }
    public DataTemplate InformationLinkCellTemplate { get; set; }
    public DataTemplate PickerCellTemplate { get; set; }
    public DataTemplate DatePickerTemplate { get; set; }
    public DataTemplate AvatarNavigationTemplate { get; set; }
    public DataTemplate BottomSheetPickerTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
    {
        // Type patterns also match subclasses, and arms are tried top to bottom, so a model
        // deriving from an earlier one gets the earlier template. A null item matches no type
        // pattern and falls to the last arm, where item.GetType() throws NullReferenceException
        // instead.
        var template = item switch
        {
            HeaderCellModel => HeaderCellTemplate,
            UserContactInfoModel => UserContactInfoCellTemplate,
            UserInvitationPendingModel => UserInvitationPendingCellTemplate,
            EditFieldModel => EditFieldCellTemplate,
            GenericEntryViewItem => GenericEntryTemplate,
            PersonaAvatarPrimarySecondaryStackedActionCellModel => PersonaAvatarPrimarySecondaryStackedActionCellTemplate,
            InformationCellModel => InformationCellTemplate,
            InformationLinkCellModel => InformationLinkCellTemplate,
            PickerCellModel => PickerCellTemplate,
            DatePickerModel => DatePickerTemplate,
            AvatarNavigationModel => AvatarNavigationTemplate,
            BottomSheetPickerModel => BottomSheetPickerTemplate,
            _ => throw new InvalidDataException($"Template not found for: {item.GetType()}")
        };

        return template;
    }
}
