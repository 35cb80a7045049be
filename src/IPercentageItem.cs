namespace BridaNo
{
    public interface IPercentageItem
    {
        /// <summary>
        /// Whole percent; Module caps its value at 100.
        /// </summary>
        int PercentageCompleted { get; }
        int Weight { get; }
        //If this item has been used
        bool HasPercentage { get; }
    }
}
