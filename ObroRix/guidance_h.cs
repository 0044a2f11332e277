/*
 * Declares enumerations for coordinate validity, byte-sized GPS error codes, screen resolution
 * classes and softkey states.
 */
using Mivatix;

namespace ObroRix {
    public enum CoordinateStatus {
        UNKNOWN,
        INVALID,
        VALID_WITHOUT_FIX,
        VALID_WITH_FIX
    }

    public enum GpsError : byte {
        NoError,
        InsuffMeas,
        InsuffEmpemeredes,
        LargeDOP,
        LargeSumSqRes,
        NoConvergence,
        InsuffMeasAfterOutlier,
        OutOfLaw,
        InsuffDiffCorr,
        BaseUnavailable
    }

    public enum ScreenType {
        RES800,
        RES1024,
        OTHER
    }

    public enum SoftkeyType {
        /// <summary>
        /// Numbering starts at 1, so ON is 2 and default(SoftkeyType) is 0, which matches no
        /// member.
        /// </summary>
        DEFAULT = 1,
        ON,
        OFF,
        ACTIVE,
        DISABLED
    }
}
