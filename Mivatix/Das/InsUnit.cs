/*
 * Estimates a roll angle for one sensor unit by integrating gyro samples and correcting the result
 * against an inclinometer. Setting Enabled to true, or changing Inclino, runs Init, which builds a
 * 291-point weighting table and calls Reset to allocate three 1000-slot ring buffers, so the
 * buffers exist whenever Update takes its enabled branch. Update processes ten samples per call:
 * each is integrated into fRollAngle, stored at iPtr, smoothed with the table into
 * fInclinoFromGyro, compared with the inclinometer angle, and passed to Calibrate, which advances
 * iPtr. Calibrate first learns the gyro offset. It then repeatedly averages the
 * gyro-versus-inclinometer difference to correct fRollAngle and nudge the offset, and it raises
 * events for corrections and auto-disable.
 */
using Mivatix.Common;
using System;

namespace Mivatix.Das
{
    public class InsUnit
    {
        /// <summary>
        /// Time step per sample: 10 / 1000 = 0.01. The constructor copies it into SampleTime, which
        /// Init does not touch.
        /// </summary>
        private const float SAMPLE_TIME = 10.0f / 1000;
        private const float SF_ACCUSTAR = 17.43f;
        private const float SF_MEAS = -7.25f;
        /// <summary>
        /// Number of past samples, beyond the current one, that the smoothing filter in Update
        /// looks back over; the weighting table therefore has MIDDEL_GEBIED + 1 = 291 entries.
        /// </summary>
        private const int MIDDEL_GEBIED = 290;
        private const short SF_GYRO = 50;

        public float fVdc;
        public float fGyro;
        public float fGyroAngle;
        public float fInclino;
        public float fInclinoAngle;
        public float fInclinoOffset;
        public float fInclinoFromGyro;
        /// <summary>
        /// fRollAnglePast, fGyroPast and fVdcPast are 1000-entry ring buffers written at iPtr.
        /// Reset replaces them with zeroed arrays, so until a full lap has been written, the filter
        /// and the Vdc check see zeros in the unwritten slots.
        /// </summary>
        public float[] fRollAnglePast = null;
        public float[] fGyroPast;
        public float[] fVdcPast;
        public float fRollAngle;
        public float fRollAngleError;
        /// <summary>
        /// InsUnit itself only reads fRollAngleOffset. Roll adds it back, and while TurnAlert is
        /// set or before initialization, fRollAngle is held at its negative so that Roll reports 0.
        /// </summary>
        public float fRollAngleOffset = 0.0f;
        public float fMeanVdc;
        public bool isAutoCalibrating = false;
        public bool isInitialized = false;
        public float fIOSom = 0.0f;
        public int cntIOSom = 0;
        public float fOffsetGyro = 0.0f;
        public byte bytCorrectieRichting = 0;
        public byte cntGroterDanNul = 0;
        public byte cntKleinerDanNul = 0;

        /// <summary>
        /// Index of the next ring-buffer slot, from 0 to 999; only Calibrate advances it, wrapping
        /// at 1000.
        /// </summary>
        public int iPtr = 0;

        private bool isEnabled = false;
        private readonly byte insInstance;
        private double[] NormaleVerdeling;

        private InclinoType inclinoType;
        private float inclinoSf; // Conversie factor voor hoek-berekening inclino. Is verschillend voor verschillende Inclino's (AccuStar, Merilin)
        
        // Alarm parameters
        public int CompareTime;                     // Aantal samples, gebruikt voor het detecteren van gelijke 
                                                    // helling-posities tijdens het ijkproces
        public int MaxTime;                         // Maximaal aantal samples, gebruikt voor het detecteren van 
                                                    // gelijke helling-posities tijdens het ijkproces
        public float GyroOffsetCorrection;
        public bool SkipCalibration = false;
        private bool turnAlert = false;
        /// <summary>
        /// Number of remaining short calibration cycles (CompareTime 100, MaxTime 400). TurnAlert
        /// loads it with 4, and the gyro offset is only nudged while it is 0.
        /// </summary>
        private int shortINS = 0;

        public  event InsEventHandler     CalibrationEvent;
        public  event InsEventHandler     AutoDisableEvent;
        private enum EventType { RollAngleCalibration, GyroOffsetCalibration, AutoDisable };
        public delegate void              InsEventHandler(object sender, byte instance, byte eventType);


        /// <summary>
        /// Sets SampleTime, the Old inclinometer type and its scale factor, but not the weighting
        /// table or buffers; those exist only once Init runs through Enabled or Inclino.
        /// </summary>
        public InsUnit(byte instance)
        {
            insInstance = instance;
            SampleTime = SAMPLE_TIME;
            inclinoType = InclinoType.Old;
            inclinoSf = SF_ACCUSTAR;
        }


