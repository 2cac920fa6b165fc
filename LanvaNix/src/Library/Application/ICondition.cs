namespace LanvaNix.Library.Application;

/// <summary>
/// A condition that holds or not for a given context.
/// </summary>
public interface ICondition<in TContext> where TContext : IEvaluationContext
{
    bool Evaluate(TContext context);
}
