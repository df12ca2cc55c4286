/*
 * Updates the database schema for this release through Entity Framework 6 code-first migrations.
 * Up queues schema operations, and the migrator runs them in the order they are called. It first
 * creates thirteen new tables, and only the ExerciseSets link table among them declares foreign
 * keys. It then drops two columns from Cares and adds columns to Patients, Maxima and Sessions.
 * Raw SQL then sets the new Maxima and Sessions columns to zero on rows that already exist, and
 * the method ends by renaming nine existing tables to mixed-case names.
 */
namespace VALRELIO.Contracts.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class _11Release : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The calls here do not touch the database directly; each one records an operation, so
        /// changing the order of the calls changes the order of the generated SQL statements.
        /// </summary>
        public override void Up()
        {
            // Additional captures keep Date as text and leave LocationID and PatientID nullable,
            // so a row can exist without a location or a patient. In Captures just below, Date is
            // a long and both IDs are required.
            CreateTable(
                "dbo.AdditionalCaptures",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Date = c.String(maxLength: 4000),
                        Type = c.Int(nullable: false),
                        LocationID = c.Int(),
                        PatfileIdCode = c.String(maxLength: 4000),
                        PatientID = c.Int(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Every column except the identity Id is non-nullable, so inserts must supply Date,
            // Type, LocationID and PatientID.
            CreateTable(
                "dbo.Captures",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Date = c.Long(nullable: false),
                        Type = c.Int(nullable: false),
                        LocationID = c.Int(nullable: false),
                        PatientID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // PatientID here is a plain integer column with no foreign key, so the database does
            // not check that the patient exists. Doctor, Diagnosis and Presentation are stored as
            // free text of up to 4000 characters each.
            CreateTable(
                "dbo.Consultations",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        Status = c.Int(nullable: false),
                        Type = c.Int(nullable: false),
                        ProgressNumber = c.Int(nullable: false),
                        Doctor = c.String(maxLength: 4000),
                        Diagnosis = c.String(maxLength: 4000),
                        Presentation = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Table with a single text column; the database assigns Id on insert.
            CreateTable(
                "dbo.Diagnosis",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        DIAGNOSIS = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Both EXERCISES and DATE_ISSUED are stored as text, so any date format is kept
            // exactly as written.
            CreateTable(
                "dbo.Indications",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        EXERCISES = c.String(maxLength: 4000),
                        DATE_ISSUED = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Unlike most tables here, the key column is named ID in upper case, and the primary
            // key is declared on that name.
            CreateTable(
                "dbo.LC_LOCATIONS",
                c => new
                    {
                        ID = c.Int(nullable: false, identity: true),
                        NAME = c.String(maxLength: 4000),
                        ACTIVE = c.Int(nullable: false),
                        CYCLIC = c.Int(nullable: false),
                        TIME = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.ID);
            
            // Links a patient to an additional capture, with Routine, ExerciseStart and
            // ExerciseEnd as required integers. No foreign key constrains either ID.
            CreateTable(
                "dbo.PatientADDITIONALCAPTURES",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        AdditionalCaptureID = c.Int(nullable: false),
                        Routine = c.Int(nullable: false),
                        ExerciseStart = c.Int(nullable: false),
                        ExerciseEnd = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // ConsultationID is nullable, so a row can be recorded for a patient before any
            // consultation is attached to it.
            CreateTable(
                "dbo.PatientCONSULTATIONS",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        ConsultationID = c.Int(),
                    })
                .PrimaryKey(t => t.Id);
            
            // These columns use upper-case underscore names such as PATIENT_ID, which differ from
            // the PatientID spelling in the tables above. Queries and mappings must use the names
            // exactly as declared.
            CreateTable(
                "dbo.PatientEXERCISEGROUPS",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PATIENT_ID = c.Int(nullable: false),
                        EXERCISE_GROUP_ID = c.Int(nullable: false),
                        LOCATION_ID = c.Int(nullable: false),
                        EXERCISES_PER_SET = c.Int(nullable: false),
                        SETS_ASSIGNED = c.Int(nullable: false),
                        RATE = c.Int(nullable: false),
                        CYCLIC = c.Int(nullable: false),
                        TIME = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Wide per-patient exercise table. Each of the five *_ENABLED integer flags has a
            // matching *_MESSAGE text column, and each row stores up to four file names plus a
            // common file name. Its Id is the target of the ExerciseSets foreign key below.
            CreateTable(
                "dbo.PatientEXERCISES",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PATIENT_ID = c.Int(nullable: false),
                        LOCATION_ID = c.Int(nullable: false),
                        CLASS = c.String(maxLength: 4000),
                        EXERCISE_ID = c.Int(nullable: false),
                        EXERCISE_NAME = c.String(maxLength: 4000),
                        EXERCISE_DESCRIPTION = c.String(maxLength: 4000),
                        EXERCISE_GROUP = c.Int(nullable: false),
                        LOCATION_NAME = c.String(maxLength: 4000),
                        COMMON_FILENAME = c.String(maxLength: 4000),
                        FILENAME = c.String(maxLength: 4000),
                        FILENAME2 = c.String(maxLength: 4000),
                        FILENAME3 = c.String(maxLength: 4000),
                        FILENAME4 = c.String(maxLength: 4000),
                        NUMBER_OF_SETS = c.Int(nullable: false),
                        NUMBER_OF_EXERCISES = c.Int(nullable: false),
                        RATE = c.Int(nullable: false),
                        TIME = c.Int(nullable: false),
                        CYCLIC = c.Int(nullable: false),
                        DEPTH = c.Int(nullable: false),
                        INSTRUCTED = c.Int(nullable: false),
                        STARTPOSITION = c.Int(nullable: false),
                        SHOWAXIS = c.Int(nullable: false),
                        RANGE_ENABLED = c.Int(nullable: false),
                        RESISTANCE_ENABLED = c.Int(nullable: false),
                        HOLD_ENABLED = c.Int(nullable: false),
                        TRAJECTORY_ENABLED = c.Int(nullable: false),
                        SPEED_ENABLED = c.Int(nullable: false),
                        RANGE_MESSAGE = c.String(maxLength: 4000),
                        RESISTANCE_MESSAGE = c.String(maxLength: 4000),
                        HOLD_MESSAGE = c.String(maxLength: 4000),
                        TRAJECTORY_MESSAGE = c.String(maxLength: 4000),
                        SPEED_MESSAGE = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Holds application preferences. Every Boolean and integer setting is non-nullable,
            // and ProgressNumberFormat and DeIdentificationPrefix are the only nullable settings.
            CreateTable(
                "dbo.Preferences",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ConnectionType = c.Int(nullable: false),
                        XboxComPort = c.Int(nullable: false),
                        Language = c.Int(nullable: false),
                        DefaultUserAccess = c.Boolean(nullable: false),
                        ShowCredentialsOnStart = c.Boolean(nullable: false),
                        ShowLastPatient = c.Boolean(nullable: false),
                        MessageAutoCloseEnabled = c.Boolean(nullable: false),
                        MessageAutoCloseSeconds = c.Int(nullable: false),
                        LogLevel = c.Int(nullable: false),
                        LogLines = c.Int(nullable: false),
                        IdleTime = c.Int(nullable: false),
                        IdleTimeUnit = c.Int(nullable: false),
                        SessionsViewInterval = c.Int(nullable: false),
                        SessionsViewUnit = c.Int(nullable: false),
                        TrajectoryGraphEnabled = c.Boolean(nullable: false),
                        CommunicationRetries = c.Int(nullable: false),
                        CommunicationWaitTime = c.Int(nullable: false),
                        UpdateFrequency = c.Int(nullable: false),
                        UpdateFrequencyUnit = c.Int(nullable: false),
                        DateTimeFormat = c.Int(nullable: false),
                        ImageClassifier = c.Int(nullable: false),
                        WeightUnit = c.Int(nullable: false),
                        ProgressNumberFormat = c.String(maxLength: 4000),
                        DeIdentificationPrefix = c.String(maxLength: 4000),
                    })
                .PrimaryKey(t => t.Id);
            
            // Visit dates are stored as a long, like Captures.Date and the FirstVisit, LastVisit
            // and NextVisit columns added to Patients below.
            CreateTable(
                "dbo.Visits",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        PatientID = c.Int(nullable: false),
                        Date = c.Long(nullable: false),
                        Type = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // Many-to-many link between patient exercises and sets. The composite primary key
            // allows each pair only once, and cascadeDelete removes link rows when the row on
            // either side is deleted. Each foreign key column gets its own index.
            CreateTable(
                "dbo.ExerciseSets",
                c => new
                    {
                        PatientExercise_Id = c.Int(nullable: false),
                        Set_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.PatientExercise_Id, t.Set_Id })
                .ForeignKey("dbo.PatientEXERCISES", t => t.PatientExercise_Id, cascadeDelete: true)
                .ForeignKey("dbo.Sets", t => t.Set_Id, cascadeDelete: true)
                .Index(t => t.PatientExercise_Id)
                .Index(t => t.Set_Id);
            
            // Dropping these columns discards their data for every existing Cares row; nothing in
            // Up copies that data elsewhere.
            DropColumn("dbo.Cares", "isFake");
            DropColumn("dbo.Cares", "PatId");
            
            // The new text and long columns on Patients are nullable, so existing patients get
            // null in them without any update step.
            AddColumn("dbo.Patients", "PatientID_Patfile", c => c.String(maxLength: 4000));
            AddColumn("dbo.Patients", "FirstVisit", c => c.Long());
            AddColumn("dbo.Patients", "LastVisit", c => c.Long());
            AddColumn("dbo.Patients", "NextVisit", c => c.Long());
            AddColumn("dbo.Patients", "VisitDates", c => c.String(maxLength: 4000));
            AddColumn("dbo.Patients", "Vcclim", c => c.String(maxLength: 4000));
            AddColumn("dbo.Patients", "Laterality", c => c.Int(nullable: false));
            AddColumn("dbo.Patients", "BackgroundDiseases", c => c.String(maxLength: 4000));
            // Three non-nullable columns on Maxima hold capture and exam counts and a
            // current-capture flag; the Sql statements below give existing rows a value for each.
            AddColumn("dbo.Maxima", "TotalCaptures", c => c.Int(nullable: false));
            AddColumn("dbo.Maxima", "TotalExams", c => c.Int(nullable: false));
            AddColumn("dbo.Maxima", "CurrentCapture", c => c.Boolean(nullable: false));
            AddColumn("dbo.Sessions", "Capture", c => c.Int(nullable: false));

            // These updates follow the AddColumn operations because they refer to the new columns.
            // None of the statements has a WHERE clause, so each one sets the value on every
            // existing row.
            Sql("UPDATE dbo.Maxima SET TotalCaptures = 0");
            Sql("UPDATE dbo.Maxima SET TotalExams = 0");
            // CurrentCapture is a Boolean column, so setting it to 0 leaves it false on every
            // existing row.
            Sql("UPDATE dbo.Maxima SET CurrentCapture = 0");
            Sql("UPDATE dbo.Sessions SET Capture = 0");

            // The renames run last, after all other operations in this method. Each call changes
            // only the table name, so the table's data, keys and columns carry over.
            RenameTable(name: "dbo.EXERCISE_GROUPS", newName: "ExerciseGroups");
            RenameTable(name: "dbo.EXERCISES", newName: "Exercises");
            RenameTable(name: "dbo.PATIENTS", newName: "Patients");
            RenameTable(name: "dbo.USERCHATHISTORIES", newName: "UserChatHistories");
            RenameTable(name: "dbo.USERS", newName: "Users");
            RenameTable(name: "dbo.XLS_EQUIPMENT", newName: "XlsEquipments");
            RenameTable(name: "dbo.XLS_PATIENTS", newName: "XlsPatients");
            RenameTable(name: "dbo.SYSTEM_FOLDERS", newName: "SystemFolders");
            RenameTable(name: "dbo.SETS", newName: "Sets");
        }
    }
}
