-- Seed data. Passwords are CryptoManager cipher text (AES, key from the CryptoKey app setting):
-- demo/demo123, mivevo/mivevo123, unishop/uni123, ixvonex/ixv123, partner_shop/partner123, multi/multi123,
-- account_shop/account123.
INSERT INTO `Users` (`UserId`, `UserTypeId`, `UserType`, `UserName`, `Password`, `Name`, `Email`, `Phone`, `RegDate`, `StatusId`, `Prosp`, `Retarget`, `display`, `IsPopUp`, `Branding`, `Pop`) VALUES
(1001, 3, 'Client', 'demo', '7ntGvqzDpZ3+Kyrh5tCdpg==', 'Demo Shop', 'demo@shop.example', '+49 30 1234567', '2024-01-01', 1, 1, 1, 1, 1, 0, 0),
(570, 3, 'Client', 'mivevo', 'YwPGogUjquPH0mFQR/8ixw==', 'Mivevo', 'team@mivevo.example', '+971 4 1234567', '2024-01-01', 1, 1, 1, 1, 0, 1, 1),
(12349, 3, 'Client', 'unishop', 'gvGNORDq078wT6hNGYB1vA==', 'Uni Shop', 'info@unishop.example', '+33 1 23456789', '2024-01-01', 1, 0, 1, 1, 0, 0, 0),
(12991, 3, 'Client', 'ixvonex', '1igo8dwNEO1WtX9GpP3DBw==', 'Ixvonex', 'ads@ixvonex.example', '+966 11 1234567', '2024-01-01', 1, 0, 1, 0, 0, 0, 0),
(1002, 3, 'Client', 'partner_shop', 'NSfKSSRpxJIDPNG8R8MgFg==', 'Partner Shop', 'partner@shop.example', '+44 20 12345678', '2024-01-01', 1, 0, 1, 0, 1, 0, 0),
(1059, 3, 'Client', 'multi', 'yspb7o0/m8SwJUjsPppjyg==', 'Multi Region', 'multi@shop.example', '+1 212 5550100', '2024-01-01', 1, 0, 1, 0, 0, 0, 0),
(1003, 3, 'Client', 'account_shop', 'RHcpr6m/xe3/gXBS6ghrrQ==', 'Account Shop', 'account@shop.example', '+49 40 7654321', '2024-01-01', 1, 1, 1, 0, 0, 0, 0);

INSERT INTO `RegionMaster` (`RegionCode`, `RegionName`, `CurrencyCode`) VALUES
('AE', 'UNITED ARAB EMIRATES', 'AED'), ('DE', 'GERMANY', 'EUR'), ('FR', 'FRANCE', 'EUR'),
('GB', 'UNITED KINGDOM', 'GBP'), ('IN', 'INDIA', 'INR'), ('US', 'UNITED STATES', 'USD');

INSERT INTO `ProgramMaster` (`ProgramCode`, `ProgramName`) VALUES
('laz', 'LAZ SHOP'), ('lzh', 'LAZ HOME'), ('uni', 'UNI SHOP'), ('abb', 'ABB STORE');

INSERT INTO `Client` (`ID`, `ProgramCode`, `RegionCode`, `NetworkCode`, `Activate`, `IsPremiumChannel`) VALUES
(1, 'laz', 'DE', 'net01', 1, 0), (2, 'laz', 'FR', 'net01', 1, 0), (3, 'lzh', 'GB', 'net02', 1, 0),
(4, 'uni', 'FR', 'net01', 1, 0), (5, 'abb', 'AE', 'net03', 1, 0);

-- Sales of the last 40 days, one to three a day for each account (65 is the sales source of 570).
INSERT INTO `TransactionSales` (`UserId`, `SalesDate`, `ProgramCode`, `ProgramName`, `RegionCode`, `RegionName`, `NetworkCode`, `SubId`, `IP`, `OrderId`, `Amount`, `CurrencyCode`, `Commission`, `CustomerType`, `ConversionTime`)
WITH RECURSIVE `d`(`n`) AS (SELECT 0 UNION ALL SELECT `n` + 1 FROM `d` WHERE `n` < 39),
`k`(`i`) AS (SELECT 0 UNION ALL SELECT `i` + 1 FROM `k` WHERE `i` < 2)
SELECT `a`.`UserId`, CURDATE() - INTERVAL `d`.`n` DAY + INTERVAL (9 + `k`.`i` * 4) HOUR, `a`.`ProgramCode`, `a`.`ProgramName`, `a`.`RegionCode`, `a`.`RegionName`,
       'net01', CONCAT('sub', MOD(`d`.`n`, 4)), '10.0.0.1', CONCAT('S', `a`.`UserId`, '-', `d`.`n`, '-', `k`.`i`),
       25 + MOD(`d`.`n` * 37 + `k`.`i` * 53 + `a`.`UserId`, 180), `a`.`Currency`, ROUND((25 + MOD(`d`.`n` * 37 + `k`.`i` * 53 + `a`.`UserId`, 180)) * 0.08, 2),
       IF(MOD(`d`.`n` + `k`.`i`, 3) = 0, 'New', 'Returning'), 1 + MOD(`d`.`n` * 7 + `k`.`i` * 3, 9)
