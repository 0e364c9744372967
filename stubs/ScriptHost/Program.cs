// Stands in for the game and its ScriptHookVDotNet host, the host's part and no more. From the
// working directory (the game folder) it loads the assemblies in scripts/, creates every Script
// subclass and raises Tick once a frame; a script whose constructor or Tick throws is aborted with
// the exception printed, and the others go on. It also plays the shared mod menu, which lists the
// mods registered in the AppDomain data under "ScriptCommunicator" and triggers the one chosen,
// unless a registered mod is "Blocked" (its own menu is open).
// Commands, one a line on standard input: mods, open <name>, press <Control>, input <text>,
// tick [n], quit. After each frame it prints that frame's subtitles, notifications and natives,
// and the menu text drawn whenever it changed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GTA;

namespace ScriptHost
{
    static class Program
    {
        static readonly List<Script> scripts = new List<Script>();
        static string lastMenu = "";
        static int frame;

        static void Main()
        {
            foreach (var file in Directory.GetFiles("scripts", "*.dll"))
            {
                foreach (var type in Assembly.LoadFrom(Path.GetFullPath(file)).GetTypes().Where(t => t.IsSubclassOf(typeof(Script)) && !t.IsAbstract))
                {
                    try
                    {
                        scripts.Add((Script)Activator.CreateInstance(type));
                        Console.WriteLine("started " + type.FullName);
                    }
                    catch (TargetInvocationException e)
                    {
                        Console.WriteLine("aborted " + type.FullName + " in its constructor: " + Describe(e.InnerException));
                    }
                }
            }

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(new[] { ' ' }, 2);
                var argument = words.Length > 1 ? words[1].Trim() : "";
                switch (words[0])
                {
                    case "":
                        break;
                    case "mods":
                        foreach (var name in Registered())
                        {
                            var state = (Hashtable)AppDomain.CurrentDomain.GetData(name);
                            Console.WriteLine("mod " + name + ": " + state["Title"] + " - " + state["Description"]);
                        }
                        break;
                    case "open":
                        Open(argument);
                        break;
                    case "press":
                        Control control;
                        if (Enum.TryParse(argument, true, out control))
                            StandIn.Press(control);
                        else
                            Console.WriteLine("no control " + argument);
                        break;
                    case "input":
                        StandIn.Input(argument);
                        break;
                    case "tick":
                        int count;
                        for (var i = int.TryParse(argument, out count) ? count : 1; i > 0; i--)
                            Frame();
                        break;
                    case "quit":
                        Quit();
                        return;
                    default:
                        Console.WriteLine("commands: mods, open <name>, press <Control>, input <text>, tick [n], quit");
                        break;
                }
            }
            Quit();
        }

        static List<string> Registered()
        {
            return AppDomain.CurrentDomain.GetData("ScriptCommunicator") as List<string> ?? new List<string>();
        }

        static void Open(string name)
        {
            if (Registered().Any(mod => ((Hashtable)AppDomain.CurrentDomain.GetData(mod))["Blocked"] as bool? == true))
                Console.WriteLine("the mod menu is blocked");
            else if (!Registered().Contains(name))
                Console.WriteLine("no mod " + name);
            else
                ((Hashtable)AppDomain.CurrentDomain.GetData(name))["Triggered"] = true;
        }

        static void Frame()
        {
            StandIn.BeginFrame();
            frame++;
            foreach (var script in scripts.ToList())
            {
                try
                {
                    script.RaiseTick();
                }
                catch (Exception e)
                {
                    Console.WriteLine("aborted " + script.GetType().FullName + " in its tick: " + Describe(e));
                    Abort(script);
                }
            }

            foreach (var subtitle in StandIn.Subtitles)
                Console.WriteLine("frame " + frame + " subtitle: " + subtitle);
            foreach (var notification in StandIn.Notifications)
                Console.WriteLine("frame " + frame + " notify: " + notification);
            foreach (var native in StandIn.Natives)
                Console.WriteLine("frame " + frame + " native: " + native);

            // Text drawn on one line of the screen is printed as one line.
            var menu = string.Join(Environment.NewLine, StandIn.Drawn.GroupBy(d => d.Key.Y).OrderBy(g => g.Key)
                .Select(g => "  " + string.Join("  ", g.OrderBy(d => d.Key.X).Select(d => d.Value))));
            if (menu != lastMenu)
                Console.WriteLine("frame " + frame + (menu == "" ? " menu closed" : " menu:" + Environment.NewLine + menu));
            lastMenu = menu;
        }

        static void Abort(Script script)
        {
            scripts.Remove(script);
            try
            {
                script.RaiseAborted();
            }
            catch (Exception e)
            {
                Console.WriteLine("  and in its Aborted handler: " + Describe(e));
            }
        }

        static void Quit()
        {
            foreach (var script in scripts.ToList())
                Abort(script);
            Console.WriteLine("quit");
        }

        static string Describe(Exception e)
        {
            var text = e.GetType().Name + ": " + e.Message;
            return e.InnerException == null ? text : text + " <- " + Describe(e.InnerException);
        }
    }
}
