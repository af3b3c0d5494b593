/*
 * Handler for StepProgressTesting events, receiving ProcessTestingArgs.
 */
using System;



namespace Ox.Sys.OxServices.Entity.Testing
{
    public delegate void ProcessTestingHandler(Object sender, ProcessTestingArgs args);
}
