using System.Collections.Generic;

namespace LanvaNix.Services.Chat;

/// <summary>
/// One page of items and the token that asks for the next page.
/// </summary>
public class PaginatedResult<T>
{
    public IList<T> Items { get; set; }
    public string ContinuationToken { get; set; }
}
