namespace ArosLocalEstimateOperations
{

    /// <summary>
    /// Specifies the sub type of estimate.
    /// </summary>
    public enum EstimateSubType
    {
        /// <summary>
        /// Default.
        /// </summary>
        Default = 0,
        /// <summary>
        /// The local output estimate for the current order price; i.e. the price that is present when viewing an
        /// order.
        /// </summary>
        IsCurrent = 1,
    }
}
