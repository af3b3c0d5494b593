/*
 * Declares a delegate type whose targets receive one EventHandler and return nothing.
 */
using System;
using DordeVel.UI.CommonControls;

namespace Ox.WinApplicationServices
{
    public delegate void EventHandlerLinker(EventHandler eventH);
}
