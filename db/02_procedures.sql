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

DELIMITER ;
