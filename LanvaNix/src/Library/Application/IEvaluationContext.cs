namespace LanvaNix.Library.Application;

/// <summary>
/// What a condition is evaluated against.
/// </summary>
public interface IEvaluationContext
{
}
