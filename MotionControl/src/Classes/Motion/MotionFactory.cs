/*
 * Maps a MotionType to a new motion signal object and builds composite signals from existing ones.
 * Create returns a fresh instance from a parameterless constructor on each call, or null for any
 * type without a case. The rotational helpers return null instead of throwing when a source signal
 * is null, and otherwise pass their arguments to the matching constructor.
 */
namespace MotionControl.Classes.Motion
{
    public class MotionFactory
    {
        public static MotionBase Create(MotionType motionType)
        {

            switch (motionType)
            {
                case MotionType.CardiacAP:
                    {
                        return new MotionCardiacAP();
                    }
                case MotionType.CardiacECG:
                    {
                        return new MotionCardiacECG();
                    }
                // CosN shares the ContinuousDrift case, so both produce a MotionContinuousDrift.
                case MotionType.CosN:
                case MotionType.ContinuousDrift:
                    {
                        return new MotionContinuousDrift();
                    }
                case MotionType.Cos6:
                    {
                        return new MotionCos6();
                    }
                case MotionType.Cos4:
                    {
                        return new MotionCos4();
                    }
                case MotionType.Custom:
                    {
                        // The parameterless MotionCustom has an empty data table, so it yields
                        // startPosition at every time until data is loaded.
                        return new MotionCustom();
                    }

                case MotionType.CardiacLAT:
                    {
                        return new MotionCardiacLAT();
                    }
                case MotionType.HighFrequencyExcursion:
                    {
                        return new MotionHighFrequencyExcursion();
                    }
                case MotionType.IrregularMovement:
                    {
                        return new MotionIrregularMovement();
                    }
                case MotionType.PersistentExcursion:
                    {
                        return new MotionPersistentExcursion();
                    }
                case MotionType.Sharkfin:
                    {
                        return new MotionSharkfin();
                    }
                case MotionType.Sawtooth:
                    {
                        return new MotionSawtooth();
                    }
                case MotionType.Sin:
                    {
                        return new MotionSin();
                    }
                case MotionType.TransientExcursion:
                    {
                        return new MotionTransientExcursion();
                    }
                // Types without a case return null rather than throwing, so the caller gets no
                // exception for them.
                default:
                    {
                        return null;
                    }
            }
        }

        public static MotionBase CreateCardiacIS(CardiacIsView view)
        {
            return new MotionCardiacIS(view);
        }

        /// <summary>
        /// Pairs a cardiac signal for the given view with a fresh breathing signal; if signal has
        /// no case in Create, BreathingSignal is set to null.
        /// </summary>
        public static MotionBase CreateCardiacISCombined(CardiacIsView view, MotionType signal)
        {
            return new MotionCardiacISCombined()
            {
                CardiacSignal = CreateCardiacIS(view),
                BreathingSignal = Create(signal)
            };
        }

        /// <summary>
        /// Null sources return null here, whereas the MotionCustom constructor would throw
        /// ArgumentNullException; a targetDistance of zero or less still throws
        /// ArgumentOutOfRangeException from that constructor.
        /// </summary>
        public static MotionBase CreateRotational(MotionBase apMotion, MotionBase lrMotion, double startPosition, double targetDistance)
        {
            if (apMotion == null || lrMotion == null)
            {
                return null;
            }

            return new MotionCustom(apMotion, lrMotion, startPosition, targetDistance);
        }

        /// <summary>
        /// Like CreateRotational, a null source yields null rather than a constructed object.
        /// </summary>
        public static MotionBase CreateDynamicPelvisRotational(MotionBase isMotion, MotionBase apMotion, double startPosition, double targetDistance)
        {
            if (isMotion == null || apMotion == null)
            {
                return null;
            }

            return new MotionDynamicPelvisCustom(isMotion, apMotion, startPosition, targetDistance);
        }

        /// <summary>
        /// A null source again yields null instead of a constructed object.
        /// </summary>
        public static MotionBase CreateDynamicPizeoRotational(MotionBase apMotion, MotionBase lrMotion, double startPosition, double targetDistance)
        {
            if (apMotion == null || lrMotion == null)
            {
                return null;
            }

            return new MotionDynamicPizeoCustom(apMotion, lrMotion, startPosition, targetDistance);
        }
    }
}
