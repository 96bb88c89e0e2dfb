/*
 * Tests AxFXCTL with no live ActiveX control behind it. The first test calls each wrapped member
 * on a control that is never placed on a form, and expects an AxHost.InvalidActiveXStateException
 * whose text names that member. The second calls an AxFXCTLEventMulticaster directly, as the
 * control's event sink would be called. It checks that each event reaches the handler added on
 * AxFXCTL, in order, with the control as sender.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxFXCTLLib;
using Xunit;

public class AxFXCTLTests
{
    [Fact]
    public void CallsBeforeTheControlExistsThrowNamingTheMember()
    {
        AxFXCTL control = new AxFXCTL();
        Dictionary<string, Action> calls = new Dictionary<string, Action>
        {
            { "FX6_NewFile", () => control.FX6_NewFile() },
            { "FX6_OpenFile", () => control.FX6_OpenFile() },
            { "FX6_LoadFile", () => control.FX6_LoadFile("a.dwg") },
            { "FX6_Save", () => control.FX6_Save() },
            { "FX6_SaveAs", () => control.FX6_SaveAs("a.dwg", 0) },
            { "FX6_Recover", () => control.FX6_Recover() },
            { "FX6_SendCommand", () => control.FX6_SendCommand("LINE") },
            { "FX6_SendKey", () => control.FX6_SendKey("13") },
            { "FX6_SendChar", () => control.FX6_SendChar("a") },
            { "FX6_SetESC", () => control.FX6_SetESC() },
            { "FX6_SetActiveView", () => control.FX6_SetActiveView(1) },
            { "FX6_GetActiveView", () => control.FX6_GetActiveView() },
            { "FX6_GetViewGlobalIndex", () => control.FX6_GetViewGlobalIndex(1) },
            { "AboutBox", () => control.AboutBox() },
        };
        foreach (KeyValuePair<string, Action> call in calls)
        {
            AxHost.InvalidActiveXStateException e = Assert.Throws<AxHost.InvalidActiveXStateException>(call.Value);
            // Word boundaries keep a name from matching inside a longer one: FX6_Save does not
            // match in FX6_SaveAs, since e and A are both word characters.
            Assert.Matches(@"\b" + call.Key + @"\b", e.ToString());
        }
        // ShowAboutBox is expected to report AboutBox, not its own name, and because of the same
        // boundaries the name ShowAboutBox alone would not match.
        AxHost.InvalidActiveXStateException about = Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.ShowAboutBox());
        Assert.Matches(@"\bAboutBox\b", about.ToString());
    }

    [Fact]
    public void ControlEventsReachTheFormWithTheControlAsSender()
    {
        AxFXCTL control = new AxFXCTL();
        AxFXCTLEventMulticaster sink = new AxFXCTLEventMulticaster(control);
        // This is fired before any handler is added, so it must not throw, and seen does not exist
        // yet to record it.
        sink.FX6ev_WriteText("dropped");

        List<string> seen = new List<string>();
        // If Assert.Same fails, it throws out of the sink call below and fails the test.
        control.FX6ev_WriteText += (sender, e) => { Assert.Same(control, sender); seen.Add("text " + e.pvText); };
        control.FX6ev_SetXKoordinate += (sender, e) => { Assert.Same(control, sender); seen.Add("x " + e.pvXKoordinate); };
        control.FX6ev_SetYKoordinate += (sender, e) => { Assert.Same(control, sender); seen.Add("y " + e.pvYKoordinate); };
        control.FX6ev_SetZKoordinate += (sender, e) => { Assert.Same(control, sender); seen.Add("z " + e.pvZKoordinate); };
        control.FX6ev_WriteOptions += (sender, e) => { Assert.Same(control, sender); seen.Add("options " + e.pvOptions); };
        sink.FX6ev_WriteText("Command:");
        sink.FX6ev_SetXKoordinate("1.5");
        sink.FX6ev_SetYKoordinate("2.5");
        sink.FX6ev_SetZKoordinate("0");
        sink.FX6ev_WriteOptions("Ortho");

        Assert.Equal(new[] { "text Command:", "x 1.5", "y 2.5", "z 0", "options Ortho" }, seen);
    }
}
