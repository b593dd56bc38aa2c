/*
 * Collects string constants for welcome navigation, login state and user menu actions. The class
 * is static and, lacking an access modifier, internal, so only this assembly can use them. Each
 * value is distinct, so two names never share a key.
 */
namespace TalveNex.TimeManagerApp.Shared
{
	// ReSharper disable once InconsistentNaming
	static class MessagingCenterKeys
	{
		// Welcome pages
		public const string FromWelcomeToLoginMessage = "SyvoRia-WelcomeToLogin";
		public const string FromWelcomeToNoColleagueMessage = "SyvoRia-WelcomeToNoColleauge";
		/// <summary>
		/// The session-state pair; values change at compile time in every caller that uses them.
		/// </summary>
		public const string LoggedIn = "TalveNex-LoggedIn";
		public const string LoggedOut = "TalveNex-LoggedOut";
		public const string OpenUserPage = "TalveNex-OpenUserPage";
		public const string OpenUserWelcomePage = "TalveNex-OpenUserWelcomePage";

		/// <summary>
		/// General item change notification, set apart from the user-specific actions.
		/// </summary>
		public const string ItemChanges = "TalveNex-ItemChanges";
		public const string UserMySettingsClicked = "TalveNex-UserMySettingsClicked";
		public const string UserDoorUnlockClicked = "TalveNex-UserDoorUnlockClicked";

		/// <summary>
		/// User menu actions follow one pattern: the prefix, then the action name, then Clicked.
		/// </summary>
		public const string UserMyProfileClicked = "TalveNex-UserMyProfileClicked";
		public const string UserMyStatusClicked = "TalveNex-UserMyStatusClicked";
		public const string UserMyRequestClicked = "TalveNex-UserMyRequestClicked";
		public const string UserMyOverviewClicked = "TalveNex-UserMyOverviewClicked";
		public const string UserMyTripClicked = "TalveNex-UserMyTripClicked";
		public const string UserTripOverviewClicked = "TalveNex-UserTripOverviewClicked";
		public const string UserScheduleOverviewClicked = "TalveNex-UserScheduleOverviewClicked";
		public const string UserCheckInOutOverviewClicked = "TalveNex-UserCheckInOutOverviewClicked";
		public const string UserClothingClicked = "TalveNex-UserClothingClicked";
	}
}
