namespace Ox.CRUDServices.Contracts
{
	/// <summary>
	/// Field names matching IValnetiaData and identity member names.
	/// </summary>
	public static class ValnetiaDataConst
	{
		public const string AccountId = "AccountsId";

		public const string ADUserId = "Id";

		public const string EmailUser = "Email";
	}
}
