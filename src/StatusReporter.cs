using System;

/// <summary>
/// Writes status lines to standard output.
/// </summary>
internal static class StatusReporter
{
	public static void Report(string value)
	{
		Console.WriteLine(value);
	}
}
