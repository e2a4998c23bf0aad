// The example's start: dotnet run --project example -- options|shop|level [WIDTH HEIGHT], then one
// line of input a frame on standard input (see README.md); it prints what the screen shows after
// Start and after every frame.
using System;

screen loaded;
try
{
	loaded = screen.Load(args[0], args.Length > 2 ? int.Parse(args[1]) : 1280, args.Length > 2 ? int.Parse(args[2]) : 720);
}
catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
{
	Console.Error.WriteLine("usage: dotnet run --project example -- options|shop|level [WIDTH HEIGHT] (" + e.Message + ")");
	return 2;
}
Console.Write("after Start\n" + loaded.State());
string line;
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
	try
	{
		loaded.Frame(line);
	}
	catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException)
	{
		Console.WriteLine("frame " + frame + ": cannot read \"" + line + "\" (" + e.Message + ")");
		continue;
	}
	Console.Write("frame " + frame + "\n" + loaded.State());
}
return 0;
