-- Stored procedures the portal calls through DataManager (Repository/CommonRepository.cs).
DELIMITER //

CREATE PROCEDURE `Client_UpdatePopUpStatus`(IN `UserId` INT, IN `Status` INT)
BEGIN
    UPDATE `Users` u SET u.`IsPopUp` = `Status` WHERE u.`UserId` = `UserId`;
END //

DELIMITER ;
