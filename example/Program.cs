using System;

// The start: loads the scene, then reads one command a line until the input ends.
Host host = new Host();
string line;
while ((line = Console.ReadLine()) != null)
{
	if (Console.IsInputRedirected)
		Console.WriteLine("> " + line);
	try
	{
		host.Run(line);
	}
	catch (Exception e)
	{
		Console.WriteLine((e.InnerException ?? e).Message);
	}
}
