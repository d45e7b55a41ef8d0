-- DataRegister: the registrations saved by AccessData.Set_Register.
CREATE TABLE Register (
    bitAttending BIT NOT NULL,
    vchType NVARCHAR(255) NOT NULL,
    vchFisrtName NVARCHAR(255) NOT NULL,
    vchFamilyName NVARCHAR(255) NOT NULL,
    vchParticipantType NVARCHAR(255) NOT NULL,
    vchUnit NVARCHAR(255) NOT NULL,
    vchAssociateCost NVARCHAR(255) NOT NULL,
    vchSiteCode NVARCHAR(255) NOT NULL,
    vchTel NVARCHAR(255) NOT NULL,
    vchMobile NVARCHAR(255) NOT NULL,
    vchCompanyMail NVARCHAR(255) NOT NULL,
    vchSpecialDietary NVARCHAR(255) NOT NULL,
    bitDinner2Sep BIT NOT NULL,
    vchAirline NVARCHAR(255) NOT NULL,
    vchFligthNoArrival NVARCHAR(255) NOT NULL,
    vchOriginArrival NVARCHAR(255) NOT NULL,
    datDateArrival DATETIME NOT NULL,
    vchTimeArrival NVARCHAR(255) NOT NULL,
    vchDestinationArrival NVARCHAR(255) NOT NULL,
    datDateDepature DATETIME NOT NULL,
    vchAirlineDepature NVARCHAR(255) NOT NULL,
    vchOriginDepature NVARCHAR(255) NOT NULL,
    vchTimeDepature NVARCHAR(255) NOT NULL,
    vchFilgthNoDepature NVARCHAR(255) NOT NULL,
    vchDestinationDepature NVARCHAR(255) NOT NULL,
    vchRoomPreference NVARCHAR(255) NOT NULL,
    datCheckInDate DATETIME NOT NULL,
    datCheckOutDate DATETIME NOT NULL,
    datFalta DATETIME NOT NULL
)
GO

CREATE PROCEDURE stp_insert_Register
    @bitAttending BIT,
    @vchType NVARCHAR(255),
    @vchFisrtName NVARCHAR(255),
    @vchFamilyName NVARCHAR(255),
    @vchParticipantType NVARCHAR(255),
    @vchUnit NVARCHAR(255),
    @vchAssociateCost NVARCHAR(255),
    @vchSiteCode NVARCHAR(255),
    @vchTel NVARCHAR(255),
    @vchMobile NVARCHAR(255),
    @vchCompanyMail NVARCHAR(255),
    @vchSpecialDietary NVARCHAR(255),
    @bitDinner2Sep BIT,
    @vchAirline NVARCHAR(255),
    @vchFligthNoArrival NVARCHAR(255),
    @vchOriginArrival NVARCHAR(255),
    @datDateArrival DATETIME,
    @vchTimeArrival NVARCHAR(255),
    @vchDestinationArrival NVARCHAR(255),
    @datDateDepature DATETIME,
    @vchAirlineDepature NVARCHAR(255),
    @vchOriginDepature NVARCHAR(255),
    @vchTimeDepature NVARCHAR(255),
    @vchFilgthNoDepature NVARCHAR(255),
    @vchDestinationDepature NVARCHAR(255),
    @vchRoomPreference NVARCHAR(255),
    @datCheckInDate DATETIME,
    @datCheckOutDate DATETIME,
    @datFalta DATETIME
AS
BEGIN
    INSERT INTO Register (bitAttending, vchType, vchFisrtName, vchFamilyName, vchParticipantType, vchUnit, vchAssociateCost, vchSiteCode, vchTel, vchMobile, vchCompanyMail, vchSpecialDietary, bitDinner2Sep, vchAirline, vchFligthNoArrival, vchOriginArrival, datDateArrival, vchTimeArrival, vchDestinationArrival, datDateDepature, vchAirlineDepature, vchOriginDepature, vchTimeDepature, vchFilgthNoDepature, vchDestinationDepature, vchRoomPreference, datCheckInDate, datCheckOutDate, datFalta)
    VALUES (@bitAttending, @vchType, @vchFisrtName, @vchFamilyName, @vchParticipantType, @vchUnit, @vchAssociateCost, @vchSiteCode, @vchTel, @vchMobile, @vchCompanyMail, @vchSpecialDietary, @bitDinner2Sep, @vchAirline, @vchFligthNoArrival, @vchOriginArrival, @datDateArrival, @vchTimeArrival, @vchDestinationArrival, @datDateDepature, @vchAirlineDepature, @vchOriginDepature, @vchTimeDepature, @vchFilgthNoDepature, @vchDestinationDepature, @vchRoomPreference, @datCheckInDate, @datCheckOutDate, @datFalta)
END
GO
