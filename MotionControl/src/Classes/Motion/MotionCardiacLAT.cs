/*
 * Takes its samples from the LAT column; with custom data, the sample count and cycle time also
 * come from the cardiac table.
 */
using MotionControl.Classes.Cache;

namespace MotionControl.Classes.Motion
{
  public class MotionCardiacLAT : MotionDataBase
  {
    public MotionCardiacLAT()
    {
      this.data = CardiacDataCache.LATData;
      if (CardiacDataCache.IsCustom)
      {
        this.calculatedSamples = this.data.Count;
        this.cycleTime = CardiacDataCache.CardiacDataDuration;
      }
      this.Normalize();
    }
  }
}
