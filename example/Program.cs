// Puts an AxFXCTL on a form, writes the control's events to the console, and once the form has
// loaded gives it the file and the command named on the command line.
using System;
using System.Windows.Forms;
using AxFXCTLLib;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Form form = new Form();
        AxFXCTL control = new AxFXCTL();
        control.Dock = DockStyle.Fill;
        control.FX6ev_WriteText += (sender, e) => Console.WriteLine("Text: " + e.pvText);
        control.FX6ev_SetXKoordinate += (sender, e) => Console.WriteLine("X: " + e.pvXKoordinate);
        control.FX6ev_SetYKoordinate += (sender, e) => Console.WriteLine("Y: " + e.pvYKoordinate);
        control.FX6ev_SetZKoordinate += (sender, e) => Console.WriteLine("Z: " + e.pvZKoordinate);
        control.FX6ev_WriteOptions += (sender, e) => Console.WriteLine("Options: " + e.pvOptions);
        form.Controls.Add(control);
        form.Load += (sender, e) =>
        {
            if (args.Length > 0)
            {
                Console.WriteLine("FX6_LoadFile: " + control.FX6_LoadFile(args[0]));
            }
            if (args.Length > 1)
            {
                Console.WriteLine("FX6_SendCommand: " + control.FX6_SendCommand(args[1]));
            }
        };
        Application.Run(form);
    }
}
