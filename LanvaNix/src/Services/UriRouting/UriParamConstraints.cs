/*
 * Maps path variable names to the constraint that decides which characters their route segment
 * accepts.
 */
using System.Collections.Generic;

namespace LanvaNix.Services.UriRouting
{
    public class UriParamConstraints : Dictionary<string, UriParamConstraint>
    {
        
    }
}
