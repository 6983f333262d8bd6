/*
 * Saved profile record holding a price level, total volume, price range, tick size, POC price,
 * timestamps, bar count, completion flag, scale and a format version. It is read from a VF_Bytes
 * source.
 */
namespace Footprint.Persistence
{
    internal class ProfileSnapshot 
    {
        internal double PriceLevel; 
        internal int Version;
        internal double VolumeTotal; 
        internal double MinPrice; 
        internal double MaxPrice; 
        internal double TickSize; 
        internal double PocPrice;
        internal System.DateTime CreatedAt; 
        internal System.DateTime UpdatedAt;
        internal int BarCount; 
        internal bool IsComplete; 
        internal double Scale; 
        
        #region Initialization
        internal ProfileSnapshot() {} 
        /// <summary>
        /// Does not call ReadFrom, so every field keeps its default: zero numbers, false IsComplete
        /// and DateTime.MinValue timestamps.
        /// </summary>
        internal ProfileSnapshot(NinjaTrader.Data.VF_Bytes bytes, int version)
        {
        }
        #endregion
        public void ReadFrom(NinjaTrader.Data.VF_Bytes bytes, int version)
        {
        }
        /// <summary>
        /// Returns zero as the format version.
        /// </summary>
        internal static int GetFormatVersion()
        {
            return 0;
        }
        /// <summary>
        /// Returns zero as the record size.
        /// </summary>
        public int GetRecordSize()
        {
            return 0;
        }
    }
}
