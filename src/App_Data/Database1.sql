-- The site's database on MariaDB: the ten tables of Database1Entities6 and the rows the jobs update.
CREATE TABLE Admins (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Fname` VARCHAR(50) NULL,
  `Lname` VARCHAR(50) NULL,
  `DOB` VARCHAR(50) NULL,
  `Gender` VARCHAR(6) NULL,
  `email` VARCHAR(100) NULL,
  `username` VARCHAR(50) NULL,
  `password` VARCHAR(50) NULL,
  `status` VARCHAR(20) NULL,
  `age` INT NOT NULL DEFAULT 0,
  `last_login` DATETIME NULL,
  `adLevel` VARCHAR(50) NULL
);
CREATE TABLE MainNs (
  `Id` INT NOT NULL PRIMARY KEY,
  `tickerNo` INT NOT NULL DEFAULT 0,
  `heading` VARCHAR(50) NULL,
  `Description` VARCHAR(50) NULL,
  `detail` VARCHAR(200) NULL,
  `imgPath` VARCHAR(255) NULL
);
CREATE TABLE MatchVenues (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Venue` VARCHAR(100) NULL
);
CREATE TABLE photos (
  `Id` INT NOT NULL PRIMARY KEY,
  `path` VARCHAR(255) NULL
);
CREATE TABLE Schedules (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `FteamId` INT NOT NULL DEFAULT 0,
  `FteamName` VARCHAR(100) NULL,
  `SteamId` INT NOT NULL DEFAULT 0,
  `SteamName` VARCHAR(100) NULL,
  `venue` VARCHAR(100) NULL,
  `date` VARCHAR(50) NULL
);
CREATE TABLE Teams (
  `Id` INT NOT NULL PRIMARY KEY,
  `name` VARCHAR(100) NULL,
  `color` VARCHAR(50) NULL,
  `area` VARCHAR(100) NULL,
  `limit` VARCHAR(50) NULL,
  `club` VARCHAR(100) NULL,
  `captain` VARCHAR(100) NULL,
  `contact` VARCHAR(100) NULL
);
CREATE TABLE res (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `TeamId` INT NOT NULL DEFAULT 0,
  `win` INT NOT NULL DEFAULT 0,
  `lose` INT NOT NULL DEFAULT 0,
  `tie` INT NOT NULL DEFAULT 0,
  `points` INT NOT NULL DEFAULT 0,
  FOREIGN KEY (`TeamId`) REFERENCES Teams (`Id`) ON DELETE CASCADE
);
CREATE TABLE TransferNs (
  `Id` INT NOT NULL PRIMARY KEY,
  `date` VARCHAR(50) NULL,
  `news` VARCHAR(50) NULL,
  `detail` VARCHAR(255) NULL
);
CREATE TABLE Users (
  `Id` INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Fname` VARCHAR(50) NULL,
  `Lname` VARCHAR(50) NULL,
  `DOB` VARCHAR(50) NULL,
  `gender` VARCHAR(6) NULL,
  `email` VARCHAR(100) NULL,
  `username` VARCHAR(50) NULL,
  `password` VARCHAR(50) NULL,
  `status` VARCHAR(20) NULL
);
CREATE TABLE videos (
  `Id` INT NOT NULL PRIMARY KEY,
  `urlstring` VARCHAR(255) NULL,
  `imgString` VARCHAR(255) NULL
);

INSERT INTO MainNs (Id, tickerNo, heading, Description, detail, imgPath) VALUES
  (1, 1, 'Season opens on Saturday', 'The first match day of the season', 'All teams play on the opening day.', '../Content/blank.svg'),
  (2, 2, 'New coach for the first team', 'The club names its new head coach', 'The new coach starts training next week.', '../Content/blank.svg'),
  (3, 3, 'Youth cup won', 'The under-18 side lifts the cup', 'A late goal decided the final.', '../Content/blank.svg'),
  (4, 4, 'Stadium works finished', 'The new stand is open', 'The stand holds two thousand more seats.', '../Content/blank.svg'),
  (5, 5, 'Tickets on sale', 'Season tickets can be bought now', 'Members get a lower price until the end of the month.', '../Content/blank.svg'),
  (6, 6, 'Training camp', 'The squad travels to the camp', 'The camp lasts ten days.', '../Content/blank.svg');
INSERT INTO TransferNs (Id, date, news, detail) VALUES
  (1, '2026-07-01', 'Striker signs a three-year deal', 'He joins from a second-division side.'),
  (2, '2026-07-02', 'Goalkeeper leaves on loan', 'The loan runs for one season.'),
  (3, '2026-07-03', 'Captain extends his contract', 'He stays until 2029.'),
  (4, '2026-07-04', 'Midfielder joins from abroad', 'He passed his medical on Monday.'),
  (5, '2026-07-05', 'Defender retires', 'He played twelve seasons for the club.'),
  (6, '2026-07-06', 'Young winger promoted', 'He moves up from the youth side.'),
  (7, '2026-07-07', 'Full-back on trial', 'The trial lasts two weeks.'),
  (8, '2026-07-08', 'Forward sold', 'The fee was not made public.'),
  (9, '2026-07-09', 'Assistant coach appointed', 'He worked with the youth side before.');
INSERT INTO MatchVenues (Venue) VALUES ('Main Stadium'), ('North Ground'), ('Riverside Park');
INSERT INTO Admins (Fname, Lname, DOB, Gender, email, username, password, status, age, adLevel) VALUES
  ('First', 'Admin', '1980-01-01', 'Male', 'admin@club.example', 'admin', 'admin123', 'inactive', 0, 'owner');
INSERT INTO photos (Id, path) VALUES
  (1, '../Content/blank.svg'),
  (2, '../Content/blank.svg'),
  (3, '../Content/blank.svg'),
  (4, '../Content/blank.svg'),
  (5, '../Content/blank.svg'),
  (6, '../Content/blank.svg'),
  (7, '../Content/blank.svg'),
  (8, '../Content/blank.svg'),
  (9, '../Content/blank.svg'),
  (10, '../Content/blank.svg'),
  (11, '../Content/blank.svg'),
  (12, '../Content/blank.svg'),
  (13, '../Content/blank.svg'),
  (14, '../Content/blank.svg'),
  (15, '../Content/blank.svg'),
  (16, '../Content/blank.svg'),
  (17, '../Content/blank.svg'),
  (18, '../Content/blank.svg'),
  (19, '../Content/blank.svg'),
  (20, '../Content/blank.svg'),
  (21, '../Content/blank.svg'),
  (22, '../Content/blank.svg'),
  (23, '../Content/blank.svg'),
  (24, '../Content/blank.svg');
INSERT INTO videos (Id, urlstring, imgString) VALUES
  (1, '../Content/none.mp4', NULL),
  (2, '../Content/none.mp4', NULL),
  (3, '../Content/none.mp4', NULL),
  (4, '../Content/none.mp4', NULL),
  (5, '../Content/none.mp4', NULL),
  (6, '../Content/none.mp4', NULL),
  (7, '../Content/none.mp4', NULL),
  (8, '../Content/none.mp4', NULL);
