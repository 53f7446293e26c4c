-- The SQL change manager repository: tables, seed rows and stored procedures (repository version 3).
-- Run after CreateDatabaseTSQL, inside the new database; batches are separated by GO lines.

CREATE TABLE RepositoryVersion (verisonNo int NOT NULL)
GO
INSERT INTO RepositoryVersion (verisonNo) VALUES (3)
GO
CREATE TABLE HighWater (Mark int NOT NULL)
GO
INSERT INTO HighWater (Mark) VALUES (0)
GO
CREATE TABLE PlanTypes (recNo int NOT NULL PRIMARY KEY, TypeName varchar(50) NOT NULL)
GO
INSERT INTO PlanTypes (recNo, TypeName) VALUES (0, 'Ad hoc')
INSERT INTO PlanTypes (recNo, TypeName) VALUES (1, 'Compliance Monitoring')
INSERT INTO PlanTypes (recNo, TypeName) VALUES (2, 'Version Control')
INSERT INTO PlanTypes (recNo, TypeName) VALUES (3, 'Synchronization')
GO
CREATE TABLE SQLServerInfo (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ServerName varchar(100) NOT NULL,
    InstanceName varchar(100) NOT NULL DEFAULT (''),
    LoginType int NOT NULL DEFAULT (0),
    LoginUserName varchar(100) NOT NULL DEFAULT (''),
    Password varchar(100) NOT NULL DEFAULT (''),
    IsLicensed bit NOT NULL DEFAULT (1),
    CONSTRAINT UQ_SQLServerInfo UNIQUE (ServerName, InstanceName))
GO
CREATE TABLE ManagedDatabases (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SqlServerIndex int NOT NULL,
    Name nvarchar(200) NOT NULL,
    CONSTRAINT UQ_ManagedDatabases UNIQUE (SqlServerIndex, Name))
GO
CREATE TABLE RawSchemas (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    hash binary(20) NOT NULL,
    RawSchema image NOT NULL,
    mibeDexVersion nvarchar(25) NOT NULL,
    NoOfTables int NOT NULL, NoOfViews int NOT NULL, NoOfSPs int NOT NULL, NoOfUsers int NOT NULL, NoOfRoles int NOT NULL,
    NoOfUserTypes int NOT NULL, NoOfUserFunctions int NOT NULL, NoOfCatalogs int NOT NULL, NoOfDefaults int NOT NULL)
GO
CREATE TABLE SchemaMap (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ManagedDatabaseIndex int NOT NULL,
    RawSchemaIndex int NOT NULL,
    CaptureTime datetime NOT NULL,
    Label nvarchar(200) NOT NULL DEFAULT (''))
GO
CREATE INDEX IX_SchemaMap_Database ON SchemaMap (ManagedDatabaseIndex, CaptureTime)
GO
CREATE TABLE Plans (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ShortName varchar(100) NOT NULL UNIQUE,
    VersionNo int NOT NULL DEFAULT (0),
    Visible bit NOT NULL DEFAULT (0),
    Active bit NOT NULL DEFAULT (0),
    LongName varchar(100) NOT NULL DEFAULT (''),
    PlanTypeIndex int NOT NULL,
    CreationTime datetime NOT NULL,
    CreatedBy varchar(100) NOT NULL DEFAULT (''),
    LastModifiedTime datetime NOT NULL,
    LastModifedByName varchar(100) NOT NULL DEFAULT (''),
    CompareSyncObjectType bigint NOT NULL DEFAULT (0),
    CompareSyncOptions bigint NOT NULL DEFAULT (0),
    SourceManagedDatabaseIndex int NOT NULL DEFAULT (0),
    SourceSchemaMapIndex int NOT NULL DEFAULT (0),
    Comments varchar(200) NOT NULL DEFAULT (''),
    PreSyncScriptIndex int NOT NULL DEFAULT (0),
    PostSyncScriptIndex int NOT NULL DEFAULT (0),
    ScheduleType int NOT NULL DEFAULT (0),
    ScheduleStartTime datetime NOT NULL,
    ScheduleContext1 int NOT NULL DEFAULT (0),
    ScheduleContext2 int NOT NULL DEFAULT (0),
    ScheduleContext3 int NOT NULL DEFAULT (0),
    ScheduleContext4 int NOT NULL DEFAULT (0),
    RetryIntervalMins int NOT NULL DEFAULT (0),
    EmailAlertFlags int NULL,
    SendToEmailAddress varchar(500) NULL,
    EmailSubject varchar(200) NULL,
    Message varchar(500) NULL,
    EventLogAlertFlags int NULL,
    EventNumber int NULL,
    EventType int NULL,
    EventDetail varchar(500) NULL)
GO
CREATE TABLE PlanTargets (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PlanIndex int NOT NULL,
    ManagedDatabaseIndex int NOT NULL)
GO
CREATE TABLE ObjectExcludeFilters (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MasterIndex int NOT NULL,
    ExcludeObjectType bigint NOT NULL,
    ExcludeFilterType int NOT NULL,
    ExcludeFilter varchar(100) NOT NULL)
GO
CREATE TABLE Scripts (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    hash binary(20) NOT NULL,
    ScriptType int NOT NULL,
    script ntext NOT NULL)
GO
CREATE TABLE ScriptExecutions (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SourceSchemaMapIndex int NOT NULL,
    TargetSchemaMapIndex int NOT NULL,
    PreSyncScriptIndex int NOT NULL,
    SyncScriptIndex int NOT NULL,
    PostSyncScriptIndex int NOT NULL)
GO
CREATE TABLE PlanExecutionHistory (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PlanIndex int NOT NULL,
    ExecutionStartTime datetime NOT NULL,
    ExecutedBy varchar(100) NOT NULL,
    ScheduledExecution bit NOT NULL,
    ExecutionStopTime datetime NULL,
    ExecutionResult int NULL,
    ExecutionResultText varchar(200) NULL)
GO
CREATE TABLE ExecutionHistoryDetail (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PlanExecutionHistoryIndex int NOT NULL,
    ExecutionStartDate datetime NOT NULL,
    SourceSchemaMapIndex int NOT NULL,
    TargetSchemaMapIndex int NOT NULL,
    ExecutedBy nvarchar(100) NOT NULL,
    CompareSyncObjectType bigint NOT NULL,
    CompareSyncOptions bigint NOT NULL,
    SourceDBName nvarchar(200) NOT NULL,
    TargetDBName nvarchar(200) NOT NULL,
    ExecutionStopDate datetime NULL,
    ExecutionResult int NULL,
    ExecutionResultText varchar(200) NULL,
    ExecutionScriptsIndex int NULL,
    Context bigint NULL,
    EmailSentTo varchar(100) NULL,
    EmailSentTime datetime NULL,
    EmailMessage varchar(500) NULL,
    EventWriteTime datetime NULL,
    EventMessage varchar(500) NULL)
GO
CREATE TABLE ComparisonDetails (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ExecutionHistoryDetailIndex int NOT NULL,
    ObjectType bigint NOT NULL,
    ObjectName varchar(100) NOT NULL,
    CompareResult int NOT NULL,
    SyncBit bit NOT NULL)
