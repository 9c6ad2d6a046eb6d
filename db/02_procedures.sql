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

-- The report tree of one tracking kind: level 0 grouped by the first grouping column, level 1 by the
-- first two and level 2 by all three (as many levels as SELECTED_GRP asks). A grouping names
-- ReportDate, ProgramCode or RegionCode; CurrentId is the row's own key, PrimaryId, SecondaryId and
-- TertiaryId the keys of its levels. Campaign and region filters are comma lists.
CREATE PROCEDURE `TrackingTreeReport`(IN `trackingType` INT, IN `GROUPING_FRT` VARCHAR(20), IN `GROUPING_SCD` VARCHAR(20), IN `GROUPING_THD` VARCHAR(20),
    IN `SELECTED_GRP` INT, IN `startdate` VARCHAR(10), IN `enddate` VARCHAR(10), IN `programcode` VARCHAR(500), IN `regioncode` VARCHAR(500), IN `clientId` INT)
BEGIN
    WITH `s` AS (
        SELECT t.*,
               CASE `GROUPING_FRT` WHEN 'ReportDate' THEN DATE_FORMAT(t.`ReportDate`, '%Y-%m-%d') WHEN 'ProgramCode' THEN t.`ProgramCode` WHEN 'RegionCode' THEN t.`RegionCode` ELSE '' END AS `K1`,
               CASE `GROUPING_SCD` WHEN 'ReportDate' THEN DATE_FORMAT(t.`ReportDate`, '%Y-%m-%d') WHEN 'ProgramCode' THEN t.`ProgramCode` WHEN 'RegionCode' THEN t.`RegionCode` ELSE '' END AS `K2`,
               CASE `GROUPING_THD` WHEN 'ReportDate' THEN DATE_FORMAT(t.`ReportDate`, '%Y-%m-%d') WHEN 'ProgramCode' THEN t.`ProgramCode` WHEN 'RegionCode' THEN t.`RegionCode` ELSE '' END AS `K3`
        FROM `TrackingHistoryDaily` t
        WHERE t.`UserId` = `clientId` AND t.`TrackingType` = `trackingType`
          AND t.`ReportDate` BETWEEN STR_TO_DATE(`startdate`, '%m/%d/%Y') AND STR_TO_DATE(`enddate`, '%m/%d/%Y')
          AND (`programcode` = '' OR FIND_IN_SET(t.`ProgramCode`, `programcode`) > 0)
          AND (`regioncode` = '' OR FIND_IN_SET(t.`RegionCode`, `regioncode`) > 0)
    ), `g` AS (
        SELECT 0 AS `Level`, `K1` AS `CurrentId`, `K1` AS `PrimaryId`, '' AS `SecondaryId`, '' AS `TertiaryId`, s.* FROM `s`
        UNION ALL SELECT 1, `K2`, `K1`, `K2`, '', s.* FROM `s` WHERE `SELECTED_GRP` >= 2
        UNION ALL SELECT 2, `K3`, `K1`, `K2`, `K3`, s.* FROM `s` WHERE `SELECTED_GRP` >= 3
    )
    SELECT g.`Level`, g.`CurrentId`, g.`PrimaryId`, g.`SecondaryId`, g.`TertiaryId`, MIN(g.`ReportDate`) AS `ReportDate`,
           SUM(g.`Impression`) AS `Impression`, SUM(g.`Click`) AS `Click`, SUM(g.`ClickSale` + g.`ViewSale`) AS `Sale`,
           SUM(g.`ViewSale`) AS `ViewSale`, SUM(g.`ClickSale`) AS `ClickSale`, SUM(g.`ClickSale` + g.`ViewSale`) AS `TotalSale`,
           ROUND(SUM(g.`Click`) * 100 / NULLIF(SUM(g.`Impression`), 0), 2) AS `CTR`,
           ROUND(SUM(g.`ClickSale` + g.`ViewSale`) * 100 / NULLIF(SUM(g.`Click`), 0), 2) AS `ConversionRate`,
           ROUND(SUM(g.`ViewSale`) * 100 / NULLIF(SUM(g.`Impression`), 0), 2) AS `VTR`,
           SUM(g.`CommissionValue`) AS `CommissionValue`, SUM(g.`CommissionValue`) AS `Cost`, MIN(g.`CommissionCurrency`) AS `CommissionCurrency`,
           MIN(g.`CommissionType`) AS `CommissionType`, MIN(g.`CommissionCurrency`) AS `CostCurrency`
    FROM `g`
    GROUP BY g.`Level`, g.`PrimaryId`, g.`SecondaryId`, g.`TertiaryId`, g.`CurrentId`
    ORDER BY g.`Level`, g.`PrimaryId`, g.`SecondaryId`, g.`TertiaryId`;
