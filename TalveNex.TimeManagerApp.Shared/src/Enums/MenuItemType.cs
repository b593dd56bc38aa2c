namespace TalveNex.TimeManagerApp.Shared.Enums
{
	/// <summary>
	/// Enumeration of menu item types
	/// </summary>
	public enum MenuItemType
	{
		/// <summary>
		/// Values are implicitly numbered from zero; inserting a member renumbers those after it.
		/// </summary>
		Browse,
		Settings,
		Logout,
		About,
		Debug,
		DebugTripData,
		SyncDebug
	}
}