GO
CREATE TABLE SSMLog (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    WriteTime datetime NOT NULL,
    ReferringObjectIndex int NOT NULL,
    EntryType int NOT NULL,
    EntryText ntext NOT NULL)
GO
CREATE TABLE AlertConfiguration (
    recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SMTPServer varchar(50) NOT NULL,
    SMTPPort int NOT NULL,
    UserName varchar(100) NOT NULL,
    Password varchar(100) NOT NULL,
    SendFromEmail varchar(100) NOT NULL,
    SendFromName varchar(100) NOT NULL)
GO
-- "server" or "server\instance" for each registered server
CREATE VIEW ServerFullNames AS
    SELECT recno, ServerName, InstanceName,
           CAST(ServerName + CASE WHEN InstanceName = '' THEN '' ELSE '\' + InstanceName END AS varchar(201)) AS FullName
    FROM SQLServerInfo
GO
-- each snapshot with the full name of its server and its database
CREATE VIEW SchemaMapLocations AS
    SELECT m.recno, m.ManagedDatabaseIndex, m.RawSchemaIndex, m.CaptureTime, m.Label, d.Name, d.SqlServerIndex,
           s.ServerName, s.InstanceName, s.FullName
    FROM SchemaMap m
    INNER JOIN ManagedDatabases d ON d.recno = m.ManagedDatabaseIndex
    INNER JOIN ServerFullNames s ON s.recno = d.SqlServerIndex
GO
-- the latest run of each plan that has run
CREATE VIEW LastPlanExecutions AS
    SELECT h.PlanIndex, h.recno AS HistoryIndex, h.ExecutionStartTime, h.ExecutionResult, h.ExecutionResultText
    FROM PlanExecutionHistory h
    WHERE h.recno = (SELECT MAX(x.recno) FROM PlanExecutionHistory x WHERE x.PlanIndex = h.PlanIndex)
GO
-- execution details with their plan, source and target
CREATE VIEW ExecutionDetails AS
    SELECT d.recno, d.PlanExecutionHistoryIndex, ISNULL(h.PlanIndex, 0) AS PlanIndex, ISNULL(p.ShortName, 'Ad-Hoc') AS PlanName,
           d.ExecutionStartDate, d.ExecutionStopDate, d.ExecutedBy, d.SourceSchemaMapIndex, d.TargetSchemaMapIndex,
           CASE WHEN d.SourceDBName <> '' THEN d.SourceDBName ELSE ISNULL(src.FullName + '.' + src.Name, '') END AS Source,
           CASE WHEN d.TargetDBName <> '' THEN d.TargetDBName ELSE ISNULL(tgt.FullName + '.' + tgt.Name, '') END AS Target,
           d.ExecutionResult, d.ExecutionResultText, d.ExecutionScriptsIndex, d.Context, d.CompareSyncObjectType, d.CompareSyncOptions,
           d.EmailSentTo, d.EmailSentTime, d.EmailMessage, d.EventWriteTime, d.EventMessage,
           src.ManagedDatabaseIndex AS SourceManagedDatabaseIndex, tgt.ManagedDatabaseIndex AS TargetManagedDatabaseIndex,
           tgt.SqlServerIndex AS TargetServerIndex, ISNULL(p.PlanTypeIndex, 0) AS PlanTypeIndex
    FROM ExecutionHistoryDetail d
    LEFT JOIN PlanExecutionHistory h ON h.recno = d.PlanExecutionHistoryIndex
    LEFT JOIN Plans p ON p.recno = h.PlanIndex
    LEFT JOIN SchemaMapLocations src ON src.recno = d.SourceSchemaMapIndex
    LEFT JOIN SchemaMapLocations tgt ON tgt.recno = d.TargetSchemaMapIndex
GO
-- each plan's source database and the latest compliance result of each of its targets
CREATE VIEW PlanDatabases AS
    SELECT p.recno AS PlanIndex, p.SourceManagedDatabaseIndex AS ManagedDatabaseIndex, CAST(1 AS bit) AS bIsSource, CAST(0 AS bit) AS bIsArchivedSchema
    FROM Plans p WHERE p.SourceManagedDatabaseIndex <> 0
    UNION
    SELECT p.recno, m.ManagedDatabaseIndex, CAST(1 AS bit), CAST(1 AS bit)
    FROM Plans p INNER JOIN SchemaMap m ON m.recno = p.SourceSchemaMapIndex WHERE p.SourceManagedDatabaseIndex = 0
    UNION
    SELECT t.PlanIndex, t.ManagedDatabaseIndex, CAST(0 AS bit), CAST(0 AS bit)
    FROM PlanTargets t
GO
-- the managed databases whose latest monitoring found differences (Context > 0) or failed
CREATE VIEW DatabaseCompliance AS
    SELECT d.TargetManagedDatabaseIndex AS ManagedDatabaseIndex,
           CASE WHEN d.ExecutionResult = 1 AND ISNULL(d.Context, 0) = 0 THEN 0 ELSE 1 END AS OutOfCompliance
    FROM ExecutionDetails d
    WHERE d.PlanTypeIndex = 1 AND d.TargetManagedDatabaseIndex IS NOT NULL
      AND d.recno = (SELECT MAX(x.recno) FROM ExecutionDetails x WHERE x.PlanTypeIndex = 1 AND x.TargetManagedDatabaseIndex = d.TargetManagedDatabaseIndex)
GO

-------------------------------------------------------------------------------------------------- bootstrap
CREATE PROCEDURE SP_GetRepositoryVersion AS
    SELECT verisonNo FROM RepositoryVersion
GO
CREATE PROCEDURE SP_GetPlanTypes AS
    SELECT recNo, TypeName FROM PlanTypes ORDER BY recNo
GO

-------------------------------------------------------------------------------------------------- servers
CREATE PROCEDURE SP_GetRegisteredServers AS
    SELECT FullName, recno FROM ServerFullNames ORDER BY FullName
GO
CREATE PROCEDURE SP_GetRegisteredServerByIndex @recno int AS
    SELECT recno, ServerName, InstanceName, LoginType AS LogInType, LoginUserName AS LoginUsername, Password, IsLicensed
    FROM SQLServerInfo WHERE recno = @recno
GO
CREATE PROCEDURE SP_GetSQLServerInfo @serverName varchar(100), @instanceName varchar(100) AS
    SELECT ServerName, InstanceName, recno AS recNo, LoginType, LoginUserName, Password, IsLicensed
    FROM SQLServerInfo WHERE ServerName = @serverName AND InstanceName = @instanceName
GO
CREATE PROCEDURE SP_GetSQLServerInfoByIndex @serverIndex int AS
    SELECT ServerName, InstanceName, recno AS recNo, LoginType, LoginUserName, Password
    FROM SQLServerInfo WHERE recno = @serverIndex
GO
CREATE PROCEDURE SP_InsertUpdateSQLServerInfo @serverName varchar(100), @instanceName varchar(100), @loginType int,
    @loginUser varchar(100), @password varchar(100), @isLicensed bit, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    SELECT @recno = recno FROM SQLServerInfo WHERE ServerName = @serverName AND InstanceName = @instanceName
    IF @recno IS NULL
    BEGIN
        INSERT INTO SQLServerInfo (ServerName, InstanceName, LoginType, LoginUserName, Password, IsLicensed)
        VALUES (@serverName, @instanceName, @loginType, @loginUser, @password, @isLicensed)
        SET @recno = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE SQLServerInfo SET LoginType = @loginType, LoginUserName = @loginUser, Password = @password, IsLicensed = @isLicensed
        WHERE recno = @recno
END
GO
CREATE PROCEDURE SP_SearchForSQLServerInfoIndex @serverName nvarchar(100), @instanceName nvarchar(100), @serverIndex int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    SET @serverIndex = 0
    SELECT @serverIndex = recno FROM SQLServerInfo WHERE ServerName = @serverName AND InstanceName = @instanceName
END
GO
-- Unregistering removes the server and what hangs on it: its databases, their snapshots, and
-- the plan targets on them. Execution history is kept.
CREATE PROCEDURE SP_UnregisterServer @serverIndex int AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM PlanTargets WHERE ManagedDatabaseIndex IN (SELECT recno FROM ManagedDatabases WHERE SqlServerIndex = @serverIndex)
    DELETE FROM SchemaMap WHERE ManagedDatabaseIndex IN (SELECT recno FROM ManagedDatabases WHERE SqlServerIndex = @serverIndex)
    DELETE FROM ManagedDatabases WHERE SqlServerIndex = @serverIndex
    DELETE FROM SQLServerInfo WHERE recno = @serverIndex
    SELECT @@ROWCOUNT
END
GO
CREATE PROCEDURE SP_GetServerInfoIndexFromSchemaMapIndex @recno int AS
    SELECT SqlServerIndex FROM SchemaMapLocations WHERE recno = @recno
GO
CREATE PROCEDURE SP_GetDatabaseFromSchemaMapIndex @recno int AS
    SELECT Name FROM SchemaMapLocations WHERE recno = @recno
GO
CREATE PROCEDURE SP_GetDatabaseLocationFromSchemaMapIndex @recno int AS
    SELECT ServerName, InstanceName, Name AS name, Label, CaptureTime FROM SchemaMapLocations WHERE recno = @recno
GO

-------------------------------------------------------------------------------------------------- managed databases
CREATE PROCEDURE SP_GetManagedDatabaseByIndex @recno int AS
    SELECT recno AS recNo, Name, SqlServerIndex FROM ManagedDatabases WHERE recno = @recno
GO
CREATE PROCEDURE SP_GetManagedDatabaseByName @serverIndex int, @name nvarchar(200) AS
    SELECT recno AS recNo, Name FROM ManagedDatabases WHERE SqlServerIndex = @serverIndex AND Name = @name
GO
CREATE PROCEDURE SP_InsertSearchManagedDatabaseWithServerIndex @serverIndex int, @name nvarchar(200), @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    SET @recno = NULL
    SELECT @recno = recno FROM ManagedDatabases WHERE SqlServerIndex = @serverIndex AND Name = @name
    IF @recno IS NULL
    BEGIN
        INSERT INTO ManagedDatabases (SqlServerIndex, Name) VALUES (@serverIndex, @name)
        SET @recno = SCOPE_IDENTITY()
    END
END
GO
CREATE PROCEDURE SP_EnumManagedDatabasesByServerIndex @recno int AS
    SELECT Name, recno FROM ManagedDatabases WHERE SqlServerIndex = @recno ORDER BY Name
GO

-------------------------------------------------------------------------------------------------- snapshots
CREATE PROCEDURE SP_GetRawSchemaByIndex @recno int AS
    SELECT recno, hash, RawSchema, mibeDexVersion, NoOfTables, NoOfViews, NoOfSPs, NoOfUsers, NoOfRoles, NoOfUserTypes,
           NoOfUserFunctions, NoOfCatalogs, NoOfDefaults
    FROM RawSchemas WHERE recno = @recno
GO
CREATE PROCEDURE SP_GetRawSchemaByHash @hash binary(20) AS
    SELECT TOP 1 recno, hash, RawSchema, mibeDexVersion, NoOfTables, NoOfViews, NoOfSPs, NoOfUsers, NoOfRoles, NoOfUserTypes,
           NoOfUserFunctions, NoOfCatalogs, NoOfDefaults
    FROM RawSchemas WHERE hash = @hash ORDER BY recno DESC
GO
CREATE PROCEDURE SP_InsertRawSchema @hash binary(20), @RawSchema image, @mibeDexVersion nvarchar(25), @NoOfTables int, @NoOfViews int,
    @NoOfSPs int, @NoOfUsers int, @NoOfRoles int, @NoOfUserTypes int, @NoOfUserFunctions int, @NoOfCatalogs int, @NoOfDefaults int,
    @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO RawSchemas (hash, RawSchema, mibeDexVersion, NoOfTables, NoOfViews, NoOfSPs, NoOfUsers, NoOfRoles, NoOfUserTypes,
                            NoOfUserFunctions, NoOfCatalogs, NoOfDefaults)
    VALUES (@hash, @RawSchema, @mibeDexVersion, @NoOfTables, @NoOfViews, @NoOfSPs, @NoOfUsers, @NoOfRoles, @NoOfUserTypes,
            @NoOfUserFunctions, @NoOfCatalogs, @NoOfDefaults)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_InsertSchemaMap @managedDatabaseIndex int, @rawSchemaIndex int, @captureTime datetime, @Label nvarchar(200), @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SchemaMap (ManagedDatabaseIndex, RawSchemaIndex, CaptureTime, Label) VALUES (@managedDatabaseIndex, @rawSchemaIndex, @captureTime, @Label)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_SearchRawSchemaIndexByHash (@hash binary(20), @managedDatabaseIndex int, @recno int Output) AS
BEGIN
    SET NOCOUNT ON
    DECLARE @schemarecno int
    DECLARE @prevhash binary(20)
    SELECT @recno = 0
    -- the most recent snapshot of this database
    SELECT @schemarecno = RawSchemaIndex FROM SchemaMap WHERE ManagedDatabaseIndex = @managedDatabaseIndex
        AND CaptureTime = (SELECT MAX(CaptureTime) FROM SchemaMap WHERE ManagedDatabaseIndex = @managedDatabaseIndex)
    IF @schemarecno IS NULL
        RETURN
    SELECT @prevhash = hash FROM RawSchemas WHERE recno = @schemarecno
    IF @prevhash IS NULL
        RETURN
    -- an unchanged schema reuses the stored one
    IF @prevhash = @hash
        SET @recno = @schemarecno
END
GO
CREATE PROCEDURE SP_AddSchema (@hash binary(20), @RawSchema image, @mibeDexVersion nvarchar(25), @NoOfTables int,
                @NoOfViews int, @NoOfSPs int, @NoOfUsers int, @NoOfRoles int, @NoOfUserTypes int,
                @NoOfUserFunctions int, @NoOfCatalogs int, @NoOfDefaults int, @databaseName nvarchar(200),
                @serverName nvarchar(100), @instanceName nvarchar(100), @captureTime datetime, @Label nvarchar(200), @recno int OUTPUT) AS
BEGIN
    SET NOCOUNT ON
    DECLARE @rawSchemaIndex int
    DECLARE @managedDatabaseIndex int
    DECLARE @serverIndex int
    SELECT @recno = 0
    EXEC SP_SearchForSQLServerInfoIndex @serverName, @instanceName, @serverIndex OUTPUT
    IF @serverIndex = 0
        RETURN
    EXEC SP_InsertSearchManagedDatabaseWithServerIndex @serverIndex, @databaseName, @managedDatabaseIndex OUTPUT
    IF @managedDatabaseIndex = 0
        RETURN
    SELECT @rawSchemaIndex = 0
    EXEC SP_SearchRawSchemaIndexByHash @hash, @managedDatabaseIndex, @rawSchemaIndex OUTPUT
    IF @rawSchemaIndex = 0
        EXEC SP_InsertRawSchema @hash, @RawSchema, @mibeDexVersion, @NoOfTables, @NoOfViews, @NoOfSPs, @NoOfUsers, @NoOfRoles,
             @NoOfUserTypes, @NoOfUserFunctions, @NoOfCatalogs, @NoOfDefaults, @rawSchemaIndex OUTPUT
    EXEC SP_InsertSchemaMap @managedDatabaseIndex, @rawSchemaIndex, @captureTime, @Label, @recno OUTPUT
END
GO
CREATE PROCEDURE SP_GetSchemaMapInfo @recno int AS
    SELECT recno AS recNo, ManagedDatabaseIndex, RawSchemaIndex, CaptureTime, Label FROM SchemaMap WHERE recno = @recno
GO
CREATE PROCEDURE SP_LookupSchemaMapIndex @managedDatabaseIndex int, @label nvarchar(200) AS
    SELECT recno AS recNo, ManagedDatabaseIndex, RawSchemaIndex, CaptureTime, Label FROM SchemaMap
    WHERE ManagedDatabaseIndex = @managedDatabaseIndex AND Label = @label ORDER BY CaptureTime DESC, recno DESC
GO
CREATE PROCEDURE SP_LookupLastSchemaMapIndex @managedDatabaseIndex int AS
    SELECT TOP 1 recno AS recNo, ManagedDatabaseIndex, RawSchemaIndex, CaptureTime, Label FROM SchemaMap
    WHERE ManagedDatabaseIndex = @managedDatabaseIndex ORDER BY CaptureTime DESC, recno DESC
GO
CREATE PROCEDURE SP_UpdateSchemaMapLabel @recno int, @label nvarchar(200) AS
    UPDATE SchemaMap SET Label = @label WHERE recno = @recno
GO
CREATE PROCEDURE SP_EnumServersWithSchemas AS
    SELECT DISTINCT FullName AS ServerName, SqlServerIndex AS recno FROM SchemaMapLocations ORDER BY FullName
GO
CREATE PROCEDURE SP_EnumServerDatabasesWithSchemas AS
    SELECT DISTINCT FullName AS ServerName, SqlServerIndex AS ServerIndex, Name, ManagedDatabaseIndex AS recno
    FROM SchemaMapLocations ORDER BY FullName, Name
GO
CREATE PROCEDURE SP_EnumDatabasesWithSavedSchemas @sqlServerIndex int AS
    SELECT DISTINCT Name, ManagedDatabaseIndex AS recno FROM SchemaMapLocations WHERE SqlServerIndex = @sqlServerIndex ORDER BY Name
GO
CREATE PROCEDURE SP_EnumSavedSchemas @managedDatabaseIndex int AS
    SELECT Label, recno, CaptureTime, RawSchemaIndex, ManagedDatabaseIndex FROM SchemaMap
    WHERE ManagedDatabaseIndex = @managedDatabaseIndex ORDER BY CaptureTime, recno
GO

-------------------------------------------------------------------------------------------------- scripts
CREATE PROCEDURE SP_AddScript @hash binary(20), @scriptType int, @script ntext, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO Scripts (hash, ScriptType, script) VALUES (@hash, @scriptType, @script)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_GetScriptInfo @recno int AS
    SELECT recno, hash, ScriptType, script FROM Scripts WHERE recno = @recno
GO
CREATE PROCEDURE SP_AddScriptExecution @sourceSchemaMapIndex int, @targetSchemaMapIndex int, @preSyncScriptIndex int,
    @syncScriptIndex int, @postSyncScriptIndex int, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ScriptExecutions (SourceSchemaMapIndex, TargetSchemaMapIndex, PreSyncScriptIndex, SyncScriptIndex, PostSyncScriptIndex)
    VALUES (@sourceSchemaMapIndex, @targetSchemaMapIndex, @preSyncScriptIndex, @syncScriptIndex, @postSyncScriptIndex)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_GetScriptExecution @recno int AS
    SELECT recno, SourceSchemaMapIndex, TargetSchemaMapIndex, PreSyncScriptIndex, SyncScriptIndex, PostSyncScriptIndex
    FROM ScriptExecutions WHERE recno = @recno
GO
-- the log entries written while the scripts of one script execution ran
CREATE PROCEDURE SP_GetScriptExecutionLog @recno int AS
    SELECT l.recno, l.WriteTime, l.ReferringObjectIndex, l.EntryType, l.EntryText
    FROM SSMLog l, ScriptExecutions e
    WHERE e.recno = @recno AND l.ReferringObjectIndex IN (e.PreSyncScriptIndex, e.SyncScriptIndex, e.PostSyncScriptIndex)
    ORDER BY l.WriteTime, l.recno
GO

-------------------------------------------------------------------------------------------------- plans
CREATE PROCEDURE SP_EnumPlanShortNames AS
    SELECT ShortName FROM Plans ORDER BY ShortName
GO
CREATE PROCEDURE SP_EnumPlans AS
    SELECT ShortName, recno, PlanTypeIndex, Active FROM Plans ORDER BY ShortName
GO
CREATE PROCEDURE SP_GetPlanIndexByShortNameScalar @shortName varchar(100) AS
    SELECT recno FROM Plans WHERE ShortName = @shortName
GO
CREATE PROCEDURE SP_GetPlanByIndex @recno int AS
    SELECT recno, ShortName, VersionNo, Visible, Active, LongName, PlanTypeIndex, CreationTime, CreatedBy, LastModifiedTime,
           LastModifedByName, CompareSyncObjectType, CompareSyncOptions, SourceManagedDatabaseIndex, SourceSchemaMapIndex, Comments,
           PreSyncScriptIndex, PostSyncScriptIndex, ScheduleType, ScheduleStartTime, ScheduleContext1, ScheduleContext2,
           ScheduleContext3, ScheduleContext4, RetryIntervalMins, EmailAlertFlags, SendToEmailAddress, EmailSubject, Message,
           EventLogAlertFlags, EventNumber, EventType, EventDetail
    FROM Plans WHERE recno = @recno
GO
CREATE PROCEDURE SP_RenamePlan @newShortName varchar(100), @recno int AS
    UPDATE Plans SET ShortName = @newShortName WHERE recno = @recno
GO
-- Saves a plan by its short name: an existing plan is updated, keeping its creation, a new one inserted.
CREATE PROCEDURE SP_InsertUpdatePlan @shortName varchar(100), @versionNo int, @visible bit, @active bit, @longName varchar(100),
    @planTypeIndex int, @creationTime datetime, @createdBy varchar(100), @lastModifiedTime datetime, @lastModifedByName varchar(100),
    @compareSyncObjectType bigint, @compareSyncOptions bigint, @sourceManagedDatabaseIndex int, @sourceSchemaMapIndex int,
    @comments varchar(200), @preSyncScriptIndex int, @postSyncScriptIndex int, @scheduleType int, @scheduleStartTime datetime,
    @scheduleContext1 int, @scheduleContext2 int, @scheduleContext3 int, @scheduleContext4 int, @retryIntervalMins int,
    @EmailAlertFlags int, @sendToAddress varchar(500), @subject varchar(200), @body varchar(500),
    @EventLogAlertFlags int, @eventNumber int, @eventType int, @eventDetails varchar(500), @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    SET @recno = NULL
    SELECT @recno = recno FROM Plans WHERE ShortName = @shortName
    IF @recno IS NULL
    BEGIN
        INSERT INTO Plans (ShortName, VersionNo, Visible, Active, LongName, PlanTypeIndex, CreationTime, CreatedBy, LastModifiedTime,
            LastModifedByName, CompareSyncObjectType, CompareSyncOptions, SourceManagedDatabaseIndex, SourceSchemaMapIndex, Comments,
            PreSyncScriptIndex, PostSyncScriptIndex, ScheduleType, ScheduleStartTime, ScheduleContext1, ScheduleContext2,
            ScheduleContext3, ScheduleContext4, RetryIntervalMins, EmailAlertFlags, SendToEmailAddress, EmailSubject, Message,
            EventLogAlertFlags, EventNumber, EventType, EventDetail)
        VALUES (@shortName, @versionNo, @visible, @active, @longName, @planTypeIndex, @creationTime, @createdBy, @lastModifiedTime,
            @lastModifedByName, @compareSyncObjectType, @compareSyncOptions, @sourceManagedDatabaseIndex, @sourceSchemaMapIndex, @comments,
            @preSyncScriptIndex, @postSyncScriptIndex, @scheduleType, @scheduleStartTime, @scheduleContext1, @scheduleContext2,
            @scheduleContext3, @scheduleContext4, @retryIntervalMins, @EmailAlertFlags, @sendToAddress, @subject, @body,
            @EventLogAlertFlags, @eventNumber, @eventType, @eventDetails)
        SET @recno = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE Plans SET VersionNo = @versionNo, Visible = @visible, Active = @active, LongName = @longName, PlanTypeIndex = @planTypeIndex,
            LastModifiedTime = @lastModifiedTime, LastModifedByName = @lastModifedByName, CompareSyncObjectType = @compareSyncObjectType,
            CompareSyncOptions = @compareSyncOptions, SourceManagedDatabaseIndex = @sourceManagedDatabaseIndex,
            SourceSchemaMapIndex = @sourceSchemaMapIndex, Comments = @comments, PreSyncScriptIndex = @preSyncScriptIndex,
            PostSyncScriptIndex = @postSyncScriptIndex, ScheduleType = @scheduleType, ScheduleStartTime = @scheduleStartTime,
            ScheduleContext1 = @scheduleContext1, ScheduleContext2 = @scheduleContext2, ScheduleContext3 = @scheduleContext3,
            ScheduleContext4 = @scheduleContext4, RetryIntervalMins = @retryIntervalMins, EmailAlertFlags = @EmailAlertFlags,
            SendToEmailAddress = @sendToAddress, EmailSubject = @subject, Message = @body, EventLogAlertFlags = @EventLogAlertFlags,
            EventNumber = @eventNumber, EventType = @eventType, EventDetail = @eventDetails
        WHERE recno = @recno
END
GO
CREATE PROCEDURE SP_CleanPlanTargets @planIndex int AS
    DELETE FROM PlanTargets WHERE PlanIndex = @planIndex
GO
CREATE PROCEDURE SP_AddPlanTarget @planIndex int, @managedDatabaseIndex int, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO PlanTargets (PlanIndex, ManagedDatabaseIndex) VALUES (@planIndex, @managedDatabaseIndex)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_EnumTargetsWithServerNameByPlanIndex @recno int AS
    SELECT s.ServerName, s.InstanceName, d.Name AS name
    FROM PlanTargets t
    INNER JOIN ManagedDatabases d ON d.recno = t.ManagedDatabaseIndex
    INNER JOIN SQLServerInfo s ON s.recno = d.SqlServerIndex
    WHERE t.PlanIndex = @recno ORDER BY t.recno
GO
CREATE PROCEDURE SP_CleanPlanExclusions @planIndex int AS
    DELETE FROM ObjectExcludeFilters WHERE MasterIndex = @planIndex
GO
CREATE PROCEDURE SP_AddObjectExcludeFilter @masterIndex int, @excludeObjectType bigint, @excludeFilterType int, @excludeFilter varchar(100), @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ObjectExcludeFilters (MasterIndex, ExcludeObjectType, ExcludeFilterType, ExcludeFilter)
    VALUES (@masterIndex, @excludeObjectType, @excludeFilterType, @excludeFilter)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_EnumObjectExcludeFiltersByIndex @recno int AS
    SELECT ExcludeObjectType, ExcludeFilter, ExcludeFilterType FROM ObjectExcludeFilters WHERE MasterIndex = @recno ORDER BY recno
GO
CREATE PROCEDURE SP_ActivatePlan @shortName varchar(100), @active bit AS
    UPDATE Plans SET Active = @active WHERE ShortName = @shortName
GO
-- Deletes a plan with its targets and exclusion filters; its execution history is kept.
CREATE PROCEDURE SP_DeletePlan @shortName varchar(100) AS
BEGIN
    SET NOCOUNT ON
    DECLARE @recno int
    SELECT @recno = recno FROM Plans WHERE ShortName = @shortName
    IF @recno IS NULL
        RETURN
    DELETE FROM PlanTargets WHERE PlanIndex = @recno
    DELETE FROM ObjectExcludeFilters WHERE MasterIndex = @recno
    DELETE FROM Plans WHERE recno = @recno
END
GO
CREATE PROCEDURE SP_PlanScheduleDetailsByIndex @recno int AS
    SELECT p.CreationTime, (SELECT MAX(h.ExecutionStartTime) FROM PlanExecutionHistory h WHERE h.PlanIndex = p.recno) AS ExecutionStartTime
    FROM Plans p WHERE p.recno = @recno
GO
CREATE PROCEDURE SP_PlanDetailsViewActivePlans AS
    SELECT ScheduleType, ShortName FROM Plans WHERE Active = 1 ORDER BY ShortName
GO
CREATE PROCEDURE SP_PlanDetailsViewAllPlans AS
    SELECT p.Active, p.ShortName, p.PlanTypeIndex, l.ExecutionResultText, p.ScheduleType, p.recno, l.HistoryIndex
    FROM Plans p LEFT JOIN LastPlanExecutions l ON l.PlanIndex = p.recno ORDER BY p.ShortName
GO
CREATE PROCEDURE SP_PlanDetailsViewTypePlans @recno int AS
    SELECT p.Active, p.ShortName, p.PlanTypeIndex, l.ExecutionResultText, p.ScheduleType, p.recno, l.HistoryIndex
    FROM Plans p LEFT JOIN LastPlanExecutions l ON l.PlanIndex = p.recno WHERE p.PlanTypeIndex = @recno ORDER BY p.ShortName
GO
CREATE PROCEDURE SP_GetPlanViewDetails AS
    SELECT t.TypeName AS PlanType, COUNT(p.recno) AS TotalPlans, ISNULL(SUM(CASE WHEN p.Active = 1 THEN 1 ELSE 0 END), 0) AS ActivePlans
    FROM PlanTypes t LEFT JOIN Plans p ON p.PlanTypeIndex = t.recNo WHERE t.recNo > 0 GROUP BY t.recNo, t.TypeName ORDER BY t.recNo
GO
CREATE PROCEDURE SP_EnumPlanLastExecutionByManagedDatabase @recno int AS
    SELECT p.Active, p.ShortName, p.PlanTypeIndex, d.bIsSource, d.bIsArchivedSchema, l.ExecutionResultText, p.ScheduleType,
           p.recno AS PlanIndex, l.HistoryIndex
    FROM PlanDatabases d
    INNER JOIN Plans p ON p.recno = d.PlanIndex
    LEFT JOIN LastPlanExecutions l ON l.PlanIndex = p.recno
    WHERE d.ManagedDatabaseIndex = @recno ORDER BY p.ShortName
GO
CREATE PROCEDURE SP_EnumPlanExecutionDetails @recno int AS
    SELECT h.recno AS HistoryIndex, h.ExecutionStartTime, h.ExecutionStopTime, h.ExecutedBy, h.ScheduledExecution, h.ExecutionResultText,
           d.recno, d.Source, d.Target, d.ExecutionResult AS DetailResult, d.ExecutionResultText AS DetailResultText
    FROM PlanExecutionHistory h LEFT JOIN ExecutionDetails d ON d.PlanExecutionHistoryIndex = h.recno
    WHERE h.PlanIndex = @recno ORDER BY h.ExecutionStartTime DESC, d.recno
GO

-------------------------------------------------------------------------------------------------- execution history
CREATE PROCEDURE SP_AddPlanExecutionHistory @planIndex int, @executionStartDate datetime, @executedBy varchar(100), @scheduledExection bit, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO PlanExecutionHistory (PlanIndex, ExecutionStartTime, ExecutedBy, ScheduledExecution)
    VALUES (@planIndex, @executionStartDate, @executedBy, @scheduledExection)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_UpdatePlanExecutionHistory @recno int, @executionStopTime datetime, @executionResult int, @executionResultText varchar(200) AS
    UPDATE PlanExecutionHistory SET ExecutionStopTime = @executionStopTime, ExecutionResult = @executionResult,
           ExecutionResultText = @executionResultText WHERE recno = @recno
GO
CREATE PROCEDURE SP_AddExecutionHistoryDetail @planExecutionHistoryIndex int, @executionStartDate datetime, @sourceSchemaMapIndex int,
    @targetSchemaMapIndex int, @executedBy nvarchar(100), @compareSyncObjectType bigint, @compareSyncOptions bigint,
    @sourceDBName nvarchar(200), @targetDBName nvarchar(200), @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ExecutionHistoryDetail (PlanExecutionHistoryIndex, ExecutionStartDate, SourceSchemaMapIndex, TargetSchemaMapIndex, ExecutedBy,
        CompareSyncObjectType, CompareSyncOptions, SourceDBName, TargetDBName)
    VALUES (@planExecutionHistoryIndex, @executionStartDate, @sourceSchemaMapIndex, @targetSchemaMapIndex, @executedBy,
        @compareSyncObjectType, @compareSyncOptions, @sourceDBName, @targetDBName)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_UpdateExecutionHistoryDetail @recno int, @executionStopDate datetime, @executionResult int,
    @executionResultText varchar(200), @executionScriptsIndex int AS
    UPDATE ExecutionHistoryDetail SET ExecutionStopDate = @executionStopDate, ExecutionResult = @executionResult,
           ExecutionResultText = @executionResultText, ExecutionScriptsIndex = @executionScriptsIndex WHERE recno = @recno
GO
CREATE PROCEDURE SP_UpdateExecutionHistoryDetailWithContext @recno int, @executionStopDate datetime, @executionResult int,
    @executionResultText varchar(200), @executionScriptsIndex int, @context bigint AS
    UPDATE ExecutionHistoryDetail SET ExecutionStopDate = @executionStopDate, ExecutionResult = @executionResult,
           ExecutionResultText = @executionResultText, ExecutionScriptsIndex = @executionScriptsIndex, Context = @context WHERE recno = @recno
GO
CREATE PROCEDURE SP_UpdateExecutionDetailWithEmail @recno int, @sentTo varchar(100), @sentTime datetime, @message varchar(500) AS
    UPDATE ExecutionHistoryDetail SET EmailSentTo = @sentTo, EmailSentTime = @sentTime, EmailMessage = @message WHERE recno = @recno
GO
CREATE PROCEDURE SP_UpdateExecutionDetailWithEvent @recno int, @writeTime datetime, @message varchar(500) AS
    UPDATE ExecutionHistoryDetail SET EventWriteTime = @writeTime, EventMessage = @message WHERE recno = @recno
GO
CREATE PROCEDURE SP_AddComparisonDetail @executionHistoryDetailIndex int, @objectType bigint, @objectName varchar(100), @compareResult int,
    @syncBit bit, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO ComparisonDetails (ExecutionHistoryDetailIndex, ObjectType, ObjectName, CompareResult, SyncBit)
    VALUES (@executionHistoryDetailIndex, @objectType, @objectName, @compareResult, @syncBit)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_EnumComparisonDetails @recno int AS
    SELECT recno, ObjectType, ObjectName, CompareResult, SyncBit FROM ComparisonDetails
    WHERE ExecutionHistoryDetailIndex = @recno ORDER BY ObjectType, ObjectName
GO
CREATE PROCEDURE SP_AddLogEntry @writeTime datetime, @referringObjectIndex int, @entryType int, @entryText ntext, @recno int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO SSMLog (WriteTime, ReferringObjectIndex, EntryType, EntryText) VALUES (@writeTime, @referringObjectIndex, @entryType, @entryText)
    SET @recno = SCOPE_IDENTITY()
END
GO
CREATE PROCEDURE SP_GetRecentSSMActivity AS
    SELECT TOP 100 recno, WriteTime, ReferringObjectIndex, EntryType, EntryText FROM SSMLog ORDER BY WriteTime DESC, recno DESC
GO
CREATE PROCEDURE SP_EnumExecutionHistoryForAManagedDatabaseAndAPlan @no1 int, @no2 int AS
    SELECT recno, ExecutionStartDate, Source, Target, ExecutionResultText, ExecutedBy, SourceSchemaMapIndex, TargetSchemaMapIndex,
           ExecutionResult, PlanName
    FROM ExecutionDetails
    WHERE (SourceManagedDatabaseIndex = @no1 OR TargetManagedDatabaseIndex = @no1) AND PlanIndex = @no2
    ORDER BY ExecutionStartDate DESC, recno DESC
GO
CREATE PROCEDURE SP_EnumServerDatabaseExecutionHistory @recno int AS
    SELECT recno, PlanName, ExecutionStartDate, Source, Target, ExecutionResultText, ExecutedBy, SourceSchemaMapIndex, TargetSchemaMapIndex
    FROM ExecutionDetails WHERE SourceManagedDatabaseIndex = @recno OR TargetManagedDatabaseIndex = @recno
    ORDER BY ExecutionStartDate DESC, recno DESC
GO
CREATE PROCEDURE SP_EnumExecutionHistoryForAServer @recno int AS
    SELECT d.recno, d.PlanName, d.ExecutionStartDate, d.Source, d.Target, d.ExecutionResultText, d.ExecutedBy, d.SourceSchemaMapIndex, d.TargetSchemaMapIndex
    FROM ExecutionDetails d
    WHERE d.TargetServerIndex = @recno OR d.SourceManagedDatabaseIndex IN (SELECT recno FROM ManagedDatabases WHERE SqlServerIndex = @recno)
    ORDER BY d.ExecutionStartDate DESC, d.recno DESC
GO
-- One execution detail, its script execution, and the log entries of its scripts
CREATE PROCEDURE SP_GetExecutionHistoryDetail @recno int AS
BEGIN
    SELECT recno, PlanName, ExecutionStartDate, ExecutionStopDate, Source, Target, ExecutedBy, ExecutionResult, ExecutionResultText,
           SourceSchemaMapIndex, TargetSchemaMapIndex, ExecutionScriptsIndex, Context, CompareSyncObjectType, CompareSyncOptions,
           EmailSentTo, EmailSentTime, EmailMessage, EventWriteTime, EventMessage
    FROM ExecutionDetails WHERE recno = @recno
    SELECT e.recno, e.SourceSchemaMapIndex, e.TargetSchemaMapIndex, e.PreSyncScriptIndex, e.SyncScriptIndex, e.PostSyncScriptIndex
    FROM ScriptExecutions e, ExecutionHistoryDetail d WHERE d.recno = @recno AND e.recno = d.ExecutionScriptsIndex
    SELECT l.recno, l.WriteTime, l.EntryType, l.EntryText FROM SSMLog l WHERE l.ReferringObjectIndex = @recno ORDER BY l.WriteTime, l.recno
END
GO

-------------------------------------------------------------------------------------------------- views and compliance
CREATE PROCEDURE SP_GetHomePageSummaries AS
    SELECT (SELECT COUNT(*) FROM SQLServerInfo) AS RegisteredServers,
           (SELECT COUNT(*) FROM ManagedDatabases) AS ManagedDatabases,
           (SELECT COUNT(*) FROM Plans) AS TotalPlans,
           (SELECT COUNT(*) FROM Plans WHERE Active = 1) AS ActivePlans,
           (SELECT COUNT(*) FROM SchemaMap) AS SavedSchemas,
           (SELECT COUNT(*) FROM DatabaseCompliance WHERE OutOfCompliance = 1) AS OutOfCompliance,
           (SELECT COUNT(*) FROM DatabaseCompliance WHERE OutOfCompliance = 0) AS InCompliance,
           (SELECT MAX(ExecutionStartDate) FROM ExecutionHistoryDetail) AS LastActivity
GO
CREATE PROCEDURE SP_GetComplianceDBCounts @outDBCount int OUTPUT, @inDBCount int OUTPUT AS
BEGIN
    SET NOCOUNT ON
    SELECT @outDBCount = COUNT(*) FROM DatabaseCompliance WHERE OutOfCompliance = 1
    SELECT @inDBCount = COUNT(*) FROM DatabaseCompliance WHERE OutOfCompliance = 0
END
GO
CREATE PROCEDURE SP_GetDBsOutOfCompliance AS
    SELECT s.FullName + '.' + m.Name AS FullName, m.recno, s.FullName AS ServerName, m.Name
    FROM DatabaseCompliance c
    INNER JOIN ManagedDatabases m ON m.recno = c.ManagedDatabaseIndex
    INNER JOIN ServerFullNames s ON s.recno = m.SqlServerIndex
    WHERE c.OutOfCompliance = 1 ORDER BY s.FullName, m.Name
GO
CREATE PROCEDURE SP_GetDBsOutOfComplianceForServer @recno int AS
    SELECT m.Name, m.recno
    FROM DatabaseCompliance c INNER JOIN ManagedDatabases m ON m.recno = c.ManagedDatabaseIndex
    WHERE c.OutOfCompliance = 1 AND m.SqlServerIndex = @recno ORDER BY m.Name
GO
CREATE PROCEDURE SP_GetDatabaseViewDetails @recno int AS
    SELECT ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 1 THEN 1 ELSE 0 END), 0) AS TotalMonitoringPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 2 THEN 1 ELSE 0 END), 0) AS TotalVCPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 3 THEN 1 ELSE 0 END), 0) AS TotalSyncPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 1 AND p.Active = 0 THEN 1 ELSE 0 END), 0) AS InactiveMonitoringPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 2 AND p.Active = 0 THEN 1 ELSE 0 END), 0) AS InactiveVCPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 3 AND p.Active = 0 THEN 1 ELSE 0 END), 0) AS InactiveSyncPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 1 AND p.Active = 1 THEN 1 ELSE 0 END), 0) AS ActiveMonitoringPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 2 AND p.Active = 1 THEN 1 ELSE 0 END), 0) AS ActiveVCPlans,
           ISNULL(SUM(CASE WHEN p.PlanTypeIndex = 3 AND p.Active = 1 THEN 1 ELSE 0 END), 0) AS ActiveSyncPlans,
           ISNULL((SELECT MAX(c.OutOfCompliance) FROM DatabaseCompliance c WHERE c.ManagedDatabaseIndex = @recno), 0) AS OutOfCompliance
    FROM Plans p WHERE p.recno IN (SELECT d.PlanIndex FROM PlanDatabases d WHERE d.ManagedDatabaseIndex = @recno)
