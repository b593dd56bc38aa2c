/*
 * Shared constants for the time-manager library: claim, authentication and HTTP header names,
 * admin role names, fixed Guid identifiers, message type names and raw T-SQL text. The three
 * schedule queries take named parameters that the caller must bind: @mail, and for the two
 * work-schedule queries also @jobStart, @nextJobStart and @unitNumber. The three user queries take
 * no parameters and judge "today" by the database server's clock through SYSDATETIME, not by any
 * client time.
 */
using System;

namespace TalveNex.TimeManagerApp.Library
{
    public static class AppConstants
    {
        public const string DeviceClaimPrefix = "TalveNex-TimeManager-";
        public const string DeviceAuthenticationTypeName = "TalveNex-DeviceToken";
        public const string TalveNexDeviceTokenHeaderName = "X-TALVENEX-DEV-TOKEN";
        public const string MobileServiceInstallationIdHeaderName = "X-ZUMO-INSTALLATION-ID";
        /// <summary>
        /// Three role names in one string, separated by commas with no spaces, so a split on ','
        /// gives the names without trimming.
        /// </summary>
        public const string MobileAppAdminRoles = "TalveNex-Admin,TimeManager-Admin,SelvazoWerkt-Admin";
        public static readonly Guid SelvazoHeadquartersWorkSiteId = new Guid("07FBE7E7-8D11-4BE9-99FA-38CE56CA3BA1");
        public static readonly Guid LanguageIdDutch = new Guid("42DD93E8-E329-4B0D-A898-369E4DD19F63");
        public static readonly Guid LanguageIdEnglish = new Guid("73CA8E2E-15C0-4060-A6FD-2B970072FE2B");

        public static readonly Guid SelvazoCompanyId = new Guid("2C9DDED1-7BAD-4D40-B2C6-2DCB080FD944");

        public const string CheckInMessageType = "CheckInCheck";
        public const string CheckOutMessageType = "CheckOutCheck";
        public const string AutoCheckOutMessageType = "AutoCheckOut";

        public const string ScheduleDataQuery = @"SELECT [Schedule].[GUID]
      ,[Schedule].[Code]
      ,[Schedule].[Naam]
      ,[Schedule].[Uren_Maandag]
      ,[Schedule].[Begintijd_maandag]
      ,[Schedule].[Eindtijd_maandag]
      --,[Schedule].[Pauzeduur_Maandag]
      ,[Schedule].[Uren_Dinsdag]
      ,[Schedule].[Begintijd_dinsdag]
      ,[Schedule].[Eindtijd_dinsdag]
      --,[Schedule].[Pauzeduur_Dinsdag]
      ,[Schedule].[Uren_Woensdag]
      ,[Schedule].[Begintijd_woensdag]
      ,[Schedule].[Eindtijd_woensdag]
      --,[Schedule].[Pauzeduur_Woensdag]
      ,[Schedule].[Uren_Donderdag]
      ,[Schedule].[Begintijd_donderdag]
      ,[Schedule].[Eindtijd_donderdag]
      --,[Schedule].[Pauzeduur_Donderdag]
      ,[Schedule].[Uren_Vrijdag]
      ,[Schedule].[Begintijd_vrijdag]
      ,[Schedule].[Eindtijd_vrijdag]
      --,[Schedule].[Pauzeduur_Vrijdag]
  FROM [dbo].[Roosters] AS [Schedule]
  INNER JOIN [dbo].[Medewerkers] ON [Schedule].[GUID] = [dbo].[Medewerkers].[GUID]
  WHERE  
	[Begindatum_rooster] <= CONVERT(date, SYSDATETIME())
	AND
	([Einddatum_rooster] IS NULL OR [Einddatum_rooster] > CONVERT(date, SYSDATETIME()))
	AND
    (LOWER([dbo].[Medewerkers].[Email]) = LOWER(@mail) OR LOWER([dbo].[Medewerkers].[Email_prive]) = LOWER(@mail))";

