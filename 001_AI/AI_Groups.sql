-- AI_Groups.sdf, the comparison groups shipped beside AI.exe (an SQLite file, read through the
-- SQL Server Compact stand-in in stubs/SqlServerCe). The build makes it from this file.
-- The published norms (standard, categorized and article groups) and the MCI item texts are not
-- in this repository: the tables are empty. Mci_Scales holds the scales as MciScore.cs names them.

CREATE TABLE Articles (Id INTEGER PRIMARY KEY, Authors nvarchar(200), Title nvarchar(400), Publication nvarchar(400), WMT nvarchar(1), MSVT nvarchar(1), NVMSVT nvarchar(1), MCI nvarchar(1));
CREATE TABLE Categories (Id INTEGER PRIMARY KEY, Title nvarchar(200) NOT NULL, ParentId int REFERENCES Categories(Id), NodeOrder int, Test nvarchar(10) NOT NULL);
CREATE TABLE WMT_Groups (Id INTEGER PRIMARY KEY, CategoryId int REFERENCES Categories(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsStandard nvarchar(1), IsAdult nvarchar(1), IR numeric(4,1), IR_Dev numeric(4,1), DR numeric(4,1), DR_Dev numeric(4,1), CNS numeric(4,1), CNS_Dev numeric(4,1), MC numeric(4,1), MC_Dev numeric(4,1), PA numeric(4,1), PA_Dev numeric(4,1), FR numeric(4,1), FR_Dev numeric(4,1), LDFR numeric(4,1), LDFR_Dev numeric(4,1));
CREATE TABLE WMT_Articles (Id INTEGER PRIMARY KEY, ParentId int NOT NULL REFERENCES Articles(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsAdult nvarchar(1), IR numeric(4,1), IR_Dev numeric(4,1), DR numeric(4,1), DR_Dev numeric(4,1), CNS numeric(4,1), CNS_Dev numeric(4,1), MC numeric(4,1), MC_Dev numeric(4,1), PA numeric(4,1), PA_Dev numeric(4,1), FR numeric(4,1), FR_Dev numeric(4,1), LDFR numeric(4,1), LDFR_Dev numeric(4,1));
CREATE TABLE MSVT_Groups (Id INTEGER PRIMARY KEY, CategoryId int REFERENCES Categories(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsStandard nvarchar(1), IsAdult nvarchar(1), IR numeric(4,1), IR_Dev numeric(4,1), DR numeric(4,1), DR_Dev numeric(4,1), CNS numeric(4,1), CNS_Dev numeric(4,1), PA numeric(4,1), PA_Dev numeric(4,1), FR numeric(4,1), FR_Dev numeric(4,1));
CREATE TABLE MSVT_Articles (Id INTEGER PRIMARY KEY, ParentId int NOT NULL REFERENCES Articles(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsAdult nvarchar(1), IR numeric(4,1), IR_Dev numeric(4,1), DR numeric(4,1), DR_Dev numeric(4,1), CNS numeric(4,1), CNS_Dev numeric(4,1), PA numeric(4,1), PA_Dev numeric(4,1), FR numeric(4,1), FR_Dev numeric(4,1));
CREATE TABLE NVMSVT_Groups (Id INTEGER PRIMARY KEY, CategoryId int REFERENCES Categories(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsStandard nvarchar(1), IsAdult nvarchar(1), IR numeric(4,1), IR_Dev numeric(4,1), DR numeric(4,1), DR_Dev numeric(4,1), CNS numeric(4,1), CNS_Dev numeric(4,1), DRA numeric(4,1), DRA_Dev numeric(4,1), DRV numeric(4,1), DRV_Dev numeric(4,1), PA numeric(4,1), PA_Dev numeric(4,1), FR numeric(4,1), FR_Dev numeric(4,1));
CREATE TABLE NVMSVT_Articles (Id INTEGER PRIMARY KEY, ParentId int NOT NULL REFERENCES Articles(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsAdult nvarchar(1), IR numeric(4,1), IR_Dev numeric(4,1), DR numeric(4,1), DR_Dev numeric(4,1), CNS numeric(4,1), CNS_Dev numeric(4,1), DRA numeric(4,1), DRA_Dev numeric(4,1), DRV numeric(4,1), DRV_Dev numeric(4,1), PA numeric(4,1), PA_Dev numeric(4,1), FR numeric(4,1), FR_Dev numeric(4,1));
CREATE TABLE MCI_Groups (Id INTEGER PRIMARY KEY, CategoryId int REFERENCES Categories(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsStandard nvarchar(1), IsAdult nvarchar(1), GMP numeric(4,1), GMP_Dev numeric(4,1), NIP numeric(4,1), NIP_Dev numeric(4,1), VSMP numeric(4,1), VSMP_Dev numeric(4,1), VMP numeric(4,1), VMP_Dev numeric(4,1), PIM numeric(4,1), PIM_Dev numeric(4,1), MIW numeric(4,1), MIW_Dev numeric(4,1), IRM numeric(4,1), IRM_Dev numeric(4,1), ACB numeric(4,1), ACB_Dev numeric(4,1), AAB numeric(4,1), AAB_Dev numeric(4,1));
CREATE TABLE MCI_Articles (Id INTEGER PRIMARY KEY, ParentId int NOT NULL REFERENCES Articles(Id), NodeText nvarchar(200) NOT NULL, NodeOrder int, IsAdult nvarchar(1), GMP numeric(4,1), GMP_Dev numeric(4,1), NIP numeric(4,1), NIP_Dev numeric(4,1), VSMP numeric(4,1), VSMP_Dev numeric(4,1), VMP numeric(4,1), VMP_Dev numeric(4,1), PIM numeric(4,1), PIM_Dev numeric(4,1), MIW numeric(4,1), MIW_Dev numeric(4,1), IRM numeric(4,1), IRM_Dev numeric(4,1), ACB numeric(4,1), ACB_Dev numeric(4,1), AAB numeric(4,1), AAB_Dev numeric(4,1));
CREATE TABLE Mci_Scales (Id INTEGER PRIMARY KEY, Acronym nvarchar(10) NOT NULL, Name nvarchar(100), Description nvarchar(1000), IsPlausible nvarchar(1));
CREATE TABLE Mci_Items (ItemNumber INTEGER PRIMARY KEY, ScaleId int REFERENCES Mci_Scales(Id), ItemText nvarchar(1000));

INSERT INTO Mci_Scales (Id, Acronym, Name) VALUES
(1, 'GMP', 'General Memory Problems'),
(2, 'NIP', 'Numeric Information Problems'),
(3, 'VSMP', 'Visuospatial Memory Problems'),
(4, 'VMP', 'Verbal Memory Problems'),
(5, 'PIM', 'Pain Interferes with Memory'),
(6, 'MIW', 'Memory Interferes with Work'),
(7, 'IRM', 'Impairment of Remote Memory'),
(8, 'ACB', 'Amnesia for Complex Behavior'),
(9, 'AAB', 'Amnesia for Antisocial Behavior');
