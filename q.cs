foreach (var p in System.Diagnostics.Process.GetProcesses()) System.Console.WriteLine(p.Id + " " + p.ProcessName);
