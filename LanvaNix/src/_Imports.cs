/*
 * Empty component class in the app namespace.
 */
using Microsoft.AspNetCore.Components;

namespace LanvaNix;

public class _Imports : ComponentBase
{
}
