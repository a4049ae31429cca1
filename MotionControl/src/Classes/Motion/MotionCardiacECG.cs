/*
 * Takes its samples from the ECG column, with custom data also setting the sample count and cycle
 * time. The override scales by plain division instead of running the base normalization.
 */
using MotionControl.Classes.Cache;
using System.Collections.Generic;

namespace MotionControl.Classes.Motion
{
  public class MotionCardiacECG : MotionDataBase
  {
    public const int AMPLITUDE_FACTOR = 50;

    public MotionCardiacECG()
    {
      this.data = CardiacDataCache.ECGData;
      if (CardiacDataCache.IsCustom)
      {
        this.calculatedSamples = this.data.Count;
        this.cycleTime = CardiacDataCache.CardiacDataDuration;
      }
      this.Normalize();
    }

    /// <summary>
    /// Each sample is divided by 50, so the default table's 36.195 becomes 0.7239.
    /// </summary>
    protected override void Normalize()
    {
      List<double> normData = new List<double>();
      foreach (double sample in this.Data)
        normData.Add(sample / AMPLITUDE_FACTOR);
      this.data = normData;
    }
  }
}
