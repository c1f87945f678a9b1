// Stand-in for an Android phone, on a console: starts the app and takes device commands from stdin, one a line (see `help`).
// Usage: dotnet run --project stubs/Device -- [--data DIR]     (default DIR: device-data/ under the working folder)
using System;
using System.Reflection;
using System.Text;
using Android.Host;

string dataDir = "device-data";
for (int i = 0; i < args.Length; i++)
    if (args[i] == "--data" && i + 1 < args.Length) dataDir = args[++i];
    else { Console.Error.WriteLine("usage: Device [--data DIR]"); return 2; }

Console.OutputEncoding = Encoding.UTF8;
Console.InputEncoding = Encoding.UTF8;
Phone.Out = Console.Out;
Phone.Start(Assembly.Load("Calnevel"), dataDir);

string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line == "quit" || line == "exit") break;
    if (Console.IsInputRedirected && line.Length > 0) Console.WriteLine("> " + line);
    Phone.Run(line);
}
return 0;