END //

CREATE PROCEDURE `V4TrackingHistoryLive_GetClientDailyReport`(IN `GROUPING_FRT` VARCHAR(20), IN `GROUPING_SCD` VARCHAR(20), IN `GROUPING_THD` VARCHAR(20),
    IN `SELECTED_GRP` INT, IN `startdate` VARCHAR(10), IN `enddate` VARCHAR(10), IN `programcode` VARCHAR(500), IN `regioncode` VARCHAR(500), IN `clientId` INT)
BEGIN
    CALL `TrackingTreeReport`(1, `GROUPING_FRT`, `GROUPING_SCD`, `GROUPING_THD`, `SELECTED_GRP`, `startdate`, `enddate`, `programcode`, `regioncode`, `clientId`);
END //

CREATE PROCEDURE `V4TrackingHistoryProspective_GetClientDailyReport`(IN `GROUPING_FRT` VARCHAR(20), IN `GROUPING_SCD` VARCHAR(20), IN `GROUPING_THD` VARCHAR(20),
    IN `SELECTED_GRP` INT, IN `startdate` VARCHAR(10), IN `enddate` VARCHAR(10), IN `programcode` VARCHAR(500), IN `regioncode` VARCHAR(500), IN `clientId` INT)
BEGIN
    CALL `TrackingTreeReport`(2, `GROUPING_FRT`, `GROUPING_SCD`, `GROUPING_THD`, `SELECTED_GRP`, `startdate`, `enddate`, `programcode`, `regioncode`, `clientId`);
END //

-- The inventory (retargeting views, clicks and sales) a day, campaign and region over the
-- totaldays days up to enddate; rows startRow..endRow.
CREATE PROCEDURE `TrackingHistoryLive_DailyReport_Partner`(IN `enddate` VARCHAR(10), IN `totaldays` INT, IN `programcode` VARCHAR(500), IN `regioncode` VARCHAR(500),
    IN `networkcode` VARCHAR(500), IN `startRow` INT, IN `endRow` INT, IN `userId` INT)
BEGIN
    SELECT * FROM (
        SELECT ROW_NUMBER() OVER (ORDER BY t.`ReportDate` DESC, t.`ProgramName`, t.`RegionName`) AS `RowNo`,
               t.`ReportDate`, t.`ProgramName`, t.`RegionName`, SUM(t.`Impression`) AS `AdImpression`, SUM(t.`Click`) AS `TotalClick`,
               ROUND(SUM(t.`Click`) * 100 / NULLIF(SUM(t.`Impression`), 0), 2) AS `CTR`, SUM(t.`CommissionValue`) AS `Cost`,
               SUM(t.`ViewSale`) AS `ViewSale`, SUM(t.`ClickSale`) AS `isClickSale`, SUM(t.`ClickSale` + t.`ViewSale`) AS `Sale`,
               MIN(t.`CommissionCurrency`) AS `CurrencyCode`
        FROM `TrackingHistoryDaily` t
        WHERE t.`UserId` = `userId` AND t.`TrackingType` = 1
          AND t.`ReportDate` BETWEEN STR_TO_DATE(`enddate`, '%m/%d/%Y') - INTERVAL `totaldays` DAY AND STR_TO_DATE(`enddate`, '%m/%d/%Y')
          AND (`programcode` = '' OR FIND_IN_SET(t.`ProgramCode`, `programcode`) > 0)
          AND (`regioncode` = '' OR FIND_IN_SET(t.`RegionCode`, `regioncode`) > 0)
          AND (`networkcode` = '' OR FIND_IN_SET(t.`NetworkCode`, `networkcode`) > 0)
        GROUP BY t.`ReportDate`, t.`ProgramName`, t.`RegionName`
    ) r
    WHERE r.`RowNo` > `startRow` AND r.`RowNo` <= `endRow`;
END //

-- The account details and password of a user.
CREATE PROCEDURE `Users_Update`(IN `Password` VARCHAR(255), IN `Name` VARCHAR(255), IN `Email` VARCHAR(255), IN `Phone` VARCHAR(255),
    IN `AddedUser` INT, IN `UserId` INT)
BEGIN
    UPDATE `Users` u
    SET u.`Password` = `Password`, u.`Name` = `Name`, u.`Email` = `Email`, u.`Phone` = `Phone`, u.`AddedUser` = `AddedUser`, u.`UpdatedDate` = NOW()
    WHERE u.`UserId` = `UserId`;
END //

DELIMITER ;