        //============================================================================
        // De initialisatie van de rekenrutine.
        //----------------------------------------------------------------------------
        private void Init()
        {
            // Alarm parameters
            CompareTime = 500;
            // Init restores these defaults every time it runs, overwriting values set earlier
            // through the public fields and AllowCalibration.
            MaxTime = 800;
            GyroOffsetCorrection = 0.00025f;
            AllowCalibration = true;
            SkipCalibration = false;
            turnAlert = false;
            shortINS = 0;

            // Bereken de normaaldistributie van het geheugen

            double mean = Inclino == InclinoType.Old ? 0.5 : 0.3;
            // The mean above centres the bell at mean × 290 samples back: 145 for Old and 87 for
            // New. sdev holds the normal-density peak factor for a spread of 0.1, about 3.989.
            double sdev = 1/ (0.1 * Math.Sqrt(2 * Math.PI));

            // Een van de waarden in de verdeling wordt niet mee gerekend (=nul)
            // De grens wordt berekend t/m MIDDEL_GEBIED
            NormaleVerdeling = new double[291];

            for (int i = 0; i <= MIDDEL_GEBIED; i++)
            {
                double exponent = Math.Pow((i / 290.0) - mean,2);
                NormaleVerdeling[i] = sdev * Math.Exp(-exponent / (2*0.1*0.1));
                // The fourth root flattens the bell. For Old, i = 145 gives 3.989, whose fourth
                // root is 1.413, and dividing by 0.6997 gives about 2.02. i = 0 gives exp(-12.5) ×
                // 3.989 ≈ 1.49e-5, whose fourth root is 0.062, giving about 0.089.
                NormaleVerdeling[i] = Math.Pow(NormaleVerdeling[i], 0.25) / 0.6997;
            }

            // Opnieuw intializeren van de realtime variabelen
            Reset();
        }


        //============================================================================
        // Periodieke procedure.
        //----------------------------------------------------------------------------
        public void Update(float[] gyro, float[] inclino, float[] vdc)
        {
            // Reads indexes 0 to 9 of each array, so each array must hold at least ten values. The
            // Enabled check sits inside the loop, so if Calibrate auto-disables the unit, the
            // remaining samples of this call are skipped.
            for (int cnt = 0; cnt < 10; cnt++)
            {
                fVdc = vdc[cnt];
                if (Enabled)
                {
                    fVdc = 2.5f;  // VDC overwrite for stationary INS simulation
                    fGyro = gyro[cnt];
                    // Takes the gyro deviation from 2.5, corrects it by fOffsetGyro, and scales it
                    // by 50 and the time step. After initialization fOffsetGyro is the mean gyro
                    // minus 2.5, so the term reduces to mean gyro minus gyro: with a mean of 2.52
                    // and a sample of 2.42, 0.1 × 50 × 0.01 adds 0.05.
                    fGyroAngle = (fVdc - fGyro + fOffsetGyro) * SF_GYRO * SampleTime;
                    if (TurnAlert)
                        fRollAngle = -fRollAngleOffset;
                    else
                        fRollAngle += fGyroAngle;
                    fGyroPast[iPtr] = fGyro;
                    // Stores the raw input Vdc, not the 2.5 written into fVdc above; Calibrate's
                    // 1000-sample mean check works on these stored values.
                    fVdcPast[iPtr] = vdc[cnt];
                    fRollAnglePast[iPtr] = fRollAngle;
                    fInclinoFromGyro = 0;

                    int idx;
                    for (int i = 0; i <= MIDDEL_GEBIED; i++)
                    {
                        // i counts samples back from the current one; once that passes slot 0, the
                        // index wraps to the end. For example, iPtr 5 and i 10 give slot 995.
                        if (iPtr < i)
                            idx = iPtr + 1000 - i;
                        else
                            idx = iPtr - i;
                        // Forms a weighted sum of the last 291 roll angles divided by 290, giving
                        // a delayed, smoothed roll estimate that is compared with the inclinometer
                        // below.
                        fInclinoFromGyro += (float)(fRollAnglePast[idx] * NormaleVerdeling[i] / 290);
                    }
                                        
                    fInclino = inclino[cnt];
                    // Example: a reading of 2.4 gives 0.1 × 17.43 = 1.743 with the Old scale, and
                    // 0.1 × -7.25 = -0.725 with the New one, which reverses the sign.
                    fInclinoAngle = (2.5f - fInclino) * inclinoSf;
                    fInclinoOffset = fInclinoFromGyro - fInclinoAngle;
                    Calibrate();
                }
            }
            if (Enabled)
            {
                // Until the first 1000-sample lap is complete, fRollAngle is pinned so that Roll
                // reads 0, whatever the integration above produced.
                if(!isInitialized)
                    fRollAngle = -fRollAngleOffset;
            }
        }