FROM `d` JOIN `k` ON `k`.`i` <= MOD(`d`.`n`, 3)
CROSS JOIN (SELECT 1001 AS `UserId`, 'laz' AS `ProgramCode`, 'LAZ SHOP' AS `ProgramName`, 'DE' AS `RegionCode`, 'GERMANY' AS `RegionName`, 'EUR' AS `Currency`
            UNION ALL SELECT 65, 'laz', 'LAZ SHOP', 'AE', 'UNITED ARAB EMIRATES', 'AED'
            UNION ALL SELECT 12349, 'uni', 'UNI SHOP', 'FR', 'FRANCE', 'EUR'
            UNION ALL SELECT 1002, 'laz', 'LAZ SHOP', 'GB', 'UNITED KINGDOM', 'GBP') AS `a`;

-- Report columns of every report kind, for each seed account and channel (3, 65, 601 and 828 are 570's sources).
INSERT INTO `ReportConfiguration` (`Id`, `UserId`, `ChannelId`, `ReportType`, `ColumnOrder`, `ColumnName`, `ColumnIndex`, `ColumnKey`, `ColumnStatus`, `TextAlignment`, `ColumnLabel`, `ColumnWidth`, `DateAdded`)
SELECT ROW_NUMBER() OVER (ORDER BY `u`.`UserId`, `c`.`ChannelId`, `t`.`ReportType`, `t`.`ColumnOrder`), `u`.`UserId`, `c`.`ChannelId`, `t`.`ReportType`, `t`.`ColumnOrder`,
       `t`.`ColumnIndex`, `t`.`ColumnIndex`, `t`.`ColumnOrder` = 1, 0, IF(`t`.`ColumnOrder` = 1, 'left', 'right'), `t`.`ColumnLabel`, 100, CURDATE()
FROM (SELECT 1001 AS `UserId` UNION ALL SELECT 570 UNION ALL SELECT 3 UNION ALL SELECT 65 UNION ALL SELECT 601 UNION ALL SELECT 828
      UNION ALL SELECT 12349 UNION ALL SELECT 12991 UNION ALL SELECT 1002 UNION ALL SELECT 1059) AS `u`
CROSS JOIN (SELECT 1 AS `ChannelId` UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5) AS `c`
CROSS JOIN (
          SELECT 'Default' AS `ReportType`, 1 AS `ColumnOrder`, 'Name' AS `ColumnIndex`, 'Date' AS `ColumnLabel`
UNION ALL SELECT 'Default', 2, 'Impression', 'Views' UNION ALL SELECT 'Default', 3, 'Clicks', 'Clicks' UNION ALL SELECT 'Default', 4, 'CTR', 'CTR'
UNION ALL SELECT 'Default', 5, 'PCSale', 'Post Click Sales' UNION ALL SELECT 'Default', 6, 'PVSale', 'Post View Sales'
UNION ALL SELECT 'Default', 7, 'TotalSales', 'Total Sales' UNION ALL SELECT 'Default', 8, 'CR', 'CR' UNION ALL SELECT 'Default', 9, 'VTR', 'VTR'
UNION ALL SELECT 'Default', 10, 'Cost', 'Cost'
UNION ALL SELECT 'Sales', 1, 'Date', 'Date' UNION ALL SELECT 'Sales', 2, 'ProgramName', 'Campaign' UNION ALL SELECT 'Sales', 3, 'RegionName', 'Region'
UNION ALL SELECT 'Sales', 4, 'OrderId', 'Order Id' UNION ALL SELECT 'Sales', 5, 'Amount', 'Amount' UNION ALL SELECT 'Sales', 6, 'TimeToConversion', 'Time to Conversion'
UNION ALL SELECT 'Sales', 7, 'CommissionType', 'Commission Type' UNION ALL SELECT 'Sales', 8, 'Commission', 'Commission' UNION ALL SELECT 'Sales', 9, 'CostCurrency', 'Currency'
UNION ALL SELECT 'ViewSale', 1, 'Date', 'Date' UNION ALL SELECT 'ViewSale', 2, 'ProgramName', 'Campaign' UNION ALL SELECT 'ViewSale', 3, 'RegionName', 'Region'
UNION ALL SELECT 'ViewSale', 4, 'OrderId', 'Order Id' UNION ALL SELECT 'ViewSale', 5, 'Amount', 'Amount' UNION ALL SELECT 'ViewSale', 6, 'CustomerType', 'Customer Type'
UNION ALL SELECT 'ViewSale', 7, 'Commission', 'Commission' UNION ALL SELECT 'ViewSale', 8, 'CostCurrency', 'Currency'
UNION ALL SELECT 'Inventory', 1, 'Name', 'Date' UNION ALL SELECT 'Inventory', 2, 'Domain', 'Domain' UNION ALL SELECT 'Inventory', 3, 'Impression', 'Views'
UNION ALL SELECT 'Inventory', 4, 'Clicks', 'Clicks' UNION ALL SELECT 'Inventory', 5, 'CTR', 'CTR' UNION ALL SELECT 'Inventory', 6, 'PCSale', 'Post Click Sales'
UNION ALL SELECT 'Inventory', 7, 'PVSale', 'Post View Sales' UNION ALL SELECT 'Inventory', 8, 'Sales', 'Sales' UNION ALL SELECT 'Inventory', 9, 'CR', 'CR'
UNION ALL SELECT 'Commission', 1, 'Name', 'Region'
) AS `t`;

-- Tracking figures of the last 40 days (3 and 65 are 570's sources).
INSERT INTO `TrackingHistoryDaily` (`UserId`, `TrackingType`, `ReportDate`, `ProgramCode`, `ProgramName`, `RegionCode`, `RegionName`, `NetworkCode`,
    `Impression`, `Click`, `ClickSale`, `ViewSale`, `Basket`, `Product`, `Checkout`, `SaleCommission`, `CommissionValue`, `CommissionCurrency`, `CommissionType`)
WITH RECURSIVE `d`(`n`) AS (SELECT 0 UNION ALL SELECT `n` + 1 FROM `d` WHERE `n` < 39)
SELECT `a`.`UserId`, `a`.`TrackingType`, CURDATE() - INTERVAL `d`.`n` DAY, `a`.`ProgramCode`, `a`.`ProgramName`, `r`.`RegionCode`, `r`.`RegionName`, IF(MOD(`d`.`n`, 2) = 0, 'net01', 'net02'),
       `a`.`Base` / `r`.`Share` + MOD(`d`.`n` * 131 + `a`.`UserId`, 400), (`a`.`Base` / `r`.`Share`) / 50 + MOD(`d`.`n` * 17, 30),
       MOD(`d`.`n` * 7 + `r`.`Share`, 4), MOD(`d`.`n` * 3 + `a`.`TrackingType`, 3), 20 + MOD(`d`.`n` * 11, 25), 60 + MOD(`d`.`n` * 13, 50), 5 + MOD(`d`.`n` * 5, 9),
       MOD(`d`.`n` * 7 + `r`.`Share`, 4) * 4.5, ((`a`.`Base` / `r`.`Share`) / 50 + MOD(`d`.`n` * 17, 30)) * 0.25, `a`.`Currency`, 'CPC'
FROM `d`
CROSS JOIN (SELECT 1001 AS `UserId`, 1 AS `TrackingType`, 'laz' AS `ProgramCode`, 'LAZ SHOP' AS `ProgramName`, 'EUR' AS `Currency`, 6000 AS `Base`
            UNION ALL SELECT 1001, 4, 'laz', 'LAZ SHOP', 'EUR', 8000
            UNION ALL SELECT 1001, 4, 'lzh', 'LAZ HOME', 'EUR', 3000
            UNION ALL SELECT 3, 1, 'laz', 'LAZ SHOP', 'AED', 5000
            UNION ALL SELECT 3, 4, 'laz', 'LAZ SHOP', 'AED', 7000
            UNION ALL SELECT 1001, 2, 'laz', 'LAZ SHOP', 'EUR', 5000
            UNION ALL SELECT 65, 2, 'laz', 'LAZ SHOP', 'AED', 4000
            UNION ALL SELECT 12349, 1, 'uni', 'UNI SHOP', 'EUR', 3000
            UNION ALL SELECT 12349, 4, 'uni', 'UNI SHOP', 'EUR', 4000) AS `a`
CROSS JOIN (SELECT 'DE' AS `RegionCode`, 'GERMANY' AS `RegionName`, 1 AS `Share` UNION ALL SELECT 'FR', 'FRANCE', 2) AS `r`;
