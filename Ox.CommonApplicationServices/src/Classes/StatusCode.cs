namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Status codes a validator puts on its result (ResultService.IsError is 500, IsWarning 300).
	/// </summary>
	internal static class StatusCode
	{
		public const int Failed = 500;
		public const int Partial = 300;
	}

	/// <summary>
	/// Sub-codes of an imported record that was accepted with changes (1002 is a failed validation).
	/// </summary>
	internal enum ImportStatus : short
	{
		Warning_Some_data_are_missing_or_invalid_and_the_default_values_have_been_set = 1003
	}
}