        //============================================================================
        // Initialisatie van variabelen.
        //----------------------------------------------------------------------------
        public void Reset()
        {
            // Initialisaties tbv gyro berekeningen
            fRollAnglePast = new float[1000];
            fGyroPast = new float[1000];
            fVdcPast = new float[1000];
            // Reset leaves fRollAngle, fRollAngleOffset, CompareTime, MaxTime and shortINS
            // untouched; Init sets the timing and alert values before calling it.
            isInitialized = false;

            // Initialisaties tbv de kalibratie waarden
            isAutoCalibrating = false;
            fIOSom = 0.0f;
            cntIOSom = 0;
            fOffsetGyro = 0.0f;                   // Dynamische gyro offset ten behoeve van 'rolwater'
            bytCorrectieRichting = 0;
            cntGroterDanNul = 0;
            cntKleinerDanNul = 0;
            iPtr = 0;
        }
     

        //============================================================================
        // Uitvoeren van de kalibratie.
        //----------------------------------------------------------------------------
        public void Calibrate()
        {
			// Only the automatic correction is skipped; the iPtr advance and the 1000-sample
			// supply and initialisation checks below still run.
            if (isAutoCalibrating && !SkipCalibration)
            {
                fIOSom += fInclinoOffset;
                cntIOSom++;
                // Each correction cycle accumulates fInclinoOffset over CompareTime samples.
                // Example: a sum of 1500 over 500 samples gives an offset of 3, which is clamped
                // to 2 when TurnAlertActive is set and MaxRollAngleCorr is 2. MaxRollAngleCorr
                // defaults to 0, in which case an active turn alert reduces every correction to 0.
                if (cntIOSom == CompareTime)
                {
                    //' ******************** Bepalen RollAngleOffset ********************
                    var fOffset = fIOSom / CompareTime;
                    float maxCorrectionAngle = this.TurnAlertActive ? MaxRollAngleCorr : 100f;

                    if (Math.Abs(fOffset) > maxCorrectionAngle)
                    {
                        fOffset = Math.Sign(fOffset) * maxCorrectionAngle;
                    }

                    fRollAngle -= fOffset;
                    if (CalibrationEvent != null)
                        CalibrationEvent.Invoke(this, insInstance, (byte)EventType.RollAngleCalibration);
                    fRollAngleError = fOffset;

                    //' ******************** Bepalen OffsetGyro ********************
                    if (AllowCalibration && shortINS == 0)
                    {
                        // Only the sign of the accumulated sum matters: the offset moves by one
                        // GyroOffsetCorrection step per cycle, and a sum of exactly 0 leaves it
                        // unchanged while the event still fires. AllowCalibration and shortINS
                        // gate this step, but not the roll correction above.
                        if (fIOSom > 0)
                        {
                            fOffsetGyro -= GyroOffsetCorrection;
                        }
                        else if (fIOSom < 0)
                        {
                            fOffsetGyro += GyroOffsetCorrection;
                        }
                        if (CalibrationEvent != null)
                            CalibrationEvent.Invoke(this, insInstance, (byte)EventType.GyroOffsetCalibration);
                    }
                    fIOSom = 0.0f;
                }
                else
                {
                    // Between CompareTime and MaxTime the sum is cleared on every sample, so those
                    // samples are discarded; with 500 and 800, samples 501 to 800 of each cycle
                    // contribute nothing.
                    if (cntIOSom > CompareTime)
                        fIOSom = 0.0f;
                }
                // At MaxTime the cycle restarts. Each time shortINS is above 0, it is decremented
                // and the following cycle uses the 100/400 window, so a TurnAlert yields four
                // short cycles before the 500/800 window returns.
                if (cntIOSom == MaxTime)
                {
                    cntIOSom = 0;
                    fInclinoOffset = 0.0f;
                    if (shortINS > 0)
                    {
                        shortINS--;
                        CompareTime = 100;
                        MaxTime = 400;
                    }
                    else
                    {
                        CompareTime = 500;
                        MaxTime = 800;
                    }
                }
            }
            // iPtr advances on every call, whether or not calibration ran, which keeps it in step
            // with the ring-buffer writes in Update.
            iPtr++;
            if (iPtr == 1000)
            {
                // De waarden van de rol-hoek en Vdc worden opgeslagen in een array van 1000 punten.
                // Deze wordt in deze lus gelezen en bepaald op alarm.
                // Na 1000 waarden wordt de array opnieuw gevuld.
                iPtr = 0;
                //' ******************** Beoordelen Vdc ********************
              
                // De gemiddelde waarden over deze 1000 samples wordt bepaald.
                // Als deze buiten de range valt wordt de INS op 'disabled' gezet.
                float fGyroSum = 0.0f;
                float fVdcSom = 0.0f;
                for (int i = 0; i < 1000; i++)
                {
                    fGyroSum += fGyroPast[i];
                    fVdcSom += fVdcPast[i];
                }
                fMeanVdc = fVdcSom / 1000;
                // The accepted mean Vdc lies strictly between 2.3 and 2.7. Disabling writes
                // isEnabled directly, so Init does not run; re-enabling through Enabled rebuilds
                // the table and buffers.
                if (fMeanVdc <= 2.3f || fMeanVdc >= 2.7f)
                {
                    isEnabled = false;
                    if (AutoDisableEvent != null)
                        AutoDisableEvent.Invoke(this, insInstance, (byte)EventType.AutoDisable);
                }

                //' ******************** Bepalen OffsetGyro bij init. (gemiddelde Offset) ********************
                if (!isInitialized)
                {
                    // On the first lap, the gyro offset becomes the mean gyro minus 2.5, and
                    // fRollAngle starts from the last inclinometer angle. Automatic calibration
                    // begins only at the end of the second lap, after 2000 Calibrate calls, which
                    // is 200 Update calls when Update alone drives Calibrate.
                    float fGyroMiddle = fGyroSum / 1000;
                    fOffsetGyro = fGyroMiddle - 2.5f;
                    fRollAngle = (2.5f - fInclino) * inclinoSf;
                    isInitialized = true;
                }
                else
                {
                    isAutoCalibrating = true;
                }
            }
        }


