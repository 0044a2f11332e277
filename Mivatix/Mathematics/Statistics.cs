/*
 * Keeps a running sum and sum of squares over a fixed-size sliding window, so mean, RMS, variance
 * and standard deviation update in constant time per sample. Each Add passes Update the value it
 * is about to overwrite. Once the window is full, Update subtracts that value. Add then stores the
 * new sample and advances the shared write index. Until the index first wraps to zero, the
 * statistics cover only the samples added so far.
 */
using System;

namespace Mivatix.Mathematics
{
    // A fast online lightweight statistics class implemented as a circular buffer
    public class Statistics
    {
        public float RMS { get; private set; }
        public float Mean{ get; private set; }
        public float StDev{ get; private set; }
        public float Variance{ get; private set; }
         
        int ptr;
        float fSum;
        float fSumSquared;
        bool initializing;
        readonly int popSize;
        readonly int[] iPop;
        readonly float[] fPop;
         
        /// <summary>
        /// populationSize must be positive: a negative size throws here, and zero makes Add throw.
        /// </summary>
        public Statistics( int populationSize )
        {
            ptr = 0;
            fPop = new float[populationSize];
            iPop = new int[populationSize];
            popSize = populationSize;
            initializing = true;
        }
         
        public void Add( float newValue )
        {
            Update( initializing, fPop[ptr], newValue );
            fPop[ptr] = newValue;
            ptr = ( ptr + 1 ) % popSize;
            // After popSize adds, ptr wraps to 0 and the window is full, so each later add
            // replaces the oldest sample.
            if ( initializing && ptr == 0 ) initializing = false;
        }
         
        public void Add( int newValue )
        {
            Update( initializing, iPop[ptr], newValue );
            iPop[ptr] = newValue;
            ptr = ( ptr + 1 ) % popSize;
            if ( initializing && ptr == 0 ) initializing = false;
        }
        
        void Update( bool isFilling, float prevValue, float newValue )
        {
            if ( isFilling )
            {
                fSum += newValue;
                fSumSquared += newValue * newValue;
            }
            else
            {
                fSum -= prevValue;
                fSumSquared -= prevValue * prevValue;
                fSum += newValue;
                fSumSquared += newValue * newValue;
            }
            // While the window is filling, Update runs before ptr advances, so ptr + 1 counts the
            // new sample. For example, the third add has ptr 2 and divisor 3.
            int popD = isFilling ? ptr + 1 : popSize;
            Mean = fSum / popD;
            RMS = (float) Math.Sqrt( fSumSquared / popD );
            // Population variance is computed as mean of squares minus squared mean, clamped at
            // zero because float rounding can leave the difference slightly negative.
            Variance = Math.Max( 0f, ( fSumSquared - ( fSum * fSum ) / popD ) / popD );
            StDev = (float) Math.Sqrt( Variance );
        }
    }
}