GO
CREATE PROCEDURE SP_EnumDBsAndPlanCountsForServer @recno int AS
    SELECT m.recno, m.Name,
           (SELECT COUNT(DISTINCT d.PlanIndex) FROM PlanDatabases d INNER JOIN Plans p ON p.recno = d.PlanIndex WHERE d.ManagedDatabaseIndex = m.recno AND p.PlanTypeIndex = 1) AS MonitoringCount,
           (SELECT COUNT(DISTINCT d.PlanIndex) FROM PlanDatabases d INNER JOIN Plans p ON p.recno = d.PlanIndex WHERE d.ManagedDatabaseIndex = m.recno AND p.PlanTypeIndex = 3) AS SyncCount,
           (SELECT COUNT(DISTINCT d.PlanIndex) FROM PlanDatabases d INNER JOIN Plans p ON p.recno = d.PlanIndex WHERE d.ManagedDatabaseIndex = m.recno AND p.PlanTypeIndex = 2) AS VCCount,
           (SELECT COUNT(*) FROM SchemaMap s WHERE s.ManagedDatabaseIndex = m.recno) AS DBVersionCount
    FROM ManagedDatabases m WHERE m.SqlServerIndex = @recno ORDER BY m.Name
GO
CREATE PROCEDURE SP_GetServerViewDetails @recno int AS
    SELECT (SELECT COUNT(*) FROM ManagedDatabases WHERE SqlServerIndex = @recno) AS ManagedDatabases,
           (SELECT COUNT(DISTINCT d.PlanIndex) FROM PlanDatabases d INNER JOIN ManagedDatabases m ON m.recno = d.ManagedDatabaseIndex WHERE m.SqlServerIndex = @recno) AS TotalPlans,
           (SELECT COUNT(*) FROM DatabaseCompliance c INNER JOIN ManagedDatabases m ON m.recno = c.ManagedDatabaseIndex WHERE m.SqlServerIndex = @recno AND c.OutOfCompliance = 1) AS OutOfCompliance
