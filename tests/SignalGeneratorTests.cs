/*
 * Tests SignalGenerator.Generate by comparing its ten samples for each named waveform with
 * hand-computed values, and by checking how an unrecognized name is reported. Valid asserts the
 * success outputs, so the waveform tests compare only the samples.
 */
using System;
using System.Linq;
using WaveformConfiguration;
using Xunit;

public class SignalGeneratorTests
{
    static double[] Valid(string waveType, double frequency, double amplitude, double phase)
    {
        var wave = SignalGenerator.Generate(waveType, frequency, amplitude, phase, out var errorOccurred, out var errorCode, out var errorMsg);
        Assert.False(errorOccurred);
        Assert.Equal(0, errorCode);
        Assert.Equal("", errorMsg);
        return wave;
    }

    [Fact]
    public void SineWave()
    {
        // frequency pi^2 makes each step pi/2; phase 90 adds pi/2: 2 cos(i pi/2).
        var wave = Valid("Sine Wave", Math.PI * Math.PI, 2, 90);
        // Rounding to nine places lets values such as 2 cos(pi/2) compare equal to exactly 0.
        Assert.Equal(new double[] { 2, 0, -2, 0, 2, 0, -2, 0, 2, 0 }, wave.Select(x => Math.Round(x, 9)));
    }

    [Fact]
    public void SquareWaveIsSignOfSinIgnoringAmplitudeAndPhase()
    {
        // frequency 2 pi makes it sign(sin(i)).
        var wave = Valid("Square Wave", 2 * Math.PI, 5, 30);
        // Outputs are exactly -1, 0 or 1, so no rounding is needed.
        Assert.Equal(new double[] { 0, 1, 1, 1, -1, -1, -1, 1, 1, 1 }, wave);
    }

    [Fact]
    public void TriangleWave()
    {
        Assert.Equal(new double[] { 0, 1, 2, 1, 0, 1, 2, 1, 0, 1 }, Valid("Triangle Wave", 2, 1, 0));
    }

    [Fact]
    public void SawtoothWave()
    {
        // 8 (i/4 - floor(i/4 + 0.5)): a ramp of period 4.
        Assert.Equal(new double[] { 0, 2, -4, -2, 0, 2, -4, -2, 0, 2 }, Valid("Sawtooth Wave", 4, 1, 0));
    }

    [Fact]
    public void UnknownTypeIsCaseSensitiveError()
    {
        // The lower-case name fails, so name matching is case-sensitive.
        var wave = SignalGenerator.Generate("sine wave", 3, 2, 90, out var errorOccurred, out var errorCode, out var errorMsg);
        Assert.True(errorOccurred);
        // The error flag is set, but the code stays 0.
        Assert.Equal(0, errorCode);
        Assert.Equal("Not a valid waveform", errorMsg);
        Assert.Equal(new double[10], wave);
    }
}
