/*
 * Declares a delegate type that receives an EventHandler and a ToggleButton state-changed handler
 * together.
 */
using System;
using DordeVel.UI.CommonControls;

namespace Ox.WinApplicationServices
{
    public delegate void EventHandlerDemoLinker(EventHandler eventH, ToggleButton.ToggleButtonStateChanged eventToggleH);
}
