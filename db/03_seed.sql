-- Seed data. Passwords are CryptoManager cipher text (AES, key from the CryptoKey app setting):
-- demo/demo123, mivevo/mivevo123, unishop/uni123, ixvonex/ixv123, partner_shop/partner123, multi/multi123.
INSERT INTO `Users` (`UserId`, `UserTypeId`, `UserType`, `UserName`, `Password`, `Name`, `Email`, `Phone`, `RegDate`, `StatusId`, `Prosp`, `Retarget`, `display`, `IsPopUp`, `Branding`, `Pop`) VALUES
(1001, 3, 'Client', 'demo', '7ntGvqzDpZ3+Kyrh5tCdpg==', 'Demo Shop', 'demo@shop.example', '+49 30 1234567', '2024-01-01', 1, 1, 1, 1, 1, 0, 0),
(570, 3, 'Client', 'mivevo', 'YwPGogUjquPH0mFQR/8ixw==', 'Mivevo', 'team@mivevo.example', '+971 4 1234567', '2024-01-01', 1, 1, 1, 1, 0, 1, 1),
(12349, 3, 'Client', 'unishop', 'gvGNORDq078wT6hNGYB1vA==', 'Uni Shop', 'info@unishop.example', '+33 1 23456789', '2024-01-01', 1, 0, 1, 1, 0, 0, 0),
(12991, 3, 'Client', 'ixvonex', '1igo8dwNEO1WtX9GpP3DBw==', 'Ixvonex', 'ads@ixvonex.example', '+966 11 1234567', '2024-01-01', 1, 0, 1, 0, 0, 0, 0),
(1002, 3, 'Client', 'partner_shop', 'NSfKSSRpxJIDPNG8R8MgFg==', 'Partner Shop', 'partner@shop.example', '+44 20 12345678', '2024-01-01', 1, 0, 1, 0, 1, 0, 0),
(1059, 3, 'Client', 'multi', 'yspb7o0/m8SwJUjsPppjyg==', 'Multi Region', 'multi@shop.example', '+1 212 5550100', '2024-01-01', 1, 0, 1, 0, 0, 0, 0);

INSERT INTO `RegionMaster` (`RegionCode`, `RegionName`, `CurrencyCode`) VALUES
('AE', 'UNITED ARAB EMIRATES', 'AED'), ('DE', 'GERMANY', 'EUR'), ('FR', 'FRANCE', 'EUR'),
('GB', 'UNITED KINGDOM', 'GBP'), ('IN', 'INDIA', 'INR'), ('US', 'UNITED STATES', 'USD');

INSERT INTO `ProgramMaster` (`ProgramCode`, `ProgramName`) VALUES
('laz', 'LAZ SHOP'), ('lzh', 'LAZ HOME'), ('uni', 'UNI SHOP'), ('abb', 'ABB STORE');

INSERT INTO `Client` (`ID`, `ProgramCode`, `RegionCode`, `NetworkCode`, `Activate`, `IsPremiumChannel`) VALUES
(1, 'laz', 'DE', 'net01', 1, 0), (2, 'laz', 'FR', 'net01', 1, 0), (3, 'lzh', 'GB', 'net02', 1, 0),
(4, 'uni', 'FR', 'net01', 1, 0), (5, 'abb', 'AE', 'net03', 1, 0);
