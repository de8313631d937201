/*
 * Generates a waveform from four command-line arguments and prints its samples space-separated,
 * followed by any reported error.
 */
#:project ../src/WaveformConfiguration.csproj
using WaveformConfiguration;

// Usage: dotnet run example/Example.cs -- "Sine Wave" 3 2 90
var wave = SignalGenerator.Generate(args[0], double.Parse(args[1]), double.Parse(args[2]), double.Parse(args[3]),
    out var errorOccurred, out var errorCode, out var errorMsg);
Console.WriteLine(string.Join(" ", wave));
if (errorOccurred) Console.WriteLine($"Error {errorCode}: {errorMsg}");
