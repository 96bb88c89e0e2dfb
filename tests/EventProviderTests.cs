/*
 * Tests the event provider named by the ComEventInterface attribute of _DFXCTLEvents_Event, with
 * the FXCTLEventSource stub playing the control. Each test adds handlers through the provider,
 * fires events on the stub and compares the strings collected in seen with the expected ones.
 * xUnit makes a new instance for each test, so each test has its own stub and list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using FXCTLLib;
using FXCTLStubs;
using Xunit;

// Every test keeps one handler advised: removing the last one releases the connection point with
// Marshal.ReleaseComObject, which needs a real COM object.
public class EventProviderTests
{
    private readonly FXCTLEventSource control = new FXCTLEventSource();

    private readonly List<string> seen = new List<string>();

    // As the runtime does on += for a COM object: the provider named by ComEventInterface, made with the control.
    private _DFXCTLEvents_Event CreateProvider()
    {
        ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DFXCTLEvents_Event), typeof(ComEventInterfaceAttribute));
        return (_DFXCTLEvents_Event)Activator.CreateInstance(attribute.EventProvider, control);
    }

    private void Text(string pvText) { seen.Add("text " + pvText); }

    [Fact]
    public void EventsOfTheControlReachHandlersUntilRemoved()
    {
        _DFXCTLEvents_Event fx = CreateProvider();
        fx.FX6ev_WriteText += Text;
        fx.FX6ev_SetXKoordinate += x => seen.Add("x " + x);
        fx.FX6ev_SetYKoordinate += y => seen.Add("y " + y);
        fx.FX6ev_SetZKoordinate += z => seen.Add("z " + z);
        fx.FX6ev_WriteOptions += options => seen.Add("options " + options);
        control.FireWriteText("Command:");
        control.FireSetXKoordinate("1.5");
        control.FireSetYKoordinate("2.5");
        control.FireSetZKoordinate("0");
        control.FireWriteOptions("Ortho");
        // Text is removed while the other handlers stay, so the connection point is kept: "gone"
        // is not recorded but "Snap" is.
        fx.FX6ev_WriteText -= Text;
        control.FireWriteText("gone");
        control.FireWriteOptions("Snap");

        Assert.Equal(new[] { "text Command:", "x 1.5", "y 2.5", "z 0", "options Ortho", "options Snap" }, seen);
    }

    [Fact]
    public void EachAddAdvisesItsOwnSinkAndARemoveDropsOnlyTheFirstMatch()
    {
        _DFXCTLEvents_Event fx = CreateProvider();
        fx.FX6ev_WriteText += Text;
        // Two adds of the same method advise two sinks, so one "twice" fires Text twice.
        fx.FX6ev_WriteText += Text;
        fx.FX6ev_SetXKoordinate += x => seen.Add("x " + x);
        control.FireWriteText("twice");
        fx.FX6ev_WriteText -= Text;
        control.FireWriteText("once");
        // No Text delegate was ever added to this event, so this removal drops nothing and the
        // lambda still records "x 1".
        fx.FX6ev_SetXKoordinate -= new _DFXCTLEvents_FX6ev_SetXKoordinateEventHandler(Text);
        control.FireWriteText("still");
        control.FireSetXKoordinate("1");

        Assert.Equal(new[] { "text twice", "text twice", "text once", "text still", "x 1" }, seen);
    }

    [Fact]
    public void DisposeUnadvisesEverySink()
    {
        _DFXCTLEvents_Event fx = CreateProvider();
        fx.FX6ev_WriteText += Text;
        fx.FX6ev_WriteOptions += options => seen.Add("options " + options);
        ((IDisposable)fx).Dispose();
        // Both sinks must be gone after Dispose for seen to stay empty.
        control.FireWriteText("after");
        control.FireWriteOptions("after");

        Assert.Empty(seen);
    }
}
