/*
 * Service method call signature: sender and EventArgs in, IResult out.
 */
using System;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices
{
    public delegate IResult CallMethodServiceHandler(Object sender, EventArgs args);
}