GO

-------------------------------------------------------------------------------------------------- reports
CREATE PROCEDURE SP_AllDatabasesVersionHistoryReport AS
    SELECT FullName + '.' + Name AS FullName, CaptureTime, RawSchemaIndex AS recno, Label FROM SchemaMapLocations ORDER BY FullName, Name, CaptureTime
GO
CREATE PROCEDURE SP_ServerDatabaseVersionHistoryReport @recno int AS
    SELECT FullName + '.' + Name AS FullName, CaptureTime, RawSchemaIndex AS recno, Label FROM SchemaMapLocations
    WHERE SqlServerIndex = @recno ORDER BY Name, CaptureTime
GO
CREATE PROCEDURE SP_SingleDatabaseVersionHistoryReport @recno int AS
    SELECT FullName + '.' + Name AS FullName, CaptureTime, RawSchemaIndex AS recno, Label FROM SchemaMapLocations
    WHERE ManagedDatabaseIndex = @recno ORDER BY CaptureTime, recno
GO
CREATE PROCEDURE SP_CompleteExecutionHistoryReport AS
    SELECT PlanName, ExecutionStartDate, ExecutionStopDate, Source, Target, ExecutedBy, ExecutionResultText FROM ExecutionDetails
    ORDER BY ExecutionStartDate DESC, recno DESC
