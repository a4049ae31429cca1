/*
 * Chooses the APEX, AORTA or CENTER column by view, and any other view value falls back to APEX.
 * With custom data, the sample count and cycle time come from the table before Normalize runs.
 */
using MotionControl.Classes.Cache;

namespace MotionControl.Classes.Motion
{
	public class MotionCardiacIS : MotionDataBase
	{
		public MotionCardiacIS(CardiacIsView view)
		{
			switch (view)
			{
				case CardiacIsView.Apex:
					this.data = CardiacDataCache.ISapexData;
					break;
				case CardiacIsView.Aorta:
					this.data = CardiacDataCache.ISaortaData;
					break;
				case CardiacIsView.Center:
					this.data = CardiacDataCache.IScenterData;
					break;
				default:
					this.data = CardiacDataCache.ISapexData;
					break;
			}
			if (CardiacDataCache.IsCustom)
			{
				this.calculatedSamples = this.data.Count;
				this.CycleTime = CardiacDataCache.CardiacDataDuration;
			}
			this.Normalize();
		}
	}
}
