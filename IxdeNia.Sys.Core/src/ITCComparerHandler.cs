namespace IxdeNia.Sys
{
	/// <summary>
	/// Compares x with y: negative, zero or positive.
	/// </summary>
	public delegate int ITCComparerHandler<T>(T x, T y);
}