GO
CREATE PROCEDURE SP_DatabaseCompareExecutionHistoryReport @recno int AS
    SELECT PlanName, ExecutionStartDate, Source, Target, ExecutedBy, ExecutionResultText, ISNULL(Context, 0) AS Differences FROM ExecutionDetails
    WHERE SourceManagedDatabaseIndex = @recno OR TargetManagedDatabaseIndex = @recno ORDER BY ExecutionStartDate DESC, recno DESC
GO
CREATE PROCEDURE SP_ManagementPlanForADatabaseReport @recno int AS
    SELECT p.ShortName, t.TypeName AS PlanType, CASE WHEN d.bIsSource = 1 THEN 'Source' ELSE 'Target' END AS Role, p.Active, p.CreationTime, p.CreatedBy
    FROM PlanDatabases d INNER JOIN Plans p ON p.recno = d.PlanIndex INNER JOIN PlanTypes t ON t.recNo = p.PlanTypeIndex
    WHERE d.ManagedDatabaseIndex = @recno ORDER BY p.ShortName
GO
CREATE PROCEDURE SP_ManagementPlanExecutionHistoryReport @recno int AS
    SELECT PlanName, ExecutionStartDate, ExecutionStopDate, Source, Target, ExecutedBy, ExecutionResultText FROM ExecutionDetails
    WHERE PlanIndex = @recno ORDER BY ExecutionStartDate DESC, recno DESC
