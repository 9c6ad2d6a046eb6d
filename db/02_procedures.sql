-- Stored procedures the portal calls through DataManager (Repository/CommonRepository.cs).
DELIMITER //

CREATE PROCEDURE `Client_UpdatePopUpStatus`(IN `UserId` INT, IN `Status` INT)
BEGIN
    UPDATE `Users` u SET u.`IsPopUp` = `Status` WHERE u.`UserId` = `UserId`;
END //

-- The sales of a user in a date range, numbered, with the optional filters; rows startRow..endRow.
CREATE PROCEDURE `Transaction_Sales_ByDate_ByUser`(IN `startdate` DATETIME, IN `enddate` DATETIME, IN `programcode` VARCHAR(50),
    IN `regioncode` VARCHAR(10), IN `networkcode` VARCHAR(50), IN `subId` VARCHAR(50), IN `ip` VARCHAR(50), IN `orderId` VARCHAR(50),
    IN `startRow` INT, IN `endRow` INT, IN `userId` INT)
BEGIN
    SELECT * FROM (
        SELECT ROW_NUMBER() OVER (ORDER BY t.`SalesDate`, t.`Id`) AS `RowNo`, t.`SalesDate`, t.`ProgramName`, t.`RegionName`, t.`SubId`,
               t.`OrderId`, t.`Amount`, t.`CurrencyCode`, t.`Commission`, t.`CustomerType`, t.`ConversionTime`
        FROM `TransactionSales` t
        WHERE t.`UserId` = `userId` AND DATE(t.`SalesDate`) BETWEEN DATE(`startdate`) AND DATE(`enddate`)
          AND (`programcode` = '' OR t.`ProgramCode` = `programcode`) AND (`regioncode` = '' OR t.`RegionCode` = `regioncode`)
          AND (`networkcode` = '' OR t.`NetworkCode` = `networkcode`) AND (`subId` = '' OR t.`SubId` = `subId`)
          AND (`ip` = '' OR t.`IP` = `ip`) AND (`orderId` = '' OR t.`OrderId` = `orderId`)
    ) r
    WHERE r.`RowNo` > `startRow` AND r.`RowNo` <= `endRow`;
END //

-- Daily tracking rows of one kind (see TrackingHistoryDaily) for the dashboard lists.
CREATE PROCEDURE `TrackingDashboardRows`(IN `trackingType` INT, IN `startdate` DATETIME, IN `enddate` DATETIME, IN `userId` INT)
BEGIN
    SELECT t.`ReportDate`, t.`RegionCode`, t.`ProgramCode`, t.`ProgramName`, t.`ProgramName` AS `Program`, t.`NetworkCode`,
           SUM(t.`Impression`) AS `Impression`, SUM(t.`Click`) AS `Click`, SUM(t.`ClickSale` + t.`ViewSale`) AS `Sale`,
           SUM(t.`Basket`) AS `Basket`, SUM(t.`Product`) AS `Product`, SUM(t.`Checkout`) AS `Checkout`,
           SUM(t.`ClickSale`) AS `ClickSale`, SUM(t.`ViewSale`) AS `ViewSale`, SUM(t.`SaleCommission`) AS `SaleCommission`
    FROM `TrackingHistoryDaily` t
    WHERE t.`UserId` = `userId` AND t.`TrackingType` = `trackingType` AND t.`ReportDate` BETWEEN DATE(`startdate`) AND DATE(`enddate`)
    GROUP BY t.`ReportDate`, t.`ProgramCode`, t.`ProgramName`, t.`RegionCode`, t.`NetworkCode`
    ORDER BY t.`ReportDate`;
END //

CREATE PROCEDURE `V4TrackingHistoryLive_ClientDashboard`(IN `startdate` DATETIME, IN `enddate` DATETIME, IN `userId` INT)
BEGIN
    CALL `TrackingDashboardRows`(1, `startdate`, `enddate`, `userId`);
END //

CREATE PROCEDURE `V4TrackingHistoryLive_ClientDisplayDashboard`(IN `startdate` DATETIME, IN `enddate` DATETIME, IN `userId` INT)
BEGIN
    CALL `TrackingDashboardRows`(4, `startdate`, `enddate`, `userId`);
END //

-- Prospecting figures a day.
CREATE PROCEDURE `V4TrackingHistoryProspective_ClientReport`(IN `startdate` DATETIME, IN `enddate` DATETIME, IN `userId` INT)
BEGIN
    SELECT t.`ReportDate`, SUM(t.`Click`) AS `Click`, SUM(t.`Impression`) AS `Impression`,
           SUM(t.`ClickSale` + t.`ViewSale`) AS `Sales`, SUM(t.`ViewSale`) AS `ViewSales`
    FROM `TrackingHistoryDaily` t
    WHERE t.`UserId` = `userId` AND t.`TrackingType` = 2 AND t.`ReportDate` BETWEEN DATE(`startdate`) AND DATE(`enddate`)
    GROUP BY t.`ReportDate`
    ORDER BY t.`ReportDate`;
END //

-- The sales amounts of the days from START_DATE to END_DATE.
CREATE PROCEDURE `V4TransactionSales_ClientDashboard`(IN `USERID` INT, IN `START_DATE` DATETIME, IN `END_DATE` DATETIME)
BEGIN
    SELECT t.`ProgramCode`, t.`RegionCode`, t.`Amount`, t.`CurrencyCode` AS `Currency`
    FROM `TransactionSales` t
    WHERE t.`UserId` = `USERID` AND DATE(t.`SalesDate`) BETWEEN DATE(`START_DATE`) AND DATE(`END_DATE`)
    ORDER BY t.`SalesDate`;
END //

DELIMITER ;
