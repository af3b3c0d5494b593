using System;
using IxdeNia.Sys;

namespace Ox.WinApplicationServices.Helpers
{
  /// <summary>
  /// Applied once to an enum field to attach an integer interval value to it.
  /// </summary>
  [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class
		EnumIntervalValueAttribute : ITCBaseAttribute
	{
		private int _intervalValue;

		public int IntervalValue { get { return _intervalValue; } }


		public EnumIntervalValueAttribute(int in_IntervalValue)
		{
			_intervalValue = in_IntervalValue;
		}
	}
}
