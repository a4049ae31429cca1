/*
 * Takes its samples from the AP column; with custom data, the sample count and cycle time also
 * come from the cardiac table.
 */
using MotionControl.Classes.Cache;

namespace MotionControl.Classes.Motion
{
  public class MotionCardiacAP : MotionDataBase
  {
    public MotionCardiacAP()
    {
      this.data = CardiacDataCache.APData;
      if (CardiacDataCache.IsCustom)
      {
        this.calculatedSamples = this.data.Count;
        this.cycleTime = CardiacDataCache.CardiacDataDuration;
      }
      this.Normalize();
    }
  }
}
