/*
 * Assembly-level attribute holding one summary string, set by the public constructor or by a
 * subclass through ResumeValue, and read through Resume.
 */
using System;

namespace IxdeNia.Sys
{
	/// <summary>
	/// Classe AssemblyResumeAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public class AssemblyResumeAttribute : ITCBaseAttribute
	{
		private string _Resume;
		protected string ResumeValue
        {
            get { return _Resume; }
            set { _Resume = value; }
        }
        public virtual string Resume
        {
            get { return _Resume; }
        }


		protected AssemblyResumeAttribute ()
		{			
		}
		public AssemblyResumeAttribute (string in_Resume)
		{
			_Resume = in_Resume;			
		}
	}
}