GO
CREATE PROCEDURE SP_ManagementPlansReport AS
    SELECT p.ShortName, t.TypeName AS PlanType,
           CASE WHEN p.SourceManagedDatabaseIndex <> 0 THEN ISNULL((SELECT s.FullName + '.' + m.Name FROM ManagedDatabases m INNER JOIN ServerFullNames s ON s.recno = m.SqlServerIndex WHERE m.recno = p.SourceManagedDatabaseIndex), '')
                WHEN p.SourceSchemaMapIndex <> 0 THEN ISNULL((SELECT l.FullName + '.' + l.Name + ' (' + l.Label + ')' FROM SchemaMapLocations l WHERE l.recno = p.SourceSchemaMapIndex), '')
                ELSE 'Each target' END AS SourceName,
           ISNULL((SELECT MIN(s.FullName + '.' + m.Name) FROM PlanTargets x INNER JOIN ManagedDatabases m ON m.recno = x.ManagedDatabaseIndex INNER JOIN ServerFullNames s ON s.recno = m.SqlServerIndex WHERE x.PlanIndex = p.recno), '') AS TargetName,
           l.ExecutionResultText AS ExecutionResult, p.CreationTime, p.CreatedBy
    FROM Plans p INNER JOIN PlanTypes t ON t.recNo = p.PlanTypeIndex LEFT JOIN LastPlanExecutions l ON l.PlanIndex = p.recno
    ORDER BY p.ShortName
