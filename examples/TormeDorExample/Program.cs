// The library's example: does the host's part of COM event interop against the stand-in control.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using SyleRo;
using TormeDor;

static class Program
{
    static void Main()
    {
        SyleRoControl control = new SyleRoControl();
        // As the runtime does: the provider named by the event interface's attribute, over the control.
        ComEventInterfaceAttribute attribute = typeof(_DSyleRoEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>();
        _DSyleRoEvents_Event events = (_DSyleRoEvents_Event)Activator.CreateInstance(attribute.EventProvider, control);

        _DSyleRoEvents_OnReceiveChannel0EventHandler onReceive = () => Console.WriteLine("received: OnReceiveChannel0");
        _DSyleRoEvents_OnMessageEventHandler onMessage = message => Console.WriteLine("received: OnMessage \"" + message + "\"");
        events.OnReceiveChannel0 += onReceive;
        events.OnMessage += onMessage;
        control.Fire(sink => sink.OnReceiveChannel0());
        control.Fire(sink => sink.OnMessage("axis 1 ready"));

        events.OnReceiveChannel0 -= onReceive;
        events.OnMessage -= onMessage;
        Console.WriteLine("handlers removed, connection points open: " + control.OpenConnectionPoints);
        control.Fire(sink => sink.OnReceiveChannel0());
        control.Fire(sink => sink.OnMessage("not delivered"));

        ((IDisposable)events).Dispose();
        Console.WriteLine("disposed");
    }
}
