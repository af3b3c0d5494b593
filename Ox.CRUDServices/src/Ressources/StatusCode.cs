namespace Ox.CRUDServices.Ressources
{
	/// <summary>
	/// Status codes set by the CRUD services on their results.
	/// </summary>
	public static class StatusCode
	{
		public const int InternalServerError = 500;
	}

	/// <summary>
	/// Status sub-codes set by the CRUD services on their results.
	/// </summary>
	public static class StatusSubCode
	{
		public const int InternalServerError_DatabaseRecordNotFound = 5001;
	}
}