        public const string CheckOutWorkScheduleDataQuery = @"SELECT [Schedule].[MedewerkerGUID]
      ,[Schedule].[EMail]
      ,[Schedule].[BegindatumTijd]
      ,[Schedule].[EinddatumTijd]
  FROM [dbo].[WerkRooster] AS [Schedule]
  INNER JOIN [dbo].[Medewerkers] ON [Schedule].[MedewerkerGUID] = [dbo].[Medewerkers].[GUID]
	WHERE 
	[dbo].[Medewerkers].[DienstverbandStatus] = 'In dienst'
	AND
	(
			[dbo].[Medewerkers].[Einddatum] IS NULL
			OR
			[dbo].[Medewerkers].[Einddatum] > @jobStart
	)
	AND
	(
		[Schedule].[AdministratieNummer] IS NULL
		OR
		[Schedule].[AdministratieNummer] = @unitNumber
	)
	AND
	[Schedule].[EinddatumTijd] BETWEEN DATEADD(minute, 2 ,@jobStart) AND @nextJobStart
	AND 
	(
		LOWER([dbo].[Medewerkers].[Email]) = LOWER(@mail) 
		OR 
		LOWER([dbo].[Medewerkers].[Email_prive]) = LOWER(@mail)
	)";

        /// <summary>
        /// Same filter as CheckOutWorkScheduleDataQuery, but the window offset by two minutes is
        /// applied to the shift's start time, BegindatumTijd, instead of its end time.
        /// </summary>
        public const string CheckInWorkScheduleDataQuery = @"SELECT [Schedule].[MedewerkerGUID]
      ,[Schedule].[EMail]
      ,[Schedule].[BegindatumTijd]
      ,[Schedule].[EinddatumTijd]
  FROM [dbo].[WerkRooster] AS [Schedule]
  INNER JOIN [dbo].[Medewerkers] ON [Schedule].[MedewerkerGUID] = [dbo].[Medewerkers].[GUID]
	WHERE 
	[dbo].[Medewerkers].[DienstverbandStatus] = 'In dienst'
	AND
	(
			[dbo].[Medewerkers].[Einddatum] IS NULL
			OR
			[dbo].[Medewerkers].[Einddatum] > @jobStart
	)
	AND
	(
		[Schedule].[AdministratieNummer] IS NULL
		OR
		[Schedule].[AdministratieNummer] = @unitNumber
	)
	AND
	[Schedule].[BegindatumTijd] BETWEEN DATEADD(minute, 2, @jobStart) AND @nextJobStart
    AND 
	(
		LOWER([dbo].[Medewerkers].[Email]) = LOWER(@mail) 
		OR 
		LOWER([dbo].[Medewerkers].[Email_prive]) = LOWER(@mail)
	)";

        /// <summary>
        /// The CTE keeps users whose newest non-deleted check-in is no later than midnight at the
        /// start of today, because converting SYSDATETIME to DATE drops the time. A user with no
        /// check-ins at all never appears in the CTE and so is not returned. Each row is a
        /// non-deleted user joined to its non-deleted device, ordered by display name.
        /// </summary>
        public const string NotCheckedInQuery = @"WITH NoCheckInUsers AS 
(
	-- Check User_Id's where the last check-in is before today:
	SELECT [User_Id]
		  --,[Site_Id]
		  --,[CreatedAt]
	  FROM [dbo].[CheckIns]
	  WHERE [Deleted]=0
	  GROUP BY [User_Id]--, [Site_Id], [CreatedAt]
	  HAVING NOT MAX([CreatedAt]) > CONVERT(DATE, SYSDATETIME(), 102)
)


	SELECT 
		[dbo].[DeviceUsers].[Id] AS [UserId]
		,[dbo].[DeviceUsers].[DisplayName]
		,[dbo].[DeviceUsers].[UserName] AS [UserPrincipalName]
		,[dbo].[RegisteredDevices].[Id] AS [DatabaseDeviceId]
		,[dbo].[RegisteredDevices].[DeviceId] AS [GeneratedDeviceId]
		,[dbo].[RegisteredDevices].[InstallationId]
	FROM [dbo].[DeviceUsers]
			INNER JOIN [dbo].[RegisteredDevices] ON [dbo].[DeviceUsers].[Device_Id] = [dbo].[RegisteredDevices].[Id]
	
	WHERE [dbo].[DeviceUsers].[Deleted] <> 1 AND [dbo].[RegisteredDevices].[Deleted] <> 1 AND [dbo].[DeviceUsers].[Id] IN (SELECT [User_Id] FROM [NoCheckInUsers])
	
	ORDER BY [DisplayName]";

