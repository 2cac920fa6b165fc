/*
 * Pairs an optional persona with an optional new avatar file path.
 */
using LanvaNix.ExtensionMethods;
using LanvaNix.Services;
using LanvaNix.Services.Model;
using LanvaNix.Services.Authentication;

namespace LanvaNix.Features.Account;

public record UpdatedAvatarItem(Persona? Persona, string? UpdatedAvatarPath);
