namespace LanvaNix.Features;

/// <summary>The team message folders, in the order of the folder tabs (Inbox, Sent, Trash);
/// CurrentFolder asks for a reload of whichever folder is selected.</summary>
public enum FolderTypes
{
    Inbox = 0,
    Sent = 1,
    Trash = 2,
    CurrentFolder = -1
}
