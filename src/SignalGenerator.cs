/*
 * Computes ten samples of a named waveform at steps 0 to 9 and reports failure through the out
 * parameters instead of throwing; an unknown name or a caught COMException sets errorOccurred and
 * leaves every sample zero.
 */
using System;
using System.Runtime.InteropServices;

namespace WaveformConfiguration{
    public class SignalGenerator{
        public static double[] Generate(string waveType, double frequency, double amplitude, double phase, out bool errorOccurred, out int errorCode, out string errorMsg)
        {

            errorOccurred = false;
            errorCode = 0;
            errorMsg = string.Empty;
            double[] wave = new double[10];
            try
            {

                for (int i = 0; i <= 9; i++)
                {

                    // Each matched case ends with continue, which skips the error assignment
                    // below, so only an unmatched name reaches it.
                    switch (waveType)
                    {

                        case "Sine Wave":

                            // Phase is converted from degrees to radians.
                            wave[i] = amplitude * Math.Sin(frequency * i / (2 * Math.PI) + phase * Math.PI / 180);

                            continue;

                        case "Square Wave":

                            wave[i] = Math.Sign(Math.Sin(frequency * i / (2 * Math.PI)));

                            continue;

                        case "Triangle Wave":

                            // With frequency 2 and i = 3: 3 % 4 = 3, |3 − 2| = 1, giving 1.
                            wave[i] = frequency - Math.Abs(i % (2 * frequency) - frequency);

                            continue;

                        case "Sawtooth Wave":

                            // With frequency 4 and i = 3: 0.75 − Floor(1.25) = −0.25, times 8
                            // gives −2.
                            wave[i] = 2 * frequency * (i / frequency - Math.Floor(i / frequency + 0.5));

                            continue;

                    }

                    errorOccurred = true;
                    errorMsg = "Not a valid waveform";

                }

            }
            catch (COMException ex)
            {

                errorOccurred = true;
                errorMsg = ex.Message;
                errorCode = ex.ErrorCode;
                // Discards samples written before the exception.
                for (int i = 0; i <= 9; i++)
                {

                    wave[i] = 0;

                }

            }

            return wave;
        }
    }
}
