-- Tables the portal reads through Entity Framework (RetargetingReportEntities) and its stored procedures.

CREATE TABLE `Users` (
  `UserId` SMALLINT NOT NULL,
  `UserTypeId` TINYINT UNSIGNED NOT NULL,
  `UserType` VARCHAR(255),
  `UserName` VARCHAR(255),
  `Password` VARCHAR(255),
  `Name` VARCHAR(255),
  `Email` VARCHAR(255),
  `Phone` VARCHAR(255),
  `RegDate` DATETIME,
  `StatusId` TINYINT UNSIGNED,
  `IsProspective` TINYINT(1),
  `ProgramPermission` VARCHAR(255),
  `AddedUser` SMALLINT,
  `AddedDate` DATETIME,
  `UpdatedDate` DATETIME,
  `Prosp` TINYINT(1),
  `Retarget` TINYINT(1),
  `display` TINYINT(1),
  `IsPopUp` INT,
  `Channel` TINYINT(1),
  `Branding` TINYINT(1),
  `Pop` TINYINT(1),
  PRIMARY KEY (`UserId`)
);

CREATE TABLE `UserPermission` (
  `UserId` SMALLINT NOT NULL,
  `ID` INT NOT NULL,
  `AddedUser` SMALLINT,
  `AddedDate` DATETIME,
  `Retarget` INT,
  `Status` INT,
  PRIMARY KEY (`ID`)
);

CREATE TABLE `RegionMaster` (
  `RegionCode` VARCHAR(255) NOT NULL,
  `RegionName` VARCHAR(255),
  `CurrencyCode` VARCHAR(255),
  `Rate` DECIMAL(18,4),
  `MOD` VARCHAR(255),
  `GRegionCode` VARCHAR(255),
  PRIMARY KEY (`RegionCode`)
);

CREATE TABLE `ProgramMaster` (
  `ProgramCode` VARCHAR(255) NOT NULL,
  `ProgramName` VARCHAR(255),
  PRIMARY KEY (`ProgramCode`)
);

CREATE TABLE `Client` (
  `ID` INT NOT NULL,
  `ProgramCode` VARCHAR(255),
  `RegionCode` VARCHAR(255),
  `NetworkCode` VARCHAR(255),
  `DesignCode` VARCHAR(255),
  `CreatedDate` DATETIME,
  `Activate` TINYINT(1),
  `Isstatic` TINYINT(1),
  `Tokenname` VARCHAR(255),
  `MOPStrategy` VARCHAR(255),
  `SubId` VARCHAR(255),
  `CommissionType` INT,
  `CommissionAmount` DECIMAL(18,4),
  `CommissionCurrency` DECIMAL(18,4),
  `TypeUpdatedDate` DATETIME,
  `IsProspectic` TINYINT(1),
  `Category` VARCHAR(255),
  `SubCategory` VARCHAR(255),
  `Channel` INT,
  `MissingSubId` VARCHAR(255),
  `IsExpandable` TINYINT(1),
  `ExpandUrl` VARCHAR(255),
  `ExpandVersion` VARCHAR(255),
  `SuCap` INT,
  `SiteUnder` VARCHAR(255),
  `IsPop` TINYINT(1),
  `ExpiryDate` DATETIME,
  `IsPremiumChannel` TINYINT(1) NOT NULL,
  `PopVersion` VARCHAR(255),
  `Grade` VARCHAR(255),
  `IsChecklistDone` TINYINT(1),
  `BuyerId` INT,
  `Category_ADX` VARCHAR(255),
  `Category_OTHERS` VARCHAR(255),
  `AppId` VARCHAR(255),
  `MOPCheck` VARCHAR(255),
  `BackupTokenname` VARCHAR(255),
  `InAppTLinkIOS` VARCHAR(255),
  `InAppTLinkAndroid` VARCHAR(255),
  `IsNewApp` TINYINT(1),
  `Sensitive_Category` VARCHAR(255),
  `Sensitive_Others` VARCHAR(255),
  `Restricted_Category` VARCHAR(255),
  `Restricted_Others` VARCHAR(255),
  `HaveStatic` TINYINT(1),
  `HaveDynamic` TINYINT(1),
  PRIMARY KEY (`ID`)
);

CREATE TABLE `ReportConfiguration` (
  `Id` INT NOT NULL,
  `UserId` INT,
  `ChannelId` INT,
  `ReportType` VARCHAR(255),
  `ColumnOrder` INT,
  `ColumnName` VARCHAR(255),
  `ColumnIndex` VARCHAR(255),
  `ColumnKey` TINYINT(1),
  `ColumnStatus` TINYINT(1),
  `TextAlignment` VARCHAR(255),
  `ColumnLabel` VARCHAR(255),
  `ColumnWidth` INT,
  `DateAdded` DATETIME,
  PRIMARY KEY (`Id`)
);

-- One row a sale (conversion), read by the sales procedures.
CREATE TABLE `TransactionSales` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `UserId` INT NOT NULL,
  `SalesDate` DATETIME NOT NULL,
  `ProgramCode` VARCHAR(50) NOT NULL,
  `ProgramName` VARCHAR(255) NOT NULL,
  `RegionCode` VARCHAR(10) NOT NULL,
  `RegionName` VARCHAR(255) NOT NULL,
  `NetworkCode` VARCHAR(50),
  `SubId` VARCHAR(50),
  `IP` VARCHAR(50),
  `OrderId` VARCHAR(50) NOT NULL,
  `Amount` DECIMAL(18,2) NOT NULL,
  `CurrencyCode` VARCHAR(3) NOT NULL,
  `Commission` DECIMAL(18,2) NOT NULL,
  `CustomerType` VARCHAR(20),
  `ConversionTime` INT NOT NULL,
  PRIMARY KEY (`Id`)
);

-- Daily tracking figures per account, campaign, region and network. TrackingType: 1 retargeting
-- (live), 2 prospecting, 4 display.
CREATE TABLE `TrackingHistoryDaily` (
  `Id` INT NOT NULL AUTO_INCREMENT,
  `UserId` INT NOT NULL,
  `TrackingType` TINYINT NOT NULL,
  `ReportDate` DATE NOT NULL,
  `ProgramCode` VARCHAR(50) NOT NULL,
  `ProgramName` VARCHAR(255) NOT NULL,
  `RegionCode` VARCHAR(10) NOT NULL,
  `RegionName` VARCHAR(255) NOT NULL,
  `NetworkCode` VARCHAR(50) NOT NULL,
  `Impression` INT NOT NULL,
  `Click` INT NOT NULL,
  `ClickSale` INT NOT NULL,
  `ViewSale` INT NOT NULL,
  `Basket` INT NOT NULL,
  `Product` INT NOT NULL,
  `Checkout` INT NOT NULL,
  `SaleCommission` DECIMAL(18,2) NOT NULL,
  `CommissionValue` DECIMAL(18,2) NOT NULL,
  `CommissionCurrency` VARCHAR(3) NOT NULL,
  `CommissionType` VARCHAR(10) NOT NULL,
  PRIMARY KEY (`Id`)
);
