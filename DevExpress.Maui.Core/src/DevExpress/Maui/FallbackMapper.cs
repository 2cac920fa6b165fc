namespace DevExpress.Maui {
    /// <summary>
    /// The result for a criterion no other mapper reads (including no criterion at all).
    /// </summary>
    public delegate T FallbackMapper<T>(Data.Filtering.CriteriaOperator criteria);
}
