// The device's console: starts an app and reads one command a line, printing the screen after each.
using System;
using System.IO;

namespace AndroidHost
{
    public static class Program
    {
        const string Usage = @"usage: AndroidHost <AccessProg|WindowsProg> [data-folder]
commands, one a line (each waits until the bridge calls it set off are answered):
  tap <name|text>        tap a view, toolbar button or dialog button by id name, button name or text
  row <n> [view]         tap row n of the list (from 0), or a view in it by id name or text
  disclose <n>           tap the > of row n
  type <field> <text>    type text into a field (search box: searchView; date picker: date yyyy-mm-dd)
  pick <spinner> <item>  pick a spinner item
  tick <box>             tick or untick a check box
  back                   the back key
  screen                 print the screen
  quit";

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            string data = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".androidhost", args[0]);
            var device = Device.Start(args[0], data);
            Console.Write(device.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                string arg = words.Length > 1 ? words[1] : null, rest = words.Length > 2 ? words[2] : null;
                try
                {
                    switch (words[0])
                    {
                        case "quit": return 0;
                        case "tap": device.Tap(line.Trim().Substring(4).Trim()); break;
                        case "row": device.Row(int.Parse(arg), rest); break;
                        case "disclose": device.Disclose(int.Parse(arg)); break;
                        case "type": device.Type(arg, rest ?? string.Empty); break;
                        case "pick": device.Pick(arg, rest); break;
                        case "tick": device.Tick(arg); break;
                        case "back": device.Back(); break;
                        case "screen": break;
                        default: Console.WriteLine(Usage); continue;
                    }
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is TimeoutException || ex is NullReferenceException)
                {
                    Console.WriteLine("?? " + ex.Message);
                }
                Console.WriteLine("----");
                Console.Write(device.Screen());
            }
            return 0;
        }
    }
}
