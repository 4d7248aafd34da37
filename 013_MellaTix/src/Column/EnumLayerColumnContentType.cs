namespace MellaTix.Column
{ /// <summary>
  /// Тип значения данных колонки.
  /// </summary>
    public enum EnumLayerColumnContentType
    {
        /// <summary>
        /// Текст.
        /// </summary>
        lcct_Text = 0,
        /// <summary>
        /// Число.
        /// </summary>
        lcct_Numeric = 1
    }
}
