namespace DevExpress.Maui {
    /// <summary>
    /// Reads "[property] op value" into a result.
    /// </summary>
    public delegate T BinaryOperatorMapper<T>(string propertyName, object value, Data.Filtering.BinaryOperatorType operatorType);
}