        /// <summary>
        /// Same shape as NotCheckedInQuery with the NOT removed: the CTE keeps its name but here
        /// holds users whose newest non-deleted check-in is after the start of today.
        /// </summary>
        public const string CheckedInQuery = @"WITH NoCheckInUsers AS 
(
	-- Check User_Id's where the last check-in is before today:
	SELECT [User_Id]
		  --,[Site_Id]
		  --,[CreatedAt]
	  FROM [dbo].[CheckIns]
	  WHERE [Deleted]=0
	  GROUP BY [User_Id]--, [Site_Id], [CreatedAt]
	  HAVING MAX([CreatedAt]) > CONVERT(DATE, SYSDATETIME(), 102)
)


	SELECT 
		[dbo].[DeviceUsers].[Id] AS [UserId]
		,[dbo].[DeviceUsers].[DisplayName]
		,[dbo].[DeviceUsers].[UserName] AS [UserPrincipalName]
		,[dbo].[RegisteredDevices].[Id] AS [DatabaseDeviceId]
		,[dbo].[RegisteredDevices].[DeviceId] AS [GeneratedDeviceId]
		,[dbo].[RegisteredDevices].[InstallationId]
	FROM [dbo].[DeviceUsers]
			INNER JOIN [dbo].[RegisteredDevices] ON [dbo].[DeviceUsers].[Device_Id] = [dbo].[RegisteredDevices].[Id]
	
	WHERE [dbo].[DeviceUsers].[Deleted] <> 1 AND [dbo].[RegisteredDevices].[Deleted] <> 1 AND [dbo].[DeviceUsers].[Id] IN (SELECT [User_Id] FROM [NoCheckInUsers])
	
	ORDER BY [DisplayName]";

        /// <summary>
        /// A user is returned when any of today's non-deleted check-ins has a Status 1 update but
        /// no update with a Status from 8 to 56 inclusive. The inner join drops check-ins that lack
        /// a Status 1 update entirely. A user with one closed and one open check-in today is still
        /// listed, and IN ignores duplicate user ids from several matching updates.
        /// </summary>
        public const string NotCheckedOutQuery = @"WITH CheckInsToday AS 
(
	SELECT
		[CheckIns].[Id]
		,[CheckIns].[User_Id]
		,[CheckInUpdates].[DeviceDateTime] AS [CheckInDeviceTime]
		,[CheckOutUpdates].[DeviceDateTime] AS [CheckOutDeviceTime]
		,[CheckInUpdates].[Status] AS [CheckInStatus]
		,[CheckOutUpdates].[Status] AS [CheckOutStatus]
	FROM 
		[dbo].[CheckIns] AS [CheckIns]

		INNER JOIN [dbo].[CheckInUpdates] AS [CheckInUpdates]
			ON [CheckIns].[Id] = [CheckInUpdates].[CheckIn_Id] AND  [CheckInUpdates].[Status] = 1

		LEFT OUTER JOIN [dbo].[CheckInUpdates] AS [CheckOutUpdates]
			ON [CheckIns].[Id] = [CheckOutUpdates].[CheckIn_Id] AND [CheckOutUpdates].[Status] BETWEEN 8 AND 56
	
	WHERE 
		[CheckIns].[Deleted] = 0
		AND
		-- Where [dbo].[CheckIns].[CreatedAt] greater than Today (Today == CONVERT(DATE, SYSDATETIME(), 102))
		[CheckIns].[CreatedAt] >= CONVERT(DATE, SYSDATETIME(), 102)
)

	SELECT 
		[dbo].[DeviceUsers].[Id] AS [UserId]
		,[dbo].[DeviceUsers].[DisplayName]
		,[dbo].[DeviceUsers].[UserName] AS [UserPrincipalName]
		,[dbo].[RegisteredDevices].[Id] AS [DatabaseDeviceId]
		,[dbo].[RegisteredDevices].[DeviceId] AS [GeneratedDeviceId]
		,[dbo].[RegisteredDevices].[InstallationId]

	FROM [dbo].[DeviceUsers]
			INNER JOIN [dbo].[RegisteredDevices] ON [dbo].[DeviceUsers].[Device_Id] = [dbo].[RegisteredDevices].[Id]
	
	WHERE [dbo].[DeviceUsers].[Deleted] <> 1 AND [dbo].[RegisteredDevices].[Deleted] <> 1 AND [dbo].[DeviceUsers].[Id] IN (SELECT [User_Id] FROM [CheckInsToday] WHERE [CheckOutDeviceTime] IS NULL)
	
	ORDER BY [DisplayName]";
    }
}