        //============================================================================
        // Enables/Disables gyro berekeningen.
        //----------------------------------------------------------------------------
        public bool Enabled
        {
            // Assigning true always runs Init, even when already enabled, which clears the
            // buffers, the calibration state and initialization; assigning false only clears the
            // flag.
            set
            {
                isEnabled = value;
                if (isEnabled)
                    Init();
            }
            get { return isEnabled; }
        }

        /// <summary>
        /// Init sets this to true; it only gates the gyro offset nudge in Calibrate.
        /// </summary>
        public  bool AllowCalibration { get; set; }
        

        //============================================================================
        // De maximale rolhoek-correctie
        //----------------------------------------------------------------------------
        public  float MaxRollAngleCorr { get; set; }


        //============================================================================
        // De laatste, gemiddelde, gemeten rolhoek
        //----------------------------------------------------------------------------
        public float Roll
        {
            get { return fRollAngleOffset + fRollAngle; }
        }


        public bool TurnAlert
        {
            set
            {
                // Assignments are ignored unless TurnAlertActive is true, and a stored value stays
                // if TurnAlertActive is later cleared. Setting true loads four short cycles and
                // moves cntIOSom to MaxTime - 290, for example 800 - 290 = 510, which is past
                // CompareTime, so the current cycle only idles until MaxTime. While set, Update
                // holds Roll at 0.
                if (TurnAlertActive)
                {
                    turnAlert = value;
                    if (turnAlert)
                    {
                        shortINS = 4;
                        cntIOSom = MaxTime - MIDDEL_GEBIED;
                    }
                }
            }
            get
            {
                return turnAlert;
            }
        }
        public  bool TurnAlertActive { get; set; }
       

        //============================================================================
        // Instellen van het type Inclino-meter
        // - standaard is een AccuStar
        // - Er bestaat ook een Merilin
        //----------------------------------------------------------------------------
        public InclinoType Inclino
        {
            set
            {
                // Only a change of type has any effect. It picks the scale factor and runs Init,
                // since the centre of the weighting table also depends on the type. Any value
                // other than New uses SF_ACCUSTAR.
                if (value != inclinoType)
                {
                    inclinoType = value;
                    switch (inclinoType)
                    {
                        case InclinoType.Old: 
                        default:
                            inclinoSf = SF_ACCUSTAR; 
                            break;
                        case InclinoType.New: 
                            inclinoSf = SF_MEAS; 
                            break;
                    }
                    Init();
                }
            }
            get
            {
                return inclinoType;
            }
        }


        //============================================================================
        // Het aantal sample waarden tussen de verschillende metingen.
        // Afhankelijk van de Update-rate van de DAS wordt deze waarde berekend.
        //----------------------------------------------------------------------------
        public float SampleTime { get; set; }
        

    }
}