GO
CREATE PROCEDURE SP_EnumUsers AS
    SELECT DISTINCT ExecutedBy FROM ExecutionHistoryDetail ORDER BY ExecutedBy
GO
CREATE PROCEDURE SP_SynchronizationReportAllUsers AS
    SELECT ExecutedBy, PlanName, ExecutionStartDate, Source, Target, ExecutionResultText FROM ExecutionDetails
    WHERE ExecutionScriptsIndex IS NOT NULL AND ExecutionScriptsIndex <> 0 ORDER BY ExecutedBy, ExecutionStartDate DESC
GO
CREATE PROCEDURE SP_SynchronizationReportForAUser @userName nvarchar(100) AS
    SELECT ExecutedBy, PlanName, ExecutionStartDate, Source, Target, ExecutionResultText FROM ExecutionDetails
    WHERE ExecutionScriptsIndex IS NOT NULL AND ExecutionScriptsIndex <> 0 AND ExecutedBy = @userName ORDER BY ExecutionStartDate DESC
GO

-------------------------------------------------------------------------------------------------- alerts
CREATE PROCEDURE SP_GetAlertConfiguration AS
    SELECT TOP 1 recno, SMTPServer, SMTPPort, UserName, Password, SendFromEmail, SendFromName FROM AlertConfiguration ORDER BY recno
