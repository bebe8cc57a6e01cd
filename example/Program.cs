// The start: plays the Office host's part with the stand-in host of stubs/. It loads the add-in by
// its ProgId at host startup, clicks its button (the dialog reads a path from standard input),
// prints what the host now holds and quits the host.
using System;
using System.Linq;
using Stubs;

class Program
{
    static void Main(string[] args)
    {
        var host = new Application(args.Length > 0 ? args[0] : "Microsoft Excel");
        host.LoadAddIn("BelneLia.Connect", true);
        Button button = host.CommandBars["Standard"].Controls.Single();
        Console.WriteLine("Button: " + button.Caption);
        button.Execute();
        foreach (Shape shape in host.Inserted)
        {
            Console.WriteLine(shape);
        }
        if (!host.Inserted.Any())
        {
            Console.WriteLine("Nothing was inserted.");
        }
        Console.WriteLine("Workbook design mode: " + host.ActiveWorkbook.FormsDesign);
        host.Quit();
    }
}
