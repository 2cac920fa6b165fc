/*
 * Two page-load modes, and Default equals LoadOnFirstAppearance (1); an uninitialized value is an
 * unnamed 0, not Default.
 */
namespace LanvaNix._Common;

public enum PageLoadBehavior { LoadOnFirstAppearance = 1, ReloadOnEveryAppearance = 2, Default = LoadOnFirstAppearance }