GO
CREATE PROCEDURE SP_SetAlertConfiguration @SMTPServer varchar(50), @SMTPPort int, @UserName varchar(100), @Password varchar(100),
    @SendFromEmail varchar(100), @SendFromName varchar(100) AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT * FROM AlertConfiguration)
        UPDATE AlertConfiguration SET SMTPServer = @SMTPServer, SMTPPort = @SMTPPort, UserName = @UserName, Password = @Password,
               SendFromEmail = @SendFromEmail, SendFromName = @SendFromName
    ELSE
        INSERT INTO AlertConfiguration (SMTPServer, SMTPPort, UserName, Password, SendFromEmail, SendFromName)
        VALUES (@SMTPServer, @SMTPPort, @UserName, @Password, @SendFromEmail, @SendFromName)
END
GO
CREATE PROCEDURE SP_GetAlertLog AS
    SELECT recno, PlanName, Target, EmailSentTime AS AlertTime, 'E-mail to ' + EmailSentTo AS AlertType, EmailMessage AS AlertMessage
    FROM ExecutionDetails WHERE EmailSentTime IS NOT NULL
    UNION ALL
    SELECT recno, PlanName, Target, EventWriteTime, 'Event log', EventMessage
    FROM ExecutionDetails WHERE EventWriteTime IS NOT NULL
    ORDER BY AlertTime DESC
GO
