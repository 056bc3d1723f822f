/*
 * Reads a volume and an optional mute word from the command line, opens a volume control, sets
 * then reads back both values, and closes and disposes it, printing each call's return code.
 */
namespace Example
{

using System;
using CommonWrapper;

public class Program
{
    public static unsafe int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.WriteLine("usage: dotnet run --project example -- <volume> [mute]");
            return 1;
        }
        int lValue = 0;
        bool bIsMute = false;
        // There is no window here, so the control is started with a null handle.
        CVolumeControl control = new CVolumeControl();
        Console.WriteLine("Init: " + control.Init(null));
        Console.WriteLine("SetVolume: " + control.SetVolume(int.Parse(args[0])));
        // Only a second argument that is exactly "mute" mutes; any other word, or none, unmutes.
        Console.WriteLine("SetMute: " + control.SetMute(args.Length > 1 && args[1] == "mute"));
        Console.WriteLine("GetVolume: " + control.GetVolume(&lValue) + ", volume " + lValue);
        Console.WriteLine("GetMute: " + control.GetMute(&bIsMute) + ", muted " + bIsMute);
        Console.WriteLine("UnInit: " + control.UnInit());
        control.Dispose();
        return 0;
    }
}}
