-- BelvoBex database schema (MariaDB 10.11, default sql_mode).
-- Loaded into an empty database that the scripts create and select; no CREATE DATABASE / USE here.
-- Per-branch tables carry the prefix "MA" + Program.VestigingString: this file creates branch 01 (MA01...).
-- Shared tables carry the prefix "MAcc". One table (Tim_Rate) has no prefix, as the code names it.
--
-- Conventions (chosen to round-trip the way the code reads and writes):
--   booleans      tinyint(1), read as bool (MySql.Data's default Treat Tiny As Boolean=true): the code tests them with
--                 Convert.ToBoolean(x.ToString()) and DataTable.Select("Col = true"); the code writes True/False literals
--   amounts       decimal(12,2); quantities (hours, kilometres) double
--   dates         date where the code writes MaakMySqlDatum, datetime where it writes MaakMySqlDatumTijd/now()
--   keys          AUTO_INCREMENT where an INSERT leaves the key out; a plain primary key where the key
--                 comes from the counter table MA01SysteemTabel or is natural (Emp_Nr, AdminCode, ...)
--   other columns NULL allowed with a default ('' / 0 / 0 for booleans, 1 for the *Actief flags, NULL for dates),
--                 so INSERTs that name only some columns succeed under strict mode.

-- Note: MariaDB 10.11 has no ANY_VALUE(); Factureren/FrmBelvoBexConceptFacturenSelect uses it (see the report).

SET NAMES utf8mb4;
SET FOREIGN_KEY_CHECKS = 0;


-- hour and kilometre lines (entered by the hour-entry screen; key not from the counter table)
CREATE TABLE `MA01Uren` (
  `UurNummer` int(11) NOT NULL AUTO_INCREMENT,
  `UurDatum` date NULL DEFAULT NULL,
  `UurJaar` int(11) NULL DEFAULT 0,
  `UurPeriode` int(11) NULL DEFAULT 0,
  `UurProject` varchar(20) NULL DEFAULT '',
  `UurMedewerker` varchar(20) NULL DEFAULT '',
  `UurSoort` int(11) NULL DEFAULT 0,
  `UurSoortCode` varchar(20) NULL DEFAULT '',
  `UurAantal` double NULL DEFAULT 0,
  `UurTarief` decimal(12,2) NULL DEFAULT 0,
  `UurKilometer` double NULL DEFAULT 0,
  `UurTariefKM` decimal(12,2) NULL DEFAULT 0,
  `UurKMOmschrijving` varchar(255) NULL DEFAULT '',
  `UurOmschrijving` varchar(1000) NULL DEFAULT '',
  `UurGebruiker` varchar(50) NULL DEFAULT '',
  `UurComputer` varchar(50) NULL DEFAULT '',
  `UurDatumInvoer` datetime NULL DEFAULT NULL,
  `UurGefactureerd` tinyint(1) NULL DEFAULT 0,
  `UurAfgeboekt` tinyint(1) NULL DEFAULT 0,
  `UurRegelVerborgen` tinyint(1) NULL DEFAULT 0,
  `UurNietFactureren` tinyint(1) NULL DEFAULT 0,
  `FixeerTarief` tinyint(1) NULL DEFAULT 0,
  PRIMARY KEY (`UurNummer`),
  KEY `UurProject` (`UurProject`),
  KEY `UurMedewerker` (`UurMedewerker`,`UurDatum`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- monthly summary per year/period/project/hour type/employee; key from counter UurSamenvattingNummer
CREATE TABLE `MA01UurSamenvatting` (
  `UurSamenvattingNummer` int(11) NOT NULL DEFAULT 0,
  `UurJaar` int(11) NULL DEFAULT 0,
  `UurPeriode` int(11) NULL DEFAULT 0,
  `UurProject` varchar(20) NULL DEFAULT '',
  `UurSoort` int(11) NULL DEFAULT 0,
  `UurMedewerker` varchar(20) NULL DEFAULT '',
  `UurAantal` double NULL DEFAULT 0,
  `UurAantalGefactureerd` double NULL DEFAULT 0,
  `UurAantalVervallen` double NULL DEFAULT 0,
  `UurTarief` decimal(12,2) NULL DEFAULT 0,
  `KMAantal` double NULL DEFAULT 0,
  `KMAantalGefactureerd` double NULL DEFAULT 0,
  `KMAantalVervallen` double NULL DEFAULT 0,
  `KMTarief` decimal(12,2) NULL DEFAULT 0,
  `OpnieuwBerekend` tinyint(1) NULL DEFAULT 0,
  `UurGecontroleerd` tinyint(1) NULL DEFAULT 0,
  `UurGefactureerdAutomatisch` tinyint(1) NULL DEFAULT 0,
  `UurSamenvattingActief` tinyint(1) NULL DEFAULT 1,
  `UurComputer` varchar(50) NULL DEFAULT '',
  `UurGebruiker` varchar(50) NULL DEFAULT '',
  `UurDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`UurSamenvattingNummer`),
  KEY `UurProject` (`UurProject`,`UurJaar`,`UurPeriode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- log of summary runs; key from counter UrenSamenvattingenNummer
CREATE TABLE `MA01UrenSamenvattingen` (
  `UrenSamenvattingenNummer` int(11) NOT NULL DEFAULT 0,
  `UrenSamenvattingAdministratie` varchar(20) NULL DEFAULT '',
  `UrenSamenvattingPeriode` int(11) NULL DEFAULT 0,
  `UrenProjectSelectie` varchar(20) NULL DEFAULT '',
  `UrenSamenvattingDatum` datetime NULL DEFAULT NULL,
  `UrenSamenvattingenStarttijd` datetime NULL DEFAULT NULL,
  `UrenSamenvattingComputer` varchar(50) NULL DEFAULT '',
  `UrenSamenvattingGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`UrenSamenvattingenNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- hour types; key from counter UursoortNummer
CREATE TABLE `MA01Uursoorten` (
  `UursoortNummer` int(11) NOT NULL DEFAULT 0,
  `UursoortCode` varchar(20) NULL DEFAULT '',
  `UursoortOmschrijving` varchar(100) NULL DEFAULT '',
  `UursoortDefaultDescription` varchar(255) NULL DEFAULT '',
  `UursoortProductGroepNummer` int(11) NULL DEFAULT 0,
  `UursoortActief` tinyint(1) NULL DEFAULT 1,
  `UursoortDeclarabel` tinyint(1) NULL DEFAULT 0,
  `UursoortWerkuur` tinyint(1) NULL DEFAULT 0,
  `UursoortSaldo` tinyint(1) NULL DEFAULT 0,
  `UursoortVerlofuur` tinyint(1) NULL DEFAULT 0,
  `UursoortGebruiker` varchar(50) NULL DEFAULT '',
  `UursoortComputer` varchar(50) NULL DEFAULT '',
  `UursoortDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`UursoortNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- hourly rates; key from counter UursoortTariefNummer
CREATE TABLE `MA01UursoortTarieven` (
  `UursoortTariefNummer` int(11) NOT NULL DEFAULT 0,
  `UursoortTariefEmployee` varchar(20) NULL DEFAULT '',
  `UursoortNummer` int(11) NULL DEFAULT 0,
  `ProductGroepNummer` int(11) NULL DEFAULT 0,
  `AdviesSoortNummer` int(11) NULL DEFAULT 0,
  `UursoortProject` varchar(20) NULL DEFAULT '',
  `UursoortTarief` decimal(12,2) NULL DEFAULT 0,
  `UursoortTariefStartDatum` date NULL DEFAULT NULL,
  `UursoortTariefEindDatum` date NULL DEFAULT NULL,
  `UursoortTariefActief` tinyint(1) NULL DEFAULT 1,
  `UursoortTariefComputer` varchar(50) NULL DEFAULT '',
  `UursoortTariefGebruiker` varchar(50) NULL DEFAULT '',
  `UursoortTariefDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`UursoortTariefNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- deleted hourly rates (same layout)
CREATE TABLE `MA01UursoortTarievenDeleted` (
  `UursoortTariefNummer` int(11) NOT NULL DEFAULT 0,
  `UursoortTariefEmployee` varchar(20) NULL DEFAULT '',
  `UursoortNummer` int(11) NULL DEFAULT 0,
  `ProductGroepNummer` int(11) NULL DEFAULT 0,
  `AdviesSoortNummer` int(11) NULL DEFAULT 0,
  `UursoortProject` varchar(20) NULL DEFAULT '',
  `UursoortTarief` decimal(12,2) NULL DEFAULT 0,
  `UursoortTariefStartDatum` date NULL DEFAULT NULL,
  `UursoortTariefEindDatum` date NULL DEFAULT NULL,
  `UursoortTariefActief` tinyint(1) NULL DEFAULT 1,
  `UursoortTariefComputer` varchar(50) NULL DEFAULT '',
  `UursoortTariefGebruiker` varchar(50) NULL DEFAULT '',
  `UursoortTariefDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`UursoortTariefNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01UursoortProjectKlasse` (
  `UursoortProjectKlasseID` int(11) NOT NULL AUTO_INCREMENT,
  `UursoortNummer` int(11) NULL DEFAULT 0,
  `UursoortProjectKlasseCode` varchar(20) NULL DEFAULT '',
  `UursoortProjectKlasseGebruiker` varchar(50) NULL DEFAULT '',
  `UursoortProjectKlasseDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`UursoortProjectKlasseID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- week calendar; key from counter UurweekDefinitieNummer
CREATE TABLE `MA01UurwekenDefinitie` (
  `UurweekDefinitieNummer` int(11) NOT NULL DEFAULT 0,
  `UurweekDefinitieJaar` int(11) NULL DEFAULT 0,
  `UurweekDefinitieWeek` int(11) NULL DEFAULT 0,
  `UurweekDefinitieStartDatum` date NULL DEFAULT NULL,
  `UurweekDefinitieDatum` datetime NULL DEFAULT NULL,
  `UurweekDefinitieGebruiker` varchar(50) NULL DEFAULT '',
  `UurweekDefinitieComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`UurweekDefinitieNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- week status per employee; key from counter UurweekNummer
CREATE TABLE `MA01Uurweken` (
  `UurweekNummer` int(11) NOT NULL DEFAULT 0,
  `UurweekEmployee` varchar(20) NULL DEFAULT '',
  `UurweekJaar` int(11) NULL DEFAULT 0,
  `UurweekWeek` int(11) NULL DEFAULT 0,
  `UurweekCompleet` tinyint(1) NULL DEFAULT 0,
  `UurweekUrenIngevoerd` double NULL DEFAULT 0,
  `UurweekDatum` datetime NULL DEFAULT NULL,
  `UurweekGebruiker` varchar(50) NULL DEFAULT '',
  `UurweekComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`UurweekNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01UrenHistorie` (
  `UrenHistorieID` int(11) NOT NULL AUTO_INCREMENT,
  `UurNummer` int(11) NULL DEFAULT 0,
  `Emp_Nr` varchar(20) NULL DEFAULT '',
  `UurDatum` date NULL DEFAULT NULL,
  `UurProject` varchar(20) NULL DEFAULT '',
  `UurAantal` double NULL DEFAULT 0,
  `UrenHistorieDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`UrenHistorieID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- legacy hour lines (administrations before 2015), read only
CREATE TABLE `MA01Tim_Line` (
  `Rec_Id` int(11) NOT NULL AUTO_INCREMENT,
  `Adm_Code` varchar(20) NULL DEFAULT '',
  `Proj_Code` varchar(20) NULL DEFAULT '',
  `Emp_Nr` varchar(20) NULL DEFAULT '',
  `DJ_PerNr` int(11) NULL DEFAULT 0,
  `PC_CODE` varchar(20) NULL DEFAULT '',
  `Tim_Date` date NULL DEFAULT NULL,
  `Tim_Desc` varchar(255) NULL DEFAULT '',
  `Item_Qty` double NULL DEFAULT 0,
  `PX_Sell` decimal(12,2) NULL DEFAULT 0,
  PRIMARY KEY (`Rec_Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- legacy rates without prefix; clDrameviaMenu drops Valid_From/Valid_To once
CREATE TABLE `Tim_Rate` (
  `Rec_Id` int(11) NOT NULL AUTO_INCREMENT,
  `Emp_Nr` varchar(20) NULL DEFAULT '',
  `PC_CODE` varchar(20) NULL DEFAULT '',
  `PX_Sell` decimal(12,2) NULL DEFAULT 0,
  `Valid_From` date NULL DEFAULT NULL,
  `Valid_To` date NULL DEFAULT NULL,
  PRIMARY KEY (`Rec_Id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- employees; natural key Emp_Nr (Date_Out NULL = still employed)
CREATE TABLE `MA01Employee` (
  `Emp_Nr` varchar(20) NOT NULL DEFAULT '',
  `Ad_Name` varchar(100) NULL DEFAULT '',
  `EmpEmail` varchar(100) NULL DEFAULT '',
  `Actief` tinyint(1) NULL DEFAULT 1,
  `Date_Birth` datetime NULL DEFAULT NULL,
  `Date_In` datetime NULL DEFAULT NULL,
  `Date_Out` datetime NULL DEFAULT NULL,
  `Emp_Commute` int(11) NULL DEFAULT 0,
  `Emp_LeaveAmount` double NULL DEFAULT 0,
  `Emp_Sex` int(11) NULL DEFAULT 0,
  PRIMARY KEY (`Emp_Nr`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- contract hours; key from counter EmployeeTimeNumber
CREATE TABLE `MA01EmployeeTime` (
  `EmployeeTimeNumber` int(11) NOT NULL DEFAULT 0,
  `Emp_Nr` varchar(20) NULL DEFAULT '',
  `Date_Start` date NULL DEFAULT NULL,
  `Con_Time` double NULL DEFAULT 0,
  `Con_T_01` double NULL DEFAULT 0,
  `Con_T_02` double NULL DEFAULT 0,
  `Con_T_03` double NULL DEFAULT 0,
  `Con_T_04` double NULL DEFAULT 0,
  `Con_T_05` double NULL DEFAULT 0,
  `Con_T_06` double NULL DEFAULT 0,
  `Con_T_07` double NULL DEFAULT 0,
  `Con_T_Decl` double NULL DEFAULT 0,
  PRIMARY KEY (`EmployeeTimeNumber`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- leave entitlement per year; key from counter EmployeeLeaveID
CREATE TABLE `MA01EmployeeLeave` (
  `EmployeeLeaveID` int(11) NOT NULL DEFAULT 0,
  `EmployeeLeaveEmployee` varchar(20) NULL DEFAULT '',
  `EmployeeLeaveYear` int(11) NULL DEFAULT 0,
  `EmployeeLeaveHoursStart` double NULL DEFAULT 0,
  `EmployeeLeaveHoursAccrued` double NULL DEFAULT 0,
  `EmployeeLeaveLastChangeDate` datetime NULL DEFAULT NULL,
  `EmployeeLeaveLogAantekening` text NULL DEFAULT NULL,
  `EmployeeLeaveLogComputer` varchar(50) NULL DEFAULT '',
  `EmployeeLeaveLogDatum` datetime NULL DEFAULT NULL,
  `EmployeeLeaveLogGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`EmployeeLeaveID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- time-off-in-lieu lines; INSERT leaves the key out
CREATE TABLE `MA01EmployeeCompensation` (
  `CompensationID` int(11) NOT NULL AUTO_INCREMENT,
  `CompensationEmployee` varchar(20) NULL DEFAULT '',
  `CompensationYear` int(11) NULL DEFAULT 0,
  `CompensationWeek` int(11) NULL DEFAULT 0,
  `CompensationAantal` double NULL DEFAULT 0,
  `CompensationOmschrijving` varchar(255) NULL DEFAULT '',
  `CompensationBlocked` tinyint(1) NULL DEFAULT 0,
  `CompensationLogComputer` varchar(50) NULL DEFAULT '',
  `CompensationLogDate` datetime NULL DEFAULT NULL,
  `CompensationLogNote` text NULL DEFAULT NULL,
  `CompensationLogUser` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`CompensationID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- bookkeeping administrations (one per year); natural key AdminCode
CREATE TABLE `MA01Administraties` (
  `AdminCode` varchar(20) NOT NULL DEFAULT '',
  `AdministratieNaam` varchar(100) NULL DEFAULT '',
  `Jaar` int(11) NULL DEFAULT 0,
  `ProjectFilter` varchar(50) NULL DEFAULT '',
  `DefaultAdministratie` tinyint(1) NULL DEFAULT 0,
  `AdminActief` tinyint(1) NULL DEFAULT 1,
  `ZichtbaarIedereen` tinyint(1) NULL DEFAULT 0,
  `ArtikelKilometer` varchar(20) NULL DEFAULT '',
  `DagboekInkoop` varchar(20) NULL DEFAULT '',
  `VerzamelCrediteur` varchar(20) NULL DEFAULT '',
  `LocatieGescandeFacturen` varchar(255) NULL DEFAULT '',
  `LocatieKopieDocumenten` varchar(1000) NULL DEFAULT '',
  `LocatieInkoopFacturen` varchar(1000) NULL DEFAULT '',
  `JPUrenDebet` varchar(20) NULL DEFAULT '',
  `JPUrenCredit` varchar(20) NULL DEFAULT '',
  `JPUrenDagboek` varchar(20) NULL DEFAULT '',
  `CngDateProjects` datetime NULL DEFAULT NULL,
  `CngDateTransact` datetime NULL DEFAULT NULL,
  `CngDateTraject` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`AdminCode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- projects (filled by the AccountView sync)
CREATE TABLE `MA01Projects` (
  `Proj_Nummer` int(11) NOT NULL AUTO_INCREMENT,
  `Proj_Code` varchar(20) NULL DEFAULT '',
  `Adm_Code` varchar(20) NULL DEFAULT '',
  `Proj_Desc` varchar(100) NULL DEFAULT '',
  `Sub_Nr` varchar(20) NULL DEFAULT '',
  `Emp_Nr` varchar(20) NULL DEFAULT '',
  `ProductGroepNummer` int(11) NULL DEFAULT NULL,
  `ProjectTypeNummer` int(11) NULL DEFAULT NULL,
  `ProjectNonActief` tinyint(1) NULL DEFAULT 1,
  `NietInVerzamel` tinyint(1) NULL DEFAULT 0,
  `KMsNietFactureren` tinyint(1) NULL DEFAULT 0,
  `HandmatigFacturerenOpmerking` text NULL DEFAULT NULL,
  `FactuurTekst` text NULL DEFAULT NULL,
  `ProjectAantekening` text NULL DEFAULT NULL,
  PRIMARY KEY (`Proj_Nummer`),
  KEY `Proj_Code` (`Proj_Code`,`Adm_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AccountView purchase/cost transactions
CREATE TABLE `MA01Transact` (
  `TransactNummer` int(11) NOT NULL AUTO_INCREMENT,
  `Adm_Code` varchar(20) NULL DEFAULT '',
  `Proj_Code` varchar(20) NULL DEFAULT '',
  `Acct_Nr` varchar(20) NULL DEFAULT '',
  `Sub_Nr` varchar(20) NULL DEFAULT '',
  `Inv_Nr` varchar(30) NULL DEFAULT '',
  `Trn_Date` date NULL DEFAULT NULL,
  `Trn_Desc` varchar(255) NULL DEFAULT '',
  `Amount` decimal(12,2) NULL DEFAULT 0,
  `DJ_CODE` varchar(20) NULL DEFAULT '',
  `PAGE_NR` int(11) NULL DEFAULT 0,
  `InAV` tinyint(1) NULL DEFAULT 0,
  `Doorbelast` tinyint(1) NULL DEFAULT 0,
  `DoorbelastOpmerking` varchar(255) NULL DEFAULT '',
  PRIMARY KEY (`TransactNummer`),
  KEY `Proj_Code` (`Proj_Code`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AccountView articles
CREATE TABLE `MA01Artikelen` (
  `ArtikelNummer` int(11) NOT NULL AUTO_INCREMENT,
  `adm_code` varchar(20) NULL DEFAULT '',
  `art_code` varchar(20) NULL DEFAULT '',
  `art_desc1` varchar(100) NULL DEFAULT '',
  `ArtikelGebruiker` varchar(50) NULL DEFAULT '',
  `ArtikelDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ArtikelNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AccountView sales invoices (read only)
CREATE TABLE `MA01AVVerkoopFacturen` (
  `AVVerkoopID` int(11) NOT NULL AUTO_INCREMENT,
  `AVVerkoopAdmCode` varchar(20) NULL DEFAULT '',
  `AVVerkoopProjCode` varchar(20) NULL DEFAULT '',
  `AVVerkoopSubNr` varchar(20) NULL DEFAULT '',
  `AVVerkoopFactuurNummer` varchar(30) NULL DEFAULT '',
  `AVVerkoopDatum` date NULL DEFAULT NULL,
  `AVVerkoopComment1` varchar(255) NULL DEFAULT '',
  `AVVerkoopTotaalExBTW` decimal(12,2) NULL DEFAULT 0,
  `AVVerkoopKopieFactuur` varchar(255) NULL DEFAULT '',
  PRIMARY KEY (`AVVerkoopID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- advice types; key from counter AdviesSoortNummer
CREATE TABLE `MA01AdviesSoorten` (
  `AdviesSoortNummer` int(11) NOT NULL DEFAULT 0,
  `AdviesSoortCode` varchar(20) NULL DEFAULT '',
  `AdviesSoortOmschrijving` varchar(100) NULL DEFAULT '',
  `AdviesSoortActief` tinyint(1) NULL DEFAULT 1,
  `AdviesSoortGebruiker` varchar(50) NULL DEFAULT '',
  `AdviesSoortComputer` varchar(50) NULL DEFAULT '',
  `AdviesSoortDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`AdviesSoortNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- product groups; key from counter ProductGroepNummer
CREATE TABLE `MA01ProductGroep` (
  `ProductGroepNummer` int(11) NOT NULL DEFAULT 0,
  `ProductGroepCode` varchar(20) NULL DEFAULT '',
  `ProductGroepOmschrijving` varchar(100) NULL DEFAULT '',
  `AdviesSoortNummer` int(11) NULL DEFAULT 0,
  `ArtikelNummer` varchar(20) NULL DEFAULT '',
  `ProductGroepActief` tinyint(1) NULL DEFAULT 1,
  `ProductGroepDeclarabel` tinyint(1) NULL DEFAULT 0,
  `ProductGroepToonDefaultFacturen` tinyint(1) NULL DEFAULT 0,
  `ProductGroepKleur` int(11) NULL DEFAULT 0,
  `ProductGroepLastChangeDate` datetime NULL DEFAULT NULL,
  `ProductGroepGebruiker` varchar(50) NULL DEFAULT '',
  `ProductGroepComputer` varchar(50) NULL DEFAULT '',
  `ProductGroepDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ProductGroepNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- means of transport; key from counter VervoerNummer, row 0 = NVT (written by the program itself)
CREATE TABLE `MA01Vervoer` (
  `VervoerNummer` int(11) NOT NULL DEFAULT 0,
  `VervoerCode` varchar(20) NULL DEFAULT '',
  `VervoerOmschrijving` varchar(100) NULL DEFAULT '',
  `VervoerActief` tinyint(1) NULL DEFAULT 1,
  `VervoerDefault` tinyint(1) NULL DEFAULT 0,
  `VervoerDatum` datetime NULL DEFAULT NULL,
  `VervoerGebruiker` varchar(50) NULL DEFAULT '',
  `VervoerComputer` varchar(50) NULL DEFAULT '',
  `LogAantekening` text NULL DEFAULT NULL,
  PRIMARY KEY (`VervoerNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- kilometre definitions per debtor; key from counter KilometerNummer
CREATE TABLE `MA01Kilometers` (
  `KilometerNummer` int(11) NOT NULL DEFAULT 0,
  `Sub_Nr` varchar(20) NULL DEFAULT '',
  `VervoerNummer` int(11) NULL DEFAULT 0,
  `KilometerAantal` int(11) NULL DEFAULT 0,
  `KilometerOmschrijving` varchar(100) NULL DEFAULT '',
  `KilometerActief` tinyint(1) NULL DEFAULT 1,
  `KilometerDefault` tinyint(1) NULL DEFAULT 0,
  `KilometerDatum` datetime NULL DEFAULT NULL,
  `KilometerGebruiker` varchar(50) NULL DEFAULT '',
  `KilometerComputer` varchar(50) NULL DEFAULT '',
  `LogAantekening` text NULL DEFAULT NULL,
  PRIMARY KEY (`KilometerNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- setting definitions of this branch (1 = copy-invoice folder, 2 = report folder)
CREATE TABLE `MA01InstellingenStam` (
  `InstellingStamNummer` int(11) NOT NULL DEFAULT 0,
  `InstellingStamCode` varchar(20) NULL DEFAULT '',
  `InstellingStamOmschrijving` varchar(100) NULL DEFAULT '',
  `InstellingStamToelichting` varchar(255) NULL DEFAULT '',
  PRIMARY KEY (`InstellingStamNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- setting values per computer; key from counter InstellingDataNummer
CREATE TABLE `MA01InstellingenData` (
  `InstellingDataNummer` int(11) NOT NULL DEFAULT 0,
  `InstellingStamNummer` int(11) NULL DEFAULT 0,
  `InstellingDataComputer` varchar(50) NULL DEFAULT '',
  `InstellingDataGebruiker` varchar(50) NULL DEFAULT '',
  `InstellingDataString` text NULL DEFAULT NULL,
  `InstellingDataDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`InstellingDataNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01HighFive` (
  `HighFiveID` int(11) NOT NULL AUTO_INCREMENT,
  `HighFiveDatum` date NULL DEFAULT NULL,
  `HighFiveInhoud` text NULL DEFAULT NULL,
  `HighFiveGebruiker` varchar(50) NULL DEFAULT '',
  `HighFiveComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`HighFiveID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- draft sales invoice header; key from counter ConceptFactuurVolgnummer
CREATE TABLE `MA01ConceptFactuur` (
  `ConceptFactuurVolgnummer` int(11) NOT NULL DEFAULT 0,
  `ConceptFactuurOrd_Nr` int(11) NULL DEFAULT 0,
  `ConceptFactuurOrd_Date` datetime NULL DEFAULT NULL,
  `ConceptFactuurDatum` datetime NULL DEFAULT NULL,
  `ConceptFactuurPeriode` int(11) NULL DEFAULT 0,
  `ConceptFactuurAdministratie` varchar(20) NULL DEFAULT '',
  `ConceptFactuurProj_Code` varchar(20) NULL DEFAULT '',
  `ConceptFactuurProj_Desc` varchar(100) NULL DEFAULT '',
  `ConceptFactuurExt_Desc` varchar(255) NULL DEFAULT '',
  `ConceptFactuurSub_Nr` varchar(20) NULL DEFAULT '',
  `ConceptFactuurBedrag` decimal(12,2) NULL DEFAULT 0,
  `ConceptFactuurComment1` varchar(255) NULL DEFAULT '',
  `ConceptFactuurComment2` text NULL DEFAULT NULL,
  `ConceptFactuurComment3` text NULL DEFAULT NULL,
  `ConceptFactuurGeboekt` tinyint(1) NULL DEFAULT 0,
  `ConceptFactuurGeannuleerd` tinyint(1) NULL DEFAULT 0,
  `ConceptFactuurLaatsteControleDatum` datetime NULL DEFAULT NULL,
  `ConceptFactuurGebruiker` varchar(50) NULL DEFAULT '',
  `ConceptFactuurComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`ConceptFactuurVolgnummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- draft invoice lines; key from counter ConceptFactuurRegelNummer
CREATE TABLE `MA01ConceptFactuurRegels` (
  `ConceptFactuurRegelNummer` int(11) NOT NULL DEFAULT 0,
  `ConceptFactuurVolgnummer` int(11) NULL DEFAULT 0,
  `ConceptFactuurRegelOrd_Nr` int(11) NULL DEFAULT 0,
  `ConceptFactuurRegelProject` varchar(20) NULL DEFAULT '',
  `ConceptFactuurRegelUnit_Desc` varchar(20) NULL DEFAULT '',
  `ConceptFactuurRegelArt_Code` varchar(20) NULL DEFAULT '',
  `ConceptFactuurRegelArt_Desc1` varchar(255) NULL DEFAULT '',
  `ConceptFactuurRegelArt_Qty` double NULL DEFAULT 0,
  `ConceptFactuurRegelArt_Px` decimal(12,2) NULL DEFAULT 0,
  `ConceptFactuurRegelArt_Amt` decimal(12,2) NULL DEFAULT 0,
  `ConceptFactuurRegelEmp_Nr` varchar(20) NULL DEFAULT '',
  `ConceptFactuurRegelDatum` datetime NULL DEFAULT NULL,
  `ConceptFactuurRegelGebruiker` varchar(50) NULL DEFAULT '',
  `ConceptFactuurRegelComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`ConceptFactuurRegelNummer`),
  KEY `ConceptFactuurVolgnummer` (`ConceptFactuurVolgnummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- cancellation reasons; key from counter ConceptFactuurGeannuleerdID
CREATE TABLE `MA01ConceptFactuurGeannuleerd` (
  `ConceptFactuurGeannuleerdID` int(11) NOT NULL DEFAULT 0,
  `ConceptFactuurVolgnummer` int(11) NULL DEFAULT 0,
  `ConceptFactuurGeannuleerdDatum` date NULL DEFAULT NULL,
  `ConceptFactuurGeannuleerdGebruiker` varchar(50) NULL DEFAULT '',
  `ConceptFactuurGeannuleerdComputer` varchar(50) NULL DEFAULT '',
  `ConceptFactuurGeannuleerdReden` text NULL DEFAULT NULL,
  PRIMARY KEY (`ConceptFactuurGeannuleerdID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01FactureerConcept` (
  `FactureerConceptID` int(11) NOT NULL AUTO_INCREMENT,
  `FactureerConceptProject` varchar(20) NULL DEFAULT '',
  `FactureerConceptJaar` int(11) NULL DEFAULT 0,
  `FactureerConceptPeriode` int(11) NULL DEFAULT 0,
  `FactureerConceptGebruiker` varchar(50) NULL DEFAULT '',
  `FactureerConceptDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`FactureerConceptID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- "invoiced manually" markers; key from counter FactureerHandmatigNummer
CREATE TABLE `MA01FactureerHandmatig` (
  `FactureerHandmatigNummer` int(11) NOT NULL DEFAULT 0,
  `UurSamenvattingNummer` int(11) NULL DEFAULT 0,
  `FactureerHandmatigProject` varchar(20) NULL DEFAULT '',
  `FactureerHandmatigJaar` int(11) NULL DEFAULT 0,
  `FactureerHandmatigPeriode` int(11) NULL DEFAULT 0,
  `FactureerHandmatigAantalUren` double NULL DEFAULT 0,
  `FactureerHandmatigAantalKM` double NULL DEFAULT 0,
  `FactureerHandmatigBedragKosten` decimal(12,2) NULL DEFAULT 0,
  `HandmatigFacturerenOpmerking` text NULL DEFAULT NULL,
  `FactureerHandmatigDatum` datetime NULL DEFAULT NULL,
  `FactureerHandmatigGebruiker` varchar(50) NULL DEFAULT '',
  `FactureerHandmatigComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`FactureerHandmatigNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- key from counter FactureerNacalculatieNummer
CREATE TABLE `MA01FactureerNacalculatie` (
  `FactureerNacalculatieNummer` int(11) NOT NULL DEFAULT 0,
  `UurSamenvattingNummer` int(11) NULL DEFAULT 0,
  `FactureerNacalculatieProject` varchar(20) NULL DEFAULT '',
  `FactureerNacalculatieJaar` int(11) NULL DEFAULT 0,
  `FactureerNacalculatiePeriode` int(11) NULL DEFAULT 0,
  `FactureerNacalculatieAantalUren` double NULL DEFAULT 0,
  `FactureerNacalculatieAantalKM` double NULL DEFAULT 0,
  `FactureerNacalculatieBedragUren` decimal(12,2) NULL DEFAULT 0,
  `FactureerNacalculatieBedragKosten` decimal(12,2) NULL DEFAULT 0,
  `FactureerNacalculatieDatum` datetime NULL DEFAULT NULL,
  `FactureerNacalculatieGebruiker` varchar(50) NULL DEFAULT '',
  `FactureerNacalculatieComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`FactureerNacalculatieNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- invoice notes; INSERT leaves the key out
CREATE TABLE `MA01FactuurAantekeningHistorie` (
  `FactuurAantekeningID` int(11) NOT NULL AUTO_INCREMENT,
  `FactuurAantekeningProjectNummer` varchar(20) NULL DEFAULT '',
  `FactuurAantekeningProjectLeider` varchar(20) NULL DEFAULT '',
  `FactuurAantekeningPeriode` int(11) NULL DEFAULT 0,
  `FactuurAantekeningAantekening` text NULL DEFAULT NULL,
  `FactuurAantekeningGezien` tinyint(1) NULL DEFAULT 0,
  `FactuurAantekeningActief` tinyint(1) NULL DEFAULT 1,
  `FactuurAantekeningLastChangeDate` datetime NULL DEFAULT NULL,
  `FactuurAantekeningLogDatum` datetime NULL DEFAULT NULL,
  `FactuurAantekeningLogGebruiker` varchar(50) NULL DEFAULT '',
  `FactuurAantekeningLogComputer` varchar(50) NULL DEFAULT '',
  `FactuurAantekeningLogAantekening` text NULL DEFAULT NULL,
  `FactuurAantekeningLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`FactuurAantekeningID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- project notes; key from counter HistorieID
CREATE TABLE `MA01ProjectAantekeningHistorie` (
  `HistorieID` int(11) NOT NULL DEFAULT 0,
  `HistorieProjectNummer` varchar(20) NULL DEFAULT '',
  `HistorieAantekening` text NULL DEFAULT NULL,
  `HistorieActief` tinyint(1) NULL DEFAULT 1,
  `HistorieLastChangeDate` datetime NULL DEFAULT NULL,
  `HistorieLogDatum` datetime NULL DEFAULT NULL,
  `HistorieLogGebruiker` varchar(50) NULL DEFAULT '',
  `HistorieLogComputer` varchar(50) NULL DEFAULT '',
  `HistorieLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`HistorieID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- instalment invoicing per project; key = MA01Projects.Proj_Nummer
CREATE TABLE `MA01TermijnProject` (
  `Proj_Nummer` int(11) NOT NULL DEFAULT 0,
  `TermijnProjectAantekening` text NULL DEFAULT NULL,
  `TermijnProjectFactuurOmschrijving` varchar(255) NULL DEFAULT '',
  `TermijnProjectActief` tinyint(1) NULL DEFAULT 1,
  `TermijnProjectDatum` datetime NULL DEFAULT NULL,
  `TermijnProjectGebruiker` varchar(50) NULL DEFAULT '',
  `TermijnProjectComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`Proj_Nummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- instalment amounts; INSERT leaves the key out
CREATE TABLE `MA01TermijnBedrag` (
  `TermijnNummer` int(11) NOT NULL AUTO_INCREMENT,
  `Proj_Nummer` int(11) NULL DEFAULT 0,
  `Periode` int(11) NULL DEFAULT 0,
  `Bedrag` decimal(12,2) NULL DEFAULT 0,
  `TermijnActief` tinyint(1) NULL DEFAULT 1,
  `ConceptDatum` datetime NULL DEFAULT NULL,
  `ConceptGebruiker` varchar(50) NULL DEFAULT '',
  `ConceptComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`TermijnNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- scanned purchase invoices (BIFFacturen library); column name with three m as the code spells it
CREATE TABLE `MA01BIFFacturen` (
  `BIFFactuurNummmer` int(11) NOT NULL AUTO_INCREMENT,
  `BIFBestandsnaam` varchar(255) NULL DEFAULT '',
  `BIFAdministratie` varchar(20) NULL DEFAULT '',
  `BIFDagboek` varchar(20) NULL DEFAULT '',
  `BIFDagboekBladzijde` int(11) NULL DEFAULT 0,
  PRIMARY KEY (`BIFFactuurNummmer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01AVInleesActies` (
  `InleesActieID` int(11) NOT NULL AUTO_INCREMENT,
  `InleesActieOmschrijving` varchar(255) NULL DEFAULT '',
  `InleesActieGebruiker` varchar(50) NULL DEFAULT '',
  `InleesActieDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`InleesActieID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01AVSynchroniseer` (
  `AVSynchroniseerID` int(11) NOT NULL AUTO_INCREMENT,
  `AVSynchroniseerAdministratie` varchar(20) NULL DEFAULT '',
  `AVSynchroniseerTabel` varchar(50) NULL DEFAULT '',
  `AVSynchroniseerGebruiker` varchar(50) NULL DEFAULT '',
  `AVSynchroniseerDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`AVSynchroniseerID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01StatusProject` (
  `StatusProjectID` int(11) NOT NULL AUTO_INCREMENT,
  `StatusProjectProject` varchar(20) NULL DEFAULT '',
  `StatusProjectOmschrijving` varchar(255) NULL DEFAULT '',
  `StatusProjectMedewerker` varchar(20) NULL DEFAULT '',
  `StatusProjectProjectLeider` varchar(20) NULL DEFAULT '',
  `StatusProjectStatus` int(11) NULL DEFAULT 0,
  `StatusProjectTijdbesteding` int(11) NULL DEFAULT 0,
  `StatusProjectPlanning` int(11) NULL DEFAULT 0,
  `StatusProjectPlanningDatum` datetime NULL DEFAULT NULL,
  `StatusProjectPlanningToelichting` text NULL DEFAULT NULL,
  `StatusProjectDeadline` datetime NULL DEFAULT NULL,
  `StatusProjectDeadlineToelichting` text NULL DEFAULT NULL,
  `StatusProjectVolgendeActie` datetime NULL DEFAULT NULL,
  `StatusProjectVolgendeActieToelichting` text NULL DEFAULT NULL,
  `StatusProjectAantekening` text NULL DEFAULT NULL,
  `StatusProjectAantekeningDatum` datetime NULL DEFAULT NULL,
  `StatusProjectGereed` tinyint(1) NULL DEFAULT 0,
  `StatusProjectGereedDatum` datetime NULL DEFAULT NULL,
  `StatusProjectActief` tinyint(1) NULL DEFAULT 1,
  `StatusProjectLastChangeDate` datetime NULL DEFAULT NULL,
  `StatusProjectLogAantekening` text NULL DEFAULT NULL,
  `StatusProjectLogComputer` varchar(50) NULL DEFAULT '',
  `StatusProjectLogDatum` datetime NULL DEFAULT NULL,
  `StatusProjectLogGebruiker` varchar(50) NULL DEFAULT '',
  `StatusProjectLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`StatusProjectID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01StatusProjectStatus` (
  `StatusID` int(11) NOT NULL AUTO_INCREMENT,
  `StatusCode` varchar(20) NULL DEFAULT '',
  `StatusOmschrijving` varchar(100) NULL DEFAULT '',
  `StatusToelichting` text NULL DEFAULT NULL,
  `StatusActief` tinyint(1) NULL DEFAULT 1,
  `StatusLastChangeDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`StatusID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01StatusTijdbesteding` (
  `StatusTijdbestedingID` int(11) NOT NULL AUTO_INCREMENT,
  `StatusTijdbestedingProjectID` int(11) NULL DEFAULT 0,
  `StatusTijdbestedingProjectLeider` varchar(20) NULL DEFAULT '',
  `StatusTijdbestedingWeek` int(11) NULL DEFAULT 0,
  `StatusTijdbestedingUren` double NULL DEFAULT 0,
  `StatusTijdbestedingActief` tinyint(1) NULL DEFAULT 1,
  `StatusTijdbestedingLastChangeDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`StatusTijdbestedingID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01StatusHistorie` (
  `StatusHistorieID` int(11) NOT NULL AUTO_INCREMENT,
  `StatusProjectID` int(11) NULL DEFAULT 0,
  `StatusProjectStatus` int(11) NULL DEFAULT 0,
  `StatusProjectProjectLeider` varchar(20) NULL DEFAULT '',
  `StatusHistorieDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`StatusHistorieID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- registrants; key from counter ID or the website ID; the import writes by DESCRIBE (types varchar/int/tinyint/date/datetime only)
CREATE TABLE `MA01TorroroRegistranten` (
  `ID` int(11) NOT NULL DEFAULT 0,
  `Voornaam` varchar(50) NULL DEFAULT '',
  `Tussenvoegsel` varchar(20) NULL DEFAULT '',
  `Achternaam` varchar(100) NULL DEFAULT '',
  `Email` varchar(100) NULL DEFAULT '',
  `Telefoonnummer` varchar(30) NULL DEFAULT '',
  `PostAdres` varchar(100) NULL DEFAULT '',
  `PostHuisnummer` varchar(10) NULL DEFAULT '',
  `PostToevoeging` varchar(10) NULL DEFAULT '',
  `PostPostcode` varchar(10) NULL DEFAULT '',
  `PostPlaats` varchar(50) NULL DEFAULT '',
  `BedrijfsNaam` varchar(100) NULL DEFAULT '',
  `BedrijfsStraat` varchar(100) NULL DEFAULT '',
  `BedrijfsHuisnummer` varchar(10) NULL DEFAULT '',
  `BedrijfsToevoeging` varchar(10) NULL DEFAULT '',
  `BedrijfsPostcode` varchar(10) NULL DEFAULT '',
  `BedrijfsPlaats` varchar(50) NULL DEFAULT '',
  `BedrijfsMail` varchar(100) NULL DEFAULT '',
  `BedrijfsKenmerk` varchar(50) NULL DEFAULT '',
  `Certificaat` varchar(50) NULL DEFAULT '',
  `CertificaatVerwerkt` tinyint(1) NULL DEFAULT 0,
  `CompetentieNiveau` varchar(20) NULL DEFAULT '',
  `AVND_PASOK` tinyint(1) NULL DEFAULT 0,
  `AanvraagDatum` date NULL DEFAULT NULL,
  `DatumConcept` date NULL DEFAULT NULL,
  `DatumExamen` date NULL DEFAULT NULL,
  `DatumLaattsteImport` date NULL DEFAULT NULL,
  `DatumRegistratie` date NULL DEFAULT NULL,
  `DatumStap7` date NULL DEFAULT NULL,
  `Einddatum` date NULL DEFAULT NULL,
  `EinddatumRegistratie` date NULL DEFAULT NULL,
  `DebiteurAV` varchar(20) NULL DEFAULT '',
  `DebiteurStatus` int(11) NULL DEFAULT 0,
  `MaakConcept` tinyint(1) NULL DEFAULT 0,
  `RegActief` tinyint(1) NULL DEFAULT 1,
  `RegNotitie` text NULL DEFAULT NULL,
  `RegLastChangeDate` datetime NULL DEFAULT NULL,
  `LastChangeDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ID`),
  KEY `Email` (`Email`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- debtors exchanged with AccountView; natural key
CREATE TABLE `MA01TorroroAVDebiteuren` (
  `AVDebSUB_NR` varchar(20) NOT NULL DEFAULT '',
  `AVDebACCT_NAME` varchar(100) NULL DEFAULT '',
  `AVDebADDRESS1` varchar(100) NULL DEFAULT '',
  `AVDebST_STREET` varchar(100) NULL DEFAULT '',
  `AVDebPOST_CODE` varchar(10) NULL DEFAULT '',
  `AVDebCITY` varchar(50) NULL DEFAULT '',
  `AVDebPO_BOX` varchar(20) NULL DEFAULT '',
  `AVDebPO_CODE` varchar(10) NULL DEFAULT '',
  `AVDebPO_CITY` varchar(50) NULL DEFAULT '',
  `AVDebBOX_CITY` varchar(50) NULL DEFAULT '',
  `AVDebMAIL_BUS` varchar(100) NULL DEFAULT '',
  `AVDebCOMMENT1` text NULL DEFAULT NULL,
  `AVDebLNG_CODE` varchar(5) NULL DEFAULT '',
  `AVDebBLK_SP` tinyint(1) NULL DEFAULT 0,
  `AVDebActief` tinyint(1) NULL DEFAULT 1,
  `AVDebVerzamel` tinyint(1) NULL DEFAULT 0,
  `AVDebVervallen` tinyint(1) NULL DEFAULT 0,
  `AVDebStatus` int(11) NULL DEFAULT 0,
  `AVDebLastChangeDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`AVDebSUB_NR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- AccountView administrations for Torroro; natural key AVAdmCode; AVAdmID only feeds view MA01V_AVAdmin
CREATE TABLE `MA01TorroroAVAdministraties` (
  `AVAdmCode` varchar(20) NOT NULL DEFAULT '',
  `AVAdmID` int(11) NOT NULL AUTO_INCREMENT,
  `AVAdmOmschrijving` varchar(100) NULL DEFAULT '',
  `AVAdmJaar` int(11) NULL DEFAULT 0,
  `AVAdmVerzamel` varchar(20) NULL DEFAULT '',
  `AVAdmTransactID` varchar(20) NULL DEFAULT '',
  `AVAdmDefault` tinyint(1) NULL DEFAULT 0,
  `AVAdmActief` tinyint(1) NULL DEFAULT 1,
  `AVAdmLastChangeDate` datetime NULL DEFAULT NULL,
  `AVAdmLogDatum` datetime NULL DEFAULT NULL,
  `AVAdmLogGebruiker` varchar(50) NULL DEFAULT '',
  `AVAdmLogComputer` varchar(50) NULL DEFAULT '',
  `AVAdmLogAantekening` text NULL DEFAULT NULL,
  `AVAdmLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`AVAdmCode`),
  UNIQUE KEY `AVAdmID` (`AVAdmID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TorroroConceptFactuurRegels` (
  `ConceptFactuurRegelID` int(11) NOT NULL AUTO_INCREMENT,
  `ConceptFactuurRegelRegistrant` int(11) NULL DEFAULT 0,
  `ConceptFactuurRegelDebiteur` varchar(20) NULL DEFAULT '',
  `ConceptFactuurRegelOrderNummer` int(11) NULL DEFAULT 0,
  `ConceptFactuurRegelTekst` text NULL DEFAULT NULL,
  `ConceptFactuurRegelArtikel` varchar(20) NULL DEFAULT '',
  `ConceptFactuurRegelVerlengDatum` date NULL DEFAULT NULL,
  `ConceptFactuurRegelVervalDatum` date NULL DEFAULT NULL,
  `ConceptFactuurRegelLogDatum` datetime NULL DEFAULT NULL,
  `ConceptFactuurRegelLogGebruiker` varchar(50) NULL DEFAULT '',
  `ConceptFactuurRegelLogComputer` varchar(50) NULL DEFAULT '',
  `ConceptFactuurRegelLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`ConceptFactuurRegelID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- orders sent to AccountView; ORD_NR from counter number 500
CREATE TABLE `MA01TorroroFacturen` (
  `ORD_NR` int(11) NOT NULL DEFAULT 0,
  `RegistratieID` int(11) NULL DEFAULT 0,
  `SUB_NR` varchar(20) NULL DEFAULT '',
  `VerzamelFactuur` tinyint(1) NULL DEFAULT 0,
  `Ord_Date` datetime NULL DEFAULT NULL,
  `INV_NR` varchar(30) NULL DEFAULT '',
  `INV_DATE` date NULL DEFAULT NULL,
  `INV_AMT` decimal(12,2) NULL DEFAULT 0,
  PRIMARY KEY (`ORD_NR`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- emptied with Truncate on every run
CREATE TABLE `MA01TorroroOpenItemsImport` (
  `OpenItemID` int(11) NOT NULL AUTO_INCREMENT,
  `SUB_NR` varchar(20) NULL DEFAULT '',
  `INV_NR` varchar(30) NULL DEFAULT '',
  `DJ_CODE` varchar(20) NULL DEFAULT '',
  `ITEM_BAL` decimal(12,2) NULL DEFAULT 0,
  `REM_CNT` int(11) NULL DEFAULT 0,
  `REM_DATE` date NULL DEFAULT NULL,
  `TRN_DATE` date NULL DEFAULT NULL,
  `TRN_DESC` varchar(255) NULL DEFAULT '',
  `DATE_PAID` date NULL DEFAULT NULL,
  PRIMARY KEY (`OpenItemID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TorroroOpenItems` (
  `OpenItemID` int(11) NOT NULL AUTO_INCREMENT,
  `SUB_NR` varchar(20) NULL DEFAULT '',
  `INV_NR` varchar(30) NULL DEFAULT '',
  `DJ_CODE` varchar(20) NULL DEFAULT '',
  `ITEM_BAL` decimal(12,2) NULL DEFAULT 0,
  `REM_CNT` int(11) NULL DEFAULT 0,
  `REM_DATE` date NULL DEFAULT NULL,
  `TRN_DATE` date NULL DEFAULT NULL,
  `TRN_DESC` varchar(255) NULL DEFAULT '',
  `DATE_PAID` date NULL DEFAULT NULL,
  `ADM_CODE` varchar(20) NULL DEFAULT '',
  PRIMARY KEY (`OpenItemID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TorroroRegistrantenLogboek` (
  `TorroroLogID` int(11) NOT NULL AUTO_INCREMENT,
  `TorroroLogRegistrant` int(11) NULL DEFAULT 0,
  `TorroroLogDatum` datetime NULL DEFAULT NULL,
  `TorroroLogEvent` varchar(100) NULL DEFAULT '',
  `TorroroLogGebeurtenis` varchar(255) NULL DEFAULT '',
  `TorroroLogAantekening` text NULL DEFAULT NULL,
  `TorroroLogOrder` varchar(30) NULL DEFAULT '',
  `TorroroLogFactuur` varchar(30) NULL DEFAULT '',
  `TorroroLogGebruiker` varchar(50) NULL DEFAULT '',
  `TorroroLogComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`TorroroLogID`),
  KEY `TorroroLogRegistrant` (`TorroroLogRegistrant`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TorroroLogboekUserAlerts` (
  `TorroroUserAlertsID` int(11) NOT NULL AUTO_INCREMENT,
  `TorroroUserAlertsUser` varchar(50) NULL DEFAULT '',
  `TorroroUserAlertsEvent` varchar(100) NULL DEFAULT '',
  `TorroroUserAlertsActief` tinyint(1) NULL DEFAULT 1,
  `TorroroUserAlertsDatumVanaf` date NULL DEFAULT NULL,
  PRIMARY KEY (`TorroroUserAlertsID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TorroroLogboekUserAlertsMutaties` (
  `TorroroUserAlertsMutatieID` int(11) NOT NULL AUTO_INCREMENT,
  `TorroroUserAlertsUser` varchar(50) NULL DEFAULT '',
  `TorroroUserAlertsEvent` varchar(100) NULL DEFAULT '',
  `TorroroUserAlertsActief` tinyint(1) NULL DEFAULT 1,
  `TorroroUserAlertsDatumVanaf` date NULL DEFAULT NULL,
  `TorroroUserAlertsComputer` varchar(50) NULL DEFAULT '',
  `TorroroUserAlertsMutatieDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TorroroUserAlertsMutatieID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- registrants as read from the website CSV (source of view MA01V_CSVWebsite); columns prefixed so the join with TorroroRegistranten has no duplicates
CREATE TABLE `MA01TorroroImportAlleRegistranten` (
  `ImportID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportRegistrantID` int(11) NULL DEFAULT 0,
  `ImportVoornaam` varchar(50) NULL DEFAULT '',
  `ImportTussenvoegsel` varchar(20) NULL DEFAULT '',
  `ImportAchternaam` varchar(100) NULL DEFAULT '',
  `ImportEmail` varchar(100) NULL DEFAULT '',
  `ImportTelefoonnummer` varchar(30) NULL DEFAULT '',
  `ImportBedrijfsNaam` varchar(100) NULL DEFAULT '',
  `ImportCertificaat` varchar(50) NULL DEFAULT '',
  `ImportVerwerkt` tinyint(1) NULL DEFAULT 0,
  `ImportDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TorroroImportVerslag` (
  `VerslagID` int(11) NOT NULL AUTO_INCREMENT,
  `VerslagTekst` text NULL DEFAULT NULL,
  `VerslagGebruiker` varchar(50) NULL DEFAULT '',
  `VerslagComputer` varchar(50) NULL DEFAULT '',
  `VerslagDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`VerslagID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPTennants` (
  `TennantID` int(11) NOT NULL AUTO_INCREMENT,
  `TennantCode` varchar(20) NULL DEFAULT '',
  `TennantNaam` varchar(100) NULL DEFAULT '',
  `TennantActief` tinyint(1) NULL DEFAULT 1,
  `TennantLastChangeDate` datetime NULL DEFAULT NULL,
  `TennantLogDatum` datetime NULL DEFAULT NULL,
  `TennantLogGebruiker` varchar(50) NULL DEFAULT '',
  `TennantLogComputer` varchar(50) NULL DEFAULT '',
  `TennantLogAantekening` text NULL DEFAULT NULL,
  `TennantLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`TennantID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPTypes` (
  `TypeID` int(11) NOT NULL AUTO_INCREMENT,
  `TypeCode` varchar(20) NULL DEFAULT '',
  `TypeDescription` varchar(100) NULL DEFAULT '',
  `TypeVolgorde` int(11) NULL DEFAULT 0,
  `TypeDefault` tinyint(1) NULL DEFAULT 0,
  `TypeActief` tinyint(1) NULL DEFAULT 1,
  `TypeLastChangeDate` datetime NULL DEFAULT NULL,
  `TypeLogDatum` datetime NULL DEFAULT NULL,
  `TypeLogGebruiker` varchar(50) NULL DEFAULT '',
  `TypeLogComputer` varchar(50) NULL DEFAULT '',
  `TypeLogAantekening` text NULL DEFAULT NULL,
  `TypeLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`TypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPKolommen` (
  `KolomID` int(11) NOT NULL AUTO_INCREMENT,
  `KolomCode` varchar(20) NULL DEFAULT '',
  `KolomDisplayName` varchar(100) NULL DEFAULT '',
  `KolomInternalName` varchar(100) NULL DEFAULT '',
  `KolomGroup` varchar(100) NULL DEFAULT '',
  `KolomList` varchar(255) NULL DEFAULT '',
  `KolomType` varchar(20) NULL DEFAULT '',
  `KolomAddToDefaultView` tinyint(1) NULL DEFAULT 0,
  `KolomActief` tinyint(1) NULL DEFAULT 1,
  `KolomLastChangeDate` datetime NULL DEFAULT NULL,
  `KolomLogDatum` datetime NULL DEFAULT NULL,
  `KolomLogGebruiker` varchar(50) NULL DEFAULT '',
  `KolomLogComputer` varchar(50) NULL DEFAULT '',
  `KolomLogAantekening` text NULL DEFAULT NULL,
  `KolomLogProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`KolomID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPTeamTypes` (
  `TeamTypeID` int(11) NOT NULL AUTO_INCREMENT,
  `TeamTypeTypeID` int(11) NULL DEFAULT 0,
  `TeamTypeTeamID` int(11) NULL DEFAULT 0,
  `TypeTypeCode` varchar(20) NULL DEFAULT '',
  `TeamTypeActief` tinyint(1) NULL DEFAULT 1,
  `TeamTypeLogGebruiker` varchar(50) NULL DEFAULT '',
  `TeamTypeLosProgramVersion` varchar(30) NULL DEFAULT '',
  `TeamTypeLogComputer` varchar(50) NULL DEFAULT '',
  `TeamTypeLastChangeDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TeamTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPTeams` (
  `TeamID` int(11) NOT NULL AUTO_INCREMENT,
  `TeamCode` varchar(50) NULL DEFAULT '',
  `TeamNaam` varchar(100) NULL DEFAULT '',
  `TeamActief` tinyint(1) NULL DEFAULT 1,
  `TeamLogGebruiker` varchar(50) NULL DEFAULT '',
  `TeamLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TeamID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPTypesKolommen` (
  `TypeKolomID` int(11) NOT NULL AUTO_INCREMENT,
  `TypeID` int(11) NULL DEFAULT 0,
  `KolomID` int(11) NULL DEFAULT 0,
  `TypeKolomActief` tinyint(1) NULL DEFAULT 1,
  `TypeKolomLogGebruiker` varchar(50) NULL DEFAULT '',
  `TypeKolomLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TypeKolomID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPMedewerkerTeams` (
  `EmpTeamID` int(11) NOT NULL AUTO_INCREMENT,
  `EmpTeamEmp_Nr` varchar(20) NULL DEFAULT '',
  `EmpTeamTeamID` int(11) NULL DEFAULT 0,
  `EmpTeamActief` tinyint(1) NULL DEFAULT 1,
  `EmpTeamLogUser` varchar(50) NULL DEFAULT '',
  `EmpTeamLogDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`EmpTeamID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPMedewerkerTypes` (
  `MWTypeID` int(11) NOT NULL AUTO_INCREMENT,
  `MWTypeEmp_Nr` varchar(20) NULL DEFAULT '',
  `MWTypeTypeID` int(11) NULL DEFAULT 0,
  `MWTypeActief` tinyint(1) NULL DEFAULT 1,
  `MWTypeLogGebruiker` varchar(50) NULL DEFAULT '',
  `MWTypeLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`MWTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SPLogPowerShell` (
  `LogID` int(11) NOT NULL AUTO_INCREMENT,
  `LogGebruiker` varchar(50) NULL DEFAULT '',
  `LogCommando` text NULL DEFAULT NULL,
  `LogDatum` datetime NULL DEFAULT NULL,
  `LogComputer` varchar(50) NULL DEFAULT '',
  `LogGelukt` tinyint(1) NULL DEFAULT 0,
  PRIMARY KEY (`LogID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01MRBOrganisaties` (
  `OrgID` int(11) NOT NULL AUTO_INCREMENT,
  `OrgCode` varchar(20) NULL DEFAULT '',
  `OrgNaam` varchar(100) NULL DEFAULT '',
  `OrgNaamFactuur` varchar(100) NULL DEFAULT '',
  `OrgRoepnaam` varchar(100) NULL DEFAULT '',
  `OrgBezoekStraat` varchar(100) NULL DEFAULT '',
  `OrgBezoekHuisnummer` varchar(10) NULL DEFAULT '',
  `OrgBezoekToevoeging` varchar(10) NULL DEFAULT '',
  `OrgBezoekPostcode` varchar(10) NULL DEFAULT '',
  `OrgFenDebAV` varchar(20) NULL DEFAULT '',
  `OrgEmailAlgemeen` varchar(100) NULL DEFAULT '',
  `OrgTelefoon1` varchar(30) NULL DEFAULT '',
  `OrgTelefoon2` varchar(30) NULL DEFAULT '',
  `OrgDordavan` tinyint(1) NULL DEFAULT 0,
  `OrgActief` tinyint(1) NULL DEFAULT 1,
  `OrgAantekening` text NULL DEFAULT NULL,
  `OrgLogComputer` varchar(50) NULL DEFAULT '',
  `OrgLogGebruiker` varchar(50) NULL DEFAULT '',
  `OrgLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`OrgID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01LIContacten` (
  `ContactID` int(11) NOT NULL AUTO_INCREMENT,
  `ContactOrgID` int(11) NULL DEFAULT 0,
  `ContactVoornaam` varchar(50) NULL DEFAULT '',
  `ContactVoorvoegsel` varchar(20) NULL DEFAULT '',
  `ContactAchternaam` varchar(100) NULL DEFAULT '',
  `ContactTitels` varchar(50) NULL DEFAULT '',
  `ContactGeslacht` varchar(10) NULL DEFAULT '',
  `ContactEmail` varchar(100) NULL DEFAULT '',
  `ContactActief` tinyint(1) NULL DEFAULT 1,
  `ContactNonActiefDatum` datetime NULL DEFAULT NULL,
  `ContactNonActiefReden` varchar(255) NULL DEFAULT '',
  `ContactLinkedInGezocht` datetime NULL DEFAULT NULL,
  `ContactLinkedInUitgenodigd` datetime NULL DEFAULT NULL,
  `ContactLinkedInConnectie` datetime NULL DEFAULT NULL,
  `ContactLastChangeDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ContactID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- key from counter SecretariatenID
CREATE TABLE `MA01Secretariaten` (
  `SecretariatenID` int(11) NOT NULL DEFAULT 0,
  `SecretariatenCode` varchar(20) NULL DEFAULT '',
  `SecretariatenNaam` varchar(100) NULL DEFAULT '',
  `SecretariatenActief` tinyint(1) NULL DEFAULT 1,
  `SecretariatenLastChangeDate` datetime NULL DEFAULT NULL,
  `SecretariatenLogDatum` datetime NULL DEFAULT NULL,
  `SecretariatenLogGebruiker` varchar(50) NULL DEFAULT '',
  `SecretariatenLogComputer` varchar(50) NULL DEFAULT '',
  `SecretariatenLogAantekening` text NULL DEFAULT NULL,
  PRIMARY KEY (`SecretariatenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- error log of this branch (same layout as MAccFoutmeldingen)
CREATE TABLE `MA01Foutmeldingen` (
  `FoutmeldingID` int(11) NOT NULL AUTO_INCREMENT,
  `Gebruiker` varchar(50) NULL DEFAULT '',
  `Vestiging` int(11) NULL DEFAULT 0,
  `Melding` text NULL DEFAULT NULL,
  `Bron` varchar(255) NULL DEFAULT '',
  `Extra` text NULL DEFAULT NULL,
  `Computer` varchar(50) NULL DEFAULT '',
  `Datum` datetime NULL DEFAULT NULL,
  `Versie` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`FoutmeldingID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- grid column widths per user
CREATE TABLE `MA01KolomBreedtes` (
  `KolomBreedteID` int(11) NOT NULL AUTO_INCREMENT,
  `KolomBreedteGebruiker` varchar(50) NULL DEFAULT '',
  `KolomBreedteFormulier` varchar(100) NULL DEFAULT '',
  `KolomBreedteGrid` varchar(100) NULL DEFAULT '',
  `KolomBreedteKolom` varchar(100) NULL DEFAULT '',
  `KolomBreedteBreedte` int(11) NULL DEFAULT 0,
  PRIMARY KEY (`KolomBreedteID`),
  UNIQUE KEY `KolomBreedte` (`KolomBreedteGebruiker`,`KolomBreedteFormulier`,`KolomBreedteGrid`,`KolomBreedteKolom`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TabelAantekeningen` (
  `TabelAantekeningID` int(11) NOT NULL AUTO_INCREMENT,
  `TabelAantekeningTabel` varchar(100) NULL DEFAULT '',
  `TabelAantekeningSleutel` varchar(50) NULL DEFAULT '',
  `TabelAantekeningTekst` text NULL DEFAULT NULL,
  `TabelAantekeningGebruiker` varchar(50) NULL DEFAULT '',
  `TabelAantekeningDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TabelAantekeningID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- events written by clScriptaEvents.SaveEvent(bron, code, omschrijving), e.g. code SAMUREN
CREATE TABLE `MA01ScriptaEvents` (
  `EventsID` int(11) NOT NULL AUTO_INCREMENT,
  `EventsBron` varchar(255) NULL DEFAULT '',
  `EventsCode` varchar(50) NULL DEFAULT '',
  `EventsOmschrijving` text NULL DEFAULT NULL,
  `EventsUser` varchar(50) NULL DEFAULT '',
  `EventsComputer` varchar(50) NULL DEFAULT '',
  `EventsDatum` datetime NULL DEFAULT NULL,
  `EventsProgramVersion` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`EventsID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- written by clScriptaLogDatatable.LogDatatable(bron, omschrijving, sql, datatable)
CREATE TABLE `MA01ScriptaLogDatatable` (
  `LogDatatableID` int(11) NOT NULL AUTO_INCREMENT,
  `LogDatatableBron` varchar(255) NULL DEFAULT '',
  `LogDatatableOmschrijving` text NULL DEFAULT NULL,
  `LogDatatableSQL` text NULL DEFAULT NULL,
  `LogDatatableAantalRegels` int(11) NULL DEFAULT 0,
  `LogDatatableInhoud` mediumtext NULL DEFAULT NULL,
  `LogDatatableGebruiker` varchar(50) NULL DEFAULT '',
  `LogDatatableComputer` varchar(50) NULL DEFAULT '',
  `LogDatatableDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`LogDatatableID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01ScriptaEmailVerzonden` (
  `EmailID` int(11) NOT NULL AUTO_INCREMENT,
  `EmailAan` varchar(255) NULL DEFAULT '',
  `EmailOnderwerp` varchar(255) NULL DEFAULT '',
  `EmailTekst` text NULL DEFAULT NULL,
  `EmailGebruiker` varchar(50) NULL DEFAULT '',
  `EmailDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`EmailID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01ScriptaCSVImportMappings` (
  `ImportMappingID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportMappingNaam` varchar(100) NULL DEFAULT '',
  `ImportMappingTabel` varchar(100) NULL DEFAULT '',
  `ImportMappingUser` varchar(50) NULL DEFAULT '',
  `ImportMappingDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportMappingID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01ScriptaCSVImportMappingFields` (
  `ImportMappingFieldID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportMappingID` int(11) NULL DEFAULT 0,
  `ImportMappingFieldCSV` varchar(100) NULL DEFAULT '',
  `ImportMappingFieldVeld` varchar(100) NULL DEFAULT '',
  `ImportMappingFieldLogUser` varchar(50) NULL DEFAULT '',
  `ImportMappingFieldLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportMappingFieldID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01ScriptaCSVImportActions` (
  `ImportActionID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportMappingID` int(11) NULL DEFAULT 0,
  `ImportActionBestand` varchar(255) NULL DEFAULT '',
  `ImportActionAantal` int(11) NULL DEFAULT 0,
  `ImportActionUser` varchar(50) NULL DEFAULT '',
  `ImportActionDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportActionID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01SCRSnippets` (
  `SnippetID` int(11) NOT NULL AUTO_INCREMENT,
  `SnippetCode` varchar(50) NULL DEFAULT '',
  `SnippetTekst` text NULL DEFAULT NULL,
  `SnippetUser` varchar(50) NULL DEFAULT '',
  `SnippetDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`SnippetID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TraceRouteResults` (
  `TraceRouteID` int(11) NOT NULL AUTO_INCREMENT,
  `TraceRouteDoel` varchar(255) NULL DEFAULT '',
  `TraceRouteResultaat` text NULL DEFAULT NULL,
  `TraceRouteUser` varchar(50) NULL DEFAULT '',
  `TraceRouteComputer` varchar(50) NULL DEFAULT '',
  `TraceRouteDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TraceRouteID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01TraceRouteResultsNew` (
  `TraceRouteID` int(11) NOT NULL AUTO_INCREMENT,
  `TraceRouteDoel` varchar(255) NULL DEFAULT '',
  `TraceRouteResultaat` text NULL DEFAULT NULL,
  `TraceRouteUser` varchar(50) NULL DEFAULT '',
  `TraceRouteComputer` varchar(50) NULL DEFAULT '',
  `TraceRouteDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TraceRouteID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- branches (ProjectActies/ProjectActiviteit are read with Convert.ToBoolean, never NULL)
CREATE TABLE `MAccVestigingen` (
  `VestigingNummer` int(11) NOT NULL DEFAULT 0,
  `VestigingNaam` varchar(100) NULL DEFAULT '',
  `LocatieNacalculatieRapporten` varchar(255) NULL DEFAULT '',
  `LocatieInkoopFacturenAlgemeen` varchar(255) NULL DEFAULT '',
  `InkoopfacturenAlgemeen` varchar(255) NULL DEFAULT '',
  `ProjectInkoopFacturenLedgerPatern` varchar(100) NULL DEFAULT '',
  `AfzenderMail` varchar(100) NULL DEFAULT '',
  `LaatstAangemaaktVerlofJaar` int(11) NULL DEFAULT 0,
  `ProjectActies` tinyint(1) NULL DEFAULT 0,
  `ProjectActiviteit` tinyint(1) NULL DEFAULT 0,
  `ProjectStatus` tinyint(1) NULL DEFAULT 0,
  `UrenMail` tinyint(1) NULL DEFAULT 0,
  `MemoUren` tinyint(1) NULL DEFAULT 0,
  PRIMARY KEY (`VestigingNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- users; Wachtwoord = lower-case hex MD5 (clMisaUtil.EncryptWachtwoord); Initialen = Emp_Nr of the user
CREATE TABLE `MAccGebruikers` (
  `Gebruikersnaam` varchar(50) NOT NULL DEFAULT '',
  `VolledigeNaam` varchar(100) NULL DEFAULT '',
  `Initialen` varchar(20) NULL DEFAULT '',
  `Wachtwoord` varchar(64) NULL DEFAULT '',
  `Actief` tinyint(1) NULL DEFAULT 1,
  `ScriptaMedewerker` tinyint(1) NULL DEFAULT 0,
  `Vestiging` int(11) NULL DEFAULT 0,
  `PuntAlsDecimaal` tinyint(1) NULL DEFAULT 0,
  `ToonUurtarief` tinyint(1) NULL DEFAULT 0,
  `OpenUrenOnStart` tinyint(1) NULL DEFAULT 0,
  `LogGebruiker` varchar(50) NULL DEFAULT '',
  `LogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`Gebruikersnaam`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- permission categories (clBevoegdheden.BevoegdheidCategorie)
CREATE TABLE `MAccBevoegdheidCategorieen` (
  `BevoegdheidCategorie` varchar(20) NOT NULL DEFAULT '',
  `BevoegdheidCategorieOmschrijving` varchar(100) NULL DEFAULT '',
  PRIMARY KEY (`BevoegdheidCategorie`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- permission definitions
CREATE TABLE `MAccBevoegdheden` (
  `BevoegdheidCode` varchar(20) NOT NULL DEFAULT '',
  `BevoegdheidCategorie` varchar(20) NULL DEFAULT '',
  `BevoegdheidOmschrijving` varchar(100) NULL DEFAULT '',
  PRIMARY KEY (`BevoegdheidCode`),
  KEY `BevoegdheidCategorie` (`BevoegdheidCategorie`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- rights of a user: one row per user and permission code
CREATE TABLE `MAccGebruikersBevoegdheden` (
  `GebruikersBevoegdheidID` int(11) NOT NULL AUTO_INCREMENT,
  `Gebruikersnaam` varchar(50) NULL DEFAULT '',
  `BevoegdheidCode` varchar(20) NULL DEFAULT '',
  `LogGebruiker` varchar(50) NULL DEFAULT '',
  `LogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`GebruikersBevoegdheidID`),
  UNIQUE KEY `GebruikerBevoegdheid` (`Gebruikersnaam`,`BevoegdheidCode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- counters (branch 01: [prefix][vestiging]SysteemTabel); SysteemTabelWaarde = last number handed out; SysteemTabel.HaalSysteemTabelInt(vestiging, nummer, ...) keeps its counter under SysteemTabelNaam = the number, e.g. "500"
CREATE TABLE `MA01SysteemTabel` (
  `SysteemTabelNaam` varchar(50) NOT NULL DEFAULT '',
  `SysteemTabelWaarde` int(11) NULL DEFAULT 0,
  `SysteemTabelOmschrijving` varchar(255) NULL DEFAULT '',
  PRIMARY KEY (`SysteemTabelNaam`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- counters (vestiging -1); SysteemTabelWaarde = last number handed out; SysteemTabel.HaalSysteemTabelInt(vestiging, nummer, ...) keeps its counter under SysteemTabelNaam = the number, e.g. "500"
CREATE TABLE `MAccSysteemTabel` (
  `SysteemTabelNaam` varchar(50) NOT NULL DEFAULT '',
  `SysteemTabelWaarde` int(11) NULL DEFAULT 0,
  `SysteemTabelOmschrijving` varchar(255) NULL DEFAULT '',
  PRIMARY KEY (`SysteemTabelNaam`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- counter defaults (FrmSysteemTabelStandaard): the counters a new branch starts with
CREATE TABLE `MAccSysteemTabelStandaard` (
  `SysteemTabelNaam` varchar(50) NOT NULL DEFAULT '',
  `SysteemTabelStartWaarde` int(11) NULL DEFAULT 0,
  `SysteemTabelOmschrijving` varchar(255) NULL DEFAULT '',
  PRIMARY KEY (`SysteemTabelNaam`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- form-field metadata: control FormVeldControl on form FormVeldFormulier shows column FormVeldTabelVeld of table FormVeldTabel (name without MA+branch prefix; names starting with MAcc are used as they are); FormVeldKey = 1 for the key column; FormVeldType = varchar/int/bool/double/decimal/date/datetime/text
CREATE TABLE `MAccFormulierVelden` (
  `FormVeldID` int(11) NOT NULL AUTO_INCREMENT,
  `FormVeldFormulier` varchar(100) NULL DEFAULT '',
  `FormVeldTabel` varchar(100) NULL DEFAULT '',
  `FormVeldTabelVeld` varchar(100) NULL DEFAULT '',
  `FormVeldControl` varchar(100) NULL DEFAULT '',
  `FormVeldType` varchar(20) NULL DEFAULT '',
  `FormVeldKey` tinyint(1) NULL DEFAULT 0,
  PRIMARY KEY (`FormVeldID`),
  KEY `FormVeldFormulier` (`FormVeldFormulier`,`FormVeldTabel`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- table documentation
CREATE TABLE `MAccTabelVelden` (
  `TabelVeldID` int(11) NOT NULL AUTO_INCREMENT,
  `TabelVeldTabel` varchar(100) NULL DEFAULT '',
  `TabelVeldVeld` varchar(100) NULL DEFAULT '',
  `TabelVeldOmschrijving` text NULL DEFAULT NULL,
  PRIMARY KEY (`TabelVeldID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccProjectTypes` (
  `ProjectTypeNummer` int(11) NOT NULL AUTO_INCREMENT,
  `ProjectTypeCode` varchar(20) NULL DEFAULT '',
  `ProjectTypeOmschrijving` varchar(100) NULL DEFAULT '',
  `ProjectTypeDefault` tinyint(1) NULL DEFAULT 0,
  `ProjectTypeKleurNummer` varchar(30) NULL DEFAULT '',
  `ProjectTypeKleurOmschrijving` varchar(50) NULL DEFAULT '',
  `ProjectTypeGebruiker` varchar(50) NULL DEFAULT '',
  `ProjectTypeDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ProjectTypeNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccInstellingenStam` (
  `InstellingStamNummer` int(11) NOT NULL DEFAULT 0,
  `InstellingStamCode` varchar(20) NULL DEFAULT '',
  `InstellingStamOmschrijving` varchar(100) NULL DEFAULT '',
  `InstellingStamToelichting` varchar(255) NULL DEFAULT '',
  `InstellingStamComputer` tinyint(1) NULL DEFAULT 0,
  `InstellingStamPersoonlijk` tinyint(1) NULL DEFAULT 0,
  `InstellingStamTabblad` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`InstellingStamNummer`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- login attempts
CREATE TABLE `MAccLogInlogPoging` (
  `InlogPogingID` int(11) NOT NULL AUTO_INCREMENT,
  `InlogGebruiker` varchar(50) NULL DEFAULT '',
  `InlogDatum` datetime NULL DEFAULT NULL,
  `InlogComputer` varchar(50) NULL DEFAULT '',
  `InlogGelukt` tinyint(1) NULL DEFAULT 0,
  `InlogVersie` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`InlogPogingID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- successful logins
CREATE TABLE `MAccUserLogin` (
  `LoginLogID` int(11) NOT NULL AUTO_INCREMENT,
  `LoginLogUser` varchar(50) NULL DEFAULT '',
  `LoginLogComputer` varchar(50) NULL DEFAULT '',
  `LoginLogVestiging` int(11) NULL DEFAULT 0,
  `LoginLogDatum` datetime NULL DEFAULT NULL,
  `LoginLogVersie` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`LoginLogID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- error log: Formulieren.ScriptaFoutmeldingAsync(melding, bron, extra)
CREATE TABLE `MAccFoutmeldingen` (
  `FoutmeldingID` int(11) NOT NULL AUTO_INCREMENT,
  `Gebruiker` varchar(50) NULL DEFAULT '',
  `Vestiging` int(11) NULL DEFAULT 0,
  `Melding` text NULL DEFAULT NULL,
  `Bron` varchar(255) NULL DEFAULT '',
  `Extra` text NULL DEFAULT NULL,
  `Computer` varchar(50) NULL DEFAULT '',
  `Datum` datetime NULL DEFAULT NULL,
  `Versie` varchar(30) NULL DEFAULT '',
  PRIMARY KEY (`FoutmeldingID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- messages shown by ScriptaMessageBoxNew (Program.pubBewarenMessages)
CREATE TABLE `MAccUserMessages` (
  `UserMessageID` int(11) NOT NULL AUTO_INCREMENT,
  `UserName` varchar(50) NULL DEFAULT '',
  `UserMessageVestiging` int(11) NULL DEFAULT 0,
  `UserMessageDatum` datetime NULL DEFAULT NULL,
  `UserMessageTitel` varchar(255) NULL DEFAULT '',
  `UserMessageTekst` text NULL DEFAULT NULL,
  `UserMessageFormulier` varchar(100) NULL DEFAULT '',
  `UserMessageComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`UserMessageID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SQL log (Program.LogSQLBevatGebruiker/LogSQLBevatVestiging/EnvironmentVeldinLogSQL)
CREATE TABLE `MAccLogSQL` (
  `LogSQLID` int(11) NOT NULL AUTO_INCREMENT,
  `LogSQLDatum` datetime NULL DEFAULT NULL,
  `LogSQLInstructie` text NULL DEFAULT NULL,
  `LogSQLFunctie` varchar(255) NULL DEFAULT '',
  `LogSQLGebruiker` varchar(50) NULL DEFAULT '',
  `LogSQLVestiging` int(11) NULL DEFAULT 0,
  `LogSQLComputer` varchar(50) NULL DEFAULT '',
  `LogSQLEnvironment` text NULL DEFAULT NULL,
  `LogSQLFout` text NULL DEFAULT NULL,
  PRIMARY KEY (`LogSQLID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccCodeGeneratieLog` (
  `CodeGeneratieLogID` int(11) NOT NULL AUTO_INCREMENT,
  `CodeGeneratieLogTabel` varchar(100) NULL DEFAULT '',
  `CodeGeneratieLogOmschrijving` text NULL DEFAULT NULL,
  `CodeGeneratieLogGebruiker` varchar(50) NULL DEFAULT '',
  `CodeGeneratieLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`CodeGeneratieLogID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccScriptaGeopendeFormulieren` (
  `OpenID` int(11) NOT NULL AUTO_INCREMENT,
  `OpenFormulier` varchar(100) NULL DEFAULT '',
  `OpenGebruiker` varchar(50) NULL DEFAULT '',
  `OpenComputer` varchar(50) NULL DEFAULT '',
  `OpenDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`OpenID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- F1 help texts per ContextHelpID (clScriptaHelp)
CREATE TABLE `MAccScriptaHelp` (
  `ScriptaHelpID` int(11) NOT NULL AUTO_INCREMENT,
  `ScriptaHelpContextID` varchar(255) NULL DEFAULT '',
  `ScriptaHelpVestiging` int(11) NULL DEFAULT 0,
  `ScriptaHelpTekst` text NULL DEFAULT NULL,
  `ScriptaHelpGebruiker` varchar(50) NULL DEFAULT '',
  `ScriptaHelpLogGebruiker` varchar(50) NULL DEFAULT '',
  `ScriptaHelpLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ScriptaHelpID`),
  KEY `ScriptaHelpContextID` (`ScriptaHelpContextID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccScriptaTips` (
  `TipID` int(11) NOT NULL AUTO_INCREMENT,
  `TipTekst` text NULL DEFAULT NULL,
  `TipActief` tinyint(1) NULL DEFAULT 1,
  `TipCreateUser` varchar(50) NULL DEFAULT '',
  `TipCreateDate` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TipID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccTabelAantekeningen` (
  `TabelAantekeningID` int(11) NOT NULL AUTO_INCREMENT,
  `TabelAantekeningTabel` varchar(100) NULL DEFAULT '',
  `TabelAantekeningSleutel` varchar(50) NULL DEFAULT '',
  `TabelAantekeningTekst` text NULL DEFAULT NULL,
  `TabelAantekeningGebruiker` varchar(50) NULL DEFAULT '',
  `TabelAantekeningDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`TabelAantekeningID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccScriptaCSVImportMappings` (
  `ImportMappingID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportMappingNaam` varchar(100) NULL DEFAULT '',
  `ImportMappingTabel` varchar(100) NULL DEFAULT '',
  `ImportMappingUser` varchar(50) NULL DEFAULT '',
  `ImportMappingDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportMappingID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccScriptaCSVImportMappingFields` (
  `ImportMappingFieldID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportMappingID` int(11) NULL DEFAULT 0,
  `ImportMappingFieldCSV` varchar(100) NULL DEFAULT '',
  `ImportMappingFieldVeld` varchar(100) NULL DEFAULT '',
  `ImportMappingFieldLogUser` varchar(50) NULL DEFAULT '',
  `ImportMappingFieldLogDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportMappingFieldID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MAccScriptaCSVImportActions` (
  `ImportActionID` int(11) NOT NULL AUTO_INCREMENT,
  `ImportMappingID` int(11) NULL DEFAULT 0,
  `ImportActionBestand` varchar(255) NULL DEFAULT '',
  `ImportActionAantal` int(11) NULL DEFAULT 0,
  `ImportActionUser` varchar(50) NULL DEFAULT '',
  `ImportActionDatum` datetime NULL DEFAULT NULL,
  PRIMARY KEY (`ImportActionID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------- views ----------------
-- MA01V_AVAdmin: the AccountView administrations of MA01TorroroAVAdministraties under the names
-- DataLayer/V_AVAdmin uses. Simple column references only, so the view stays updatable
-- (the DataLayer INSERTs into it and UPDATEs it by AVAdminID).
CREATE OR REPLACE VIEW `MA01V_AVAdmin` AS
  SELECT `AVAdmID` AS `AVAdminID`,
         `AVAdmCode` AS `AVAdminCode`,
         `AVAdmOmschrijving` AS `AVAdminNaam`,
         `AVAdmJaar` AS `AVAdminJaar`,
         `AVAdmDefault` AS `AVAdminHuidig`,
         `AVAdmActief` AS `AVAdminActief`,
         `AVAdmLastChangeDate` AS `AVAdminLastChangeDate`
  FROM `MA01TorroroAVAdministraties`;

-- MA01V_CSVWebsite: registrant rows read from the website CSV, Verwerkt = already processed.
CREATE OR REPLACE VIEW `MA01V_CSVWebsite` AS
  SELECT `ImportID`,
         `ImportRegistrantID` AS `ID`,
         `ImportVoornaam` AS `Voornaam`,
         `ImportTussenvoegsel` AS `Tussenvoegsel`,
         `ImportAchternaam` AS `Achternaam`,
         `ImportEmail` AS `Email`,
         `ImportTelefoonnummer` AS `Telefoonnummer`,
         `ImportBedrijfsNaam` AS `BedrijfsNaam`,
         `ImportCertificaat` AS `Certificaat`,
         `ImportVerwerkt` AS `Verwerkt`,
         `ImportDatum`
  FROM `MA01TorroroImportAlleRegistranten`;

-- MA01V_Registranten: the registrants, looked up by Email.
CREATE OR REPLACE VIEW `MA01V_Registranten` AS
  SELECT * FROM `MA01TorroroRegistranten`;

SET FOREIGN_KEY_CHECKS = 1;

-- Step 7: Reports
-- predefined queries of Rapporten > Export Excel (ScriptaUtil.FrmExportExcel)
CREATE TABLE `MAccScriptaExportQueries` (
  `ExportQueryID` int(11) NOT NULL AUTO_INCREMENT,
  `ExportQueryNaam` varchar(100) NULL DEFAULT '',
  `ExportQuerySQL` text NULL DEFAULT NULL,
  PRIMARY KEY (`ExportQueryID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- Step 6: AccountView synchronisation (FrmBelvoBexSync2015): a Transact line is known by its AccountView number
ALTER TABLE `MA01Transact` ADD COLUMN `Trn_Nr` int(11) NULL DEFAULT NULL, ADD KEY `Trn_Nr` (`Adm_Code`,`Trn_Nr`);

-- Step 14: purchase invoices (BIFFacturen): the data, approval and booking of a scanned invoice, and the
-- administrations the incoming scans are sorted into (a file whose name contains BIFHerkenning goes to
-- the scan folder of BIFAdminCode)
ALTER TABLE `MA01BIFFacturen`
  ADD COLUMN `BIFCrediteur` varchar(20) NULL DEFAULT '',
  ADD COLUMN `BIFFactuurNummerCrediteur` varchar(30) NULL DEFAULT '',
  ADD COLUMN `BIFFactuurDatum` date NULL DEFAULT NULL,
  ADD COLUMN `BIFBedrag` decimal(12,2) NULL DEFAULT 0,
  ADD COLUMN `BIFGrootboek` varchar(20) NULL DEFAULT '',
  ADD COLUMN `BIFProject` varchar(20) NULL DEFAULT '',
  ADD COLUMN `BIFOmschrijving` varchar(255) NULL DEFAULT '',
  ADD COLUMN `BIFGoedgekeurd` tinyint(1) NULL DEFAULT 0,
  ADD COLUMN `BIFGoedgekeurdDoor` varchar(50) NULL DEFAULT '',
  ADD COLUMN `BIFGoedgekeurdDatum` datetime NULL DEFAULT NULL,
  ADD COLUMN `BIFGeboekt` tinyint(1) NULL DEFAULT 0,
  ADD COLUMN `BIFGeboektDatum` datetime NULL DEFAULT NULL;

CREATE TABLE `MA01BIFAdministraties` (
  `BIFAdministratieID` int(11) NOT NULL AUTO_INCREMENT,
  `BIFAdminCode` varchar(20) NULL DEFAULT '',
  `BIFHerkenning` varchar(100) NULL DEFAULT '',
  `BIFActief` tinyint(1) NULL DEFAULT 1,
  PRIMARY KEY (`BIFAdministratieID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- Step 13: the website CSV rows also carry the address, company mail, competences and registration date
-- (as the CSV text, dd-mm-yyyy) that the registrant import (clConceptFacturen.InlezenRegistranten) compares and writes.
ALTER TABLE `MA01TorroroImportAlleRegistranten`
  ADD COLUMN `ImportPostAdres` varchar(100) NULL DEFAULT '',
  ADD COLUMN `ImportPostHuisnummer` varchar(10) NULL DEFAULT '',
  ADD COLUMN `ImportPostToevoeging` varchar(10) NULL DEFAULT '',
  ADD COLUMN `ImportPostPostcode` varchar(10) NULL DEFAULT '',
  ADD COLUMN `ImportPostPlaats` varchar(100) NULL DEFAULT '',
  ADD COLUMN `ImportBedrijfsMail` varchar(100) NULL DEFAULT '',
  ADD COLUMN `ImportCompetentieNiveau` varchar(20) NULL DEFAULT '',
  ADD COLUMN `ImportDatumRegistratie` varchar(10) NULL DEFAULT '00-00-0000';
CREATE OR REPLACE VIEW `MA01V_CSVWebsite` AS
  SELECT `ImportID`,
         `ImportRegistrantID` AS `ID`,
         `ImportVoornaam` AS `Voornaam`,
         `ImportTussenvoegsel` AS `Tussenvoegsel`,
         `ImportAchternaam` AS `Achternaam`,
         `ImportEmail` AS `Email`,
         `ImportTelefoonnummer` AS `Telefoonnummer`,
         `ImportPostAdres` AS `PostAdres`,
         `ImportPostHuisnummer` AS `PostHuisnummer`,
         `ImportPostToevoeging` AS `PostToevoeging`,
         `ImportPostPostcode` AS `PostPostcode`,
         `ImportPostPlaats` AS `PostPlaats`,
         `ImportBedrijfsNaam` AS `BedrijfsNaam`,
         `ImportBedrijfsMail` AS `BedrijfsMail`,
         `ImportCertificaat` AS `Certificaat`,
         `ImportCompetentieNiveau` AS `CompetentieNiveau`,
         `ImportDatumRegistratie` AS `DatumRegistratie`,
         `ImportVerwerkt` AS `Verwerkt`,
         `ImportDatum`
  FROM `MA01TorroroImportAlleRegistranten`;
-- Step 13: a collective invoice is one order (ORD_NR) for several registrants, each with its own row.
ALTER TABLE `MA01TorroroFacturen` DROP PRIMARY KEY, ADD PRIMARY KEY (`ORD_NR`, `RegistratieID`);

-- Step 16: Relations (MRB): persons, the Dordavan master data (Fen = Dordavan), subgroups; Dordavan membership of an organisation
ALTER TABLE `MA01MRBOrganisaties` ADD COLUMN `OrgFenSoortLidID` int(11) NULL DEFAULT 0, ADD COLUMN `OrgFenSectorID` int(11) NULL DEFAULT 0, ADD COLUMN `OrgFenLaboratoriumID` int(11) NULL DEFAULT 0;

CREATE TABLE `MA01MRBPersonen` (
  `PersID` int(11) NOT NULL AUTO_INCREMENT,
  `PersOrgID` int(11) NULL DEFAULT 0,
  `PersVoornaam` varchar(50) NULL DEFAULT '',
  `PersVoorvoegsel` varchar(20) NULL DEFAULT '',
  `PersAchternaam` varchar(100) NULL DEFAULT '',
  `PersFunctie` varchar(100) NULL DEFAULT '',
  `PersEmail` varchar(100) NULL DEFAULT '',
  `PersTelefoon` varchar(30) NULL DEFAULT '',
  `PersActief` tinyint(1) NULL DEFAULT 1,
  `PersAantekening` text NULL DEFAULT NULL,
  `PersLogDatum` datetime NULL DEFAULT NULL,
  `PersLogGebruiker` varchar(50) NULL DEFAULT '',
  `PersLogComputer` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`PersID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01MRBFenSoortLid` (
  `FenSoortLidID` int(11) NOT NULL AUTO_INCREMENT,
  `FenSoortLidCode` varchar(20) NULL DEFAULT '',
  `FenSoortLidOmschrijving` varchar(100) NULL DEFAULT '',
  `FenSoortLidActief` tinyint(1) NULL DEFAULT 1,
  `FenSoortLidLogDatum` datetime NULL DEFAULT NULL,
  `FenSoortLidLogGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`FenSoortLidID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01MRBFenSector` (
  `FenSectorID` int(11) NOT NULL AUTO_INCREMENT,
  `FenSectorCode` varchar(20) NULL DEFAULT '',
  `FenSectorOmschrijving` varchar(100) NULL DEFAULT '',
  `FenSectorActief` tinyint(1) NULL DEFAULT 1,
  `FenSectorLogDatum` datetime NULL DEFAULT NULL,
  `FenSectorLogGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`FenSectorID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01MRBFenLaboratorium` (
  `FenLaboratoriumID` int(11) NOT NULL AUTO_INCREMENT,
  `FenLaboratoriumCode` varchar(20) NULL DEFAULT '',
  `FenLaboratoriumOmschrijving` varchar(100) NULL DEFAULT '',
  `FenLaboratoriumActief` tinyint(1) NULL DEFAULT 1,
  `FenLaboratoriumLogDatum` datetime NULL DEFAULT NULL,
  `FenLaboratoriumLogGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`FenLaboratoriumID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01MRBSubGroepType` (
  `SubGroepTypeID` int(11) NOT NULL AUTO_INCREMENT,
  `SubGroepTypeCode` varchar(20) NULL DEFAULT '',
  `SubGroepTypeOmschrijving` varchar(100) NULL DEFAULT '',
  `SubGroepTypeActief` tinyint(1) NULL DEFAULT 1,
  `SubGroepTypeLogDatum` datetime NULL DEFAULT NULL,
  `SubGroepTypeLogGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`SubGroepTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

CREATE TABLE `MA01MRBSubGroep` (
  `SubGroepID` int(11) NOT NULL AUTO_INCREMENT,
  `SubGroepTypeID` int(11) NULL DEFAULT 0,
  `SubGroepCode` varchar(20) NULL DEFAULT '',
  `SubGroepOmschrijving` varchar(100) NULL DEFAULT '',
  `SubGroepActief` tinyint(1) NULL DEFAULT 1,
  `SubGroepLogDatum` datetime NULL DEFAULT NULL,
  `SubGroepLogGebruiker` varchar(50) NULL DEFAULT '',
  PRIMARY KEY (`SubGroepID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
-- Step 12: ANY_VALUE for the given SQL of the concept invoices ("Oude manier berekenen"); MariaDB has no ANY_VALUE().
-- Grouping without ONLY_FULL_GROUP_BY already takes any value of the group, so the function only hands its argument
-- back unchanged; as one stored function takes one type, it takes and returns text (numbers come back as their text).
DROP FUNCTION IF EXISTS `Any_Value`;
CREATE FUNCTION `Any_Value`(Waarde TEXT) RETURNS TEXT CHARSET utf8mb4 DETERMINISTIC RETURN Waarde;

-- Step 17: Framework tools
-- queries whose result Applicatie > TabelOnderhoud > Mail Query result mails to Scripta (FrmScriptaMailDataTableToScripta)
CREATE TABLE `MAccScriptaMailQueries` (
  `MailQueryID` int(11) NOT NULL AUTO_INCREMENT,
  `MailQueryNaam` varchar(100) NULL DEFAULT '',
  `MailQuerySQL` text NULL DEFAULT NULL,
  PRIMARY KEY (`MailQueryID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- one row per run of clScriptaTablesMaint.pubMaintenanceAllTables (FrmScrrptaLogTableMaintenance)
CREATE TABLE `MAccScriptaTabelOnderhoudLog` (
  `TabelOnderhoudLogID` int(11) NOT NULL AUTO_INCREMENT,
  `TabelOnderhoudLogDatum` datetime NULL DEFAULT NULL,
  `TabelOnderhoudLogGebruiker` varchar(50) NULL DEFAULT '',
  `TabelOnderhoudLogComputer` varchar(50) NULL DEFAULT '',
  `TabelOnderhoudLogVersie` varchar(30) NULL DEFAULT '',
  `TabelOnderhoudLogResultaat` text NULL DEFAULT NULL,
  PRIMARY KEY (`TabelOnderhoudLogID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
