/*
 * Counts how often a named user action happens and reports when the count reaches a threshold. The
 * count survives restarts because it is stored in preferences under a key built from the
 * identifier. CriteriaBuilder sets the identifier, the threshold (default 1) and the execution
 * type (default OnHomePage), then builds the criteria.
 */
using System;

namespace LanvaNix.Services.RateApp
{
  public class ActionCriteria
  {
    /// <summary>
    /// The key depends only on the identifier, so two criteria with the same identifier read and
    /// write one shared stored count.
    /// </summary>
    protected string CriteriaCountKey => $"CriteriaCountKey-{Identifier}";

    public string Identifier { get; }
    private int Count { get; set; }
    private int MaxCount { get; }
    public CriteriaExecutionType ExecutionType { get; }
    private IPreferences Preferences { get; set; } = Locator.GetService<IPreferences>();

    public ActionCriteria(string identifier, int maxCount, CriteriaExecutionType executionType)
    {
      Identifier = identifier;
      MaxCount = maxCount;
      ExecutionType = executionType;
      // Restores the stored count, or 0 if none was saved, so progress from earlier sessions
      // carries over.
      Count = Preferences.Get<int>(CriteriaCountKey, 0);
    }

    public bool IsMet()
    {
      // With MaxCount 3, the third increment makes this true, and it stays true until ResetCount.
      return Count >= MaxCount;
    }

    public void IncrementCount()
    {
      Count++;
      Preferences.Set(CriteriaCountKey, Count);
    }

    public void ResetCount()
    {
      Count = 0;
      Preferences.Remove(CriteriaCountKey);
    }
  }

  public class CriteriaBuilder
  {
    private string _identifier;
    private int _maxCount;
    private CriteriaExecutionType _criteriaExecutionType;

    private CriteriaBuilder(string identifier)
    {
      _identifier = identifier;
      _maxCount = 1;
      _criteriaExecutionType = CriteriaExecutionType.OnHomePage;
    }

    public static CriteriaBuilder NewCriteria(string identifier)
    {
      ArgumentNullException.ThrowIfNull(identifier);
      return new CriteriaBuilder(identifier);
    }

    public CriteriaBuilder WithMaxCount(int maxCount)
    {
      // A threshold below 1 is rejected, so a criteria with a fresh count of 0 never starts out
      // already met.
      if (maxCount < 1)
      {
        throw new ArgumentOutOfRangeException();
      }
      _maxCount = maxCount;
      return this;
    }

    public CriteriaBuilder WithCriteriaExecutionType(CriteriaExecutionType executionType)
    {
      ArgumentNullException.ThrowIfNull(executionType);
      _criteriaExecutionType = executionType;
      return this;
    }

    public ActionCriteria Build()
    {
      return new ActionCriteria(_identifier, _maxCount, _criteriaExecutionType);
    }
  }
}
