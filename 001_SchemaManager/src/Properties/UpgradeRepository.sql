-- Upgrades a repository older than version 2 to version 2: the alert settings of plans, the alert
-- record of each execution and the SMTP configuration. The next connect applies the version 3 step.
IF OBJECT_ID('AlertConfiguration') IS NULL
    CREATE TABLE AlertConfiguration (
        recno int IDENTITY(1,1) NOT NULL PRIMARY KEY,
        SMTPServer varchar(50) NOT NULL,
        SMTPPort int NOT NULL,
        UserName varchar(100) NOT NULL,
        Password varchar(100) NOT NULL,
        SendFromEmail varchar(100) NOT NULL,
        SendFromName varchar(100) NOT NULL)
GO
IF COL_LENGTH('Plans', 'EmailAlertFlags') IS NULL
    ALTER TABLE Plans ADD EmailAlertFlags int NULL, SendToEmailAddress varchar(500) NULL, EmailSubject varchar(200) NULL,
        Message varchar(500) NULL, EventLogAlertFlags int NULL, EventNumber int NULL, EventType int NULL, EventDetail varchar(500) NULL
GO
IF COL_LENGTH('ExecutionHistoryDetail', 'EmailSentTo') IS NULL
    ALTER TABLE ExecutionHistoryDetail ADD EmailSentTo varchar(100) NULL, EmailSentTime datetime NULL, EmailMessage varchar(500) NULL,
        EventWriteTime datetime NULL, EventMessage varchar(500) NULL
GO
UPDATE RepositoryVersion SET verisonNo = 2
GO
