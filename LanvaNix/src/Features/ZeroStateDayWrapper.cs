/*
 * Empty-state day item; adds nothing to the base start time.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services.Models;

#nullable enable
namespace LanvaNix.Features
{
    public class ZeroStateDayWrapper : BaseDayWrapper
    {
    }
}
