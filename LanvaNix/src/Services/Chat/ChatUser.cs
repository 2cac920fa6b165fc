/*
 * Holds one channel member's id, names, image, last sign-in time and roster persona ids.
 */
using System;
using System.Collections.Generic;

namespace LanvaNix.Services.Chat;

/// <summary>
/// A member of a chat channel.
/// </summary>
public class ChatUser
{
    public string Id { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    /// <summary>
    /// Null or empty parts add nothing after Trim. "Ann" with a null last name gives "Ann", and two
    /// nulls give an empty string.
    /// </summary>
    public string FullName => $"{FirstName} {LastName}".Trim();
    public string ImageUrl { get; set; }
    public DateTime LastSignInTimestamp { get; set; }
    public Dictionary<int, bool> RosterPersonaIds { get; set; }
}
