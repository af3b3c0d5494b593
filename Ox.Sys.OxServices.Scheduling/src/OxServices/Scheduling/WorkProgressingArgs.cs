/*
 * Progress event data whose user state is an IResult. Result casts it back with as, which gives
 * null when no result was supplied.
 */
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Scheduling
{
    public class WorkProgressingArgs : System.ComponentModel.ProgressChangedEventArgs
    {
        public IResult Result
        {
            get { return this.UserState as IResult; }
        }

        public WorkProgressingArgs(int progressPercentage, IResult userState)
            : base(progressPercentage , userState)
        {
        }
    }
}
