CREATE TABLE TAB_ANLAGENEINSTELLUNG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_ZEITZONE uniqueidentifier,
    ANLAGE_TYPE int NOT NULL,
    BERECHTIGUNGSGUELTIGKEIT_TYPE int NOT NULL,
    STUNDEN int,
    UHRZEIT nvarchar,
    TAGE int,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_ANWESENHEITSBEREICH (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    ISSYSTEM bit NOT NULL,
    ISVISIBLE_DASHBOARD bit NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_BESUCH (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NACHNAME nvarchar,
    VORNAME nvarchar,
    FIRMA nvarchar,
    REFID_PERSON uniqueidentifier NOT NULL,
    CHECKIN_TIMESTAMP datetime,
    CHECKOUT_TIMESTAMP datetime,
    CHECKIN_USER nvarchar,
    CHECKOUT_USER nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    REFID_ZUTRITTSPROFIL uniqueidentifier NOT NULL,
    GUELTIGVON datetime NOT NULL,
    GUELTIGBIS datetime NOT NULL
);

CREATE TABLE TAB_BETRIEBSMODUS (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_ZEITZONE uniqueidentifier NOT NULL,
    BETRIEBSMODUS int NOT NULL,
    GUELTIGVON datetime,
    GUELTIGBIS datetime,
    REFID_EINGANG uniqueidentifier,
    REFID_EINGANGGRUPPE uniqueidentifier,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_DORDALIX_AUSWEISINFORMATIONEN (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    KEYIDHEXSTRING nvarchar,
    UID nvarchar,
    KEYGENERATION int NOT NULL,
    PROJECTCODE int NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    ANZEIGENAME nvarchar,
    MANDANTTOKEN nvarchar
);

CREATE TABLE TAB_EINGANG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    KUERZEL nvarchar,
    FARBE nvarchar,
    POSITION int,
    REFID_TUERCONTROLLER uniqueidentifier,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    EINGANGTOKEN nvarchar,
    NUMMER int,
    REFID_ANWESENHEITSBEREICH uniqueidentifier,
    REFID_BUCHUNGAKTION uniqueidentifier,
    TYP nvarchar,
    BESCHREIBUNG nvarchar
);

CREATE TABLE TAB_EINGANGGRUPPE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    KUERZEL nvarchar,
    POSITION int,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    FARBE nvarchar,
    NUMMER int,
    EINGANGGRUPPETOKEN nvarchar,
    TYP nvarchar
);

CREATE TABLE TAB_EINGANG_EINGANGGRUPPE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_EINGANG uniqueidentifier NOT NULL,
    REFID_EINGANGGRUPPE uniqueidentifier NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_EREIGNIS (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    EREIGNIS_DATETIME datetime NOT NULL,
    EREIGNIS_TYPE int NOT NULL,
    REFID_PERSON uniqueidentifier,
    REFID_EINGANG uniqueidentifier,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    IDENTMEDIUMTOKEN nvarchar,
    IDENTITYTOKEN nvarchar,
    EINGANGTOKEN nvarchar,
    PERSONTOKEN nvarchar,
    INSERT_DATETIME datetime,
    REFTOKEN_DATASTORE nvarchar,
    REFTOKEN_SERVICE nvarchar,
    IS_MANUAL bit NOT NULL,
    REFID_ANWESENHEITSBEREICH uniqueidentifier
);

CREATE TABLE TAB_EREIGNIS_RAW_STATUS (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    MAX_SENDED_DATETIME datetime NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier,
    SERVICETOKEN nvarchar
);

CREATE TABLE TAB_GERAETE_SYNC (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    IS_SYNC_REQUIRED bit NOT NULL
);

CREATE TABLE TAB_KALENDER (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    ISSTANDARD bit NOT NULL
);

CREATE TABLE TAB_KALENDER_TAG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    DATUM datetime NOT NULL,
    NAME nvarchar,
    REFID_SONDERTAG uniqueidentifier NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    REFID_KALENDER uniqueidentifier NOT NULL
);

CREATE TABLE TAB_MANDANT (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    KURZNAME nvarchar,
    MANDANTTOKEN nvarchar,
    ISACTIVE bit NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    PERSONDISPLAYPATTERN nvarchar
);

CREATE TABLE TAB_PERSON (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    PERSONALNUMMER nvarchar,
    REFTOKEN_PERSON nvarchar,
    NACHNAME nvarchar,
    VORNAME nvarchar,
    EINTRITT datetime,
    AUSTRITT datetime,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    ISACTIVE bit NOT NULL,
    ISIGNOREZUTRITTSWDHVERZOEGERUNG bit NOT NULL,
    ANREDE nvarchar,
    TITEL nvarchar
);

CREATE TABLE TAB_PERSON_ANWESENHEITCHECKIN (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_PERSON uniqueidentifier NOT NULL,
    CHECKIN datetime NOT NULL,
    CHECKOUT datetime,
    NAME nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_PERSON_ANWESENHEITSBEREICH (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    EREIGNIS_DATETIME datetime NOT NULL,
    REFID_PERSON uniqueidentifier NOT NULL,
    REFID_ANWESENHEITSBEREICH uniqueidentifier,
    IS_MANUAL bit NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_PERSON_OFFLINEEINSTELLUNG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_PERSON uniqueidentifier NOT NULL,
    BERECHTIGUNGSGUELTIGKEIT_TYP int NOT NULL,
    BERECHTIGUNGSGUELTIGKEIT_DAUER bigint,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    REFID_ZEITZONE uniqueidentifier,
    ZEITZONE_TYP int NOT NULL
);

CREATE TABLE TAB_PERSON_PERSONENGRUPPE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_PERSON uniqueidentifier NOT NULL,
    GRUPPENNAME nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    GRUPPENCATEGORY nvarchar
);

CREATE TABLE TAB_PERSON_ZUTRITTSPROFIL (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_PERSON uniqueidentifier NOT NULL,
    REFID_ZUTRITTSPROFIL uniqueidentifier NOT NULL,
    GUELTIGVON datetime,
    GUELTIGBIS datetime,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_RSAKEYVERWALTUNG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    "KEY" nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_SONDERTAG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    TYPE int NOT NULL,
    FARBE_VORDERGRUND nvarchar,
    FARBE_HINTERGRUND nvarchar,
    SYMBOL nvarchar
);

CREATE TABLE TAB_SYSTEM (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    DB_SCHEMA_VERSION nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_TUERCONTROLLER (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    MONTAGEORT nvarchar,
    POSITION int,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    REFID_KALENDER uniqueidentifier,
    TUERCONTROLLERTOKEN nvarchar,
    TYPCATEGORIE nvarchar,
    REFTOKEN_MAT nvarchar,
    FIRMWAREVERSION nvarchar,
    SCHEMAVERSION nvarchar,
    ISPROGRAMMIERSTATION bit NOT NULL,
    HOST nvarchar,
    LAST_CONNECTION datetime,
    EXTERNALTOKEN nvarchar
);

CREATE TABLE TAB_TUERCONTROLLER_STATE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_TUERCONTROLLER uniqueidentifier NOT NULL,
    SCHEMAVERSION nvarchar,
    FIRMWAREVERSION nvarchar,
    HOSTADRESS nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    EXTERNALTOKEN nvarchar
);

CREATE TABLE TAB_VERWALTUNGSBEREICH (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    KUERZEL nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_VERWALTUNGSBEREICH_EINGANG (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_VERWALTUNGSBEREICH uniqueidentifier NOT NULL,
    REFID_EINGANG uniqueidentifier,
    REFID_EINGANGGRUPPE uniqueidentifier,
    SORTIERINDEX int NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL
);

CREATE TABLE TAB_ZEITLINIE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_ZEITZONE uniqueidentifier NOT NULL,
    VON nvarchar,
    BIS nvarchar,
    WOCHENTAGE int NOT NULL,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    SONDERTAGE int NOT NULL,
    TYP nvarchar
);

CREATE TABLE TAB_ZEITZONE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    TYP nvarchar
);

CREATE TABLE TAB_ZUTRITTSPROFIL (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    NAME nvarchar,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    KUERZEL nvarchar
);

CREATE TABLE TAB_ZUTRITTSPROFIL_EINGANG_ZEITZONE (
    ID uniqueidentifier NOT NULL PRIMARY KEY,
    REFID_ZEITZONE uniqueidentifier NOT NULL,
    REFID_EINGANG uniqueidentifier,
    REFID_EINGANGGRUPPE uniqueidentifier,
    S_LASTCHANGE datetime NOT NULL,
    S_LASTMODIFIER nvarchar,
    S_COMMENT nvarchar,
    S_REFID_MANDANT uniqueidentifier NOT NULL,
    REFID_ZUTRITTSPROFIL uniqueidentifier NOT NULL
);

INSERT INTO TAB_MANDANT (ID, NAME, KURZNAME, MANDANTTOKEN, ISACTIVE, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, PERSONDISPLAYPATTERN)
VALUES ('b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 'InitialMandant', 'INI', 'InitialMandant', 1, '2024-01-01 00:00:00', 'ZK.Service', 'Vorlage-Mandant', 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', '{0}, {1}');

INSERT INTO TAB_SYSTEM (ID, DB_SCHEMA_VERSION, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT)
VALUES ('d5b41822-0bd2-451a-a757-69241ad28e68', '1.0', '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f');

INSERT INTO TAB_SONDERTAG (ID, NAME, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, TYPE, FARBE_VORDERGRUND, FARBE_HINTERGRUND, SYMBOL)
VALUES ('feaa869d-f31c-447e-8007-d11189cf5f33', 'Feiertag', '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 1, '#FFFFFF', '#C00000', 'F');
INSERT INTO TAB_SONDERTAG (ID, NAME, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, TYPE, FARBE_VORDERGRUND, FARBE_HINTERGRUND, SYMBOL)
VALUES ('3b844019-0375-45a7-84ba-719ad4381b0c', 'Halber Feiertag (Heiligabend und Silvester)', '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 2, '#000000', '#FFC000', 'H');

INSERT INTO TAB_ZEITZONE (ID, NAME, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, TYP)
VALUES ('2bf0977f-ab69-401e-a5e5-628294d74c20', 'Immer', '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 'IMMER');
INSERT INTO TAB_ZEITZONE (ID, NAME, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, TYP)
VALUES ('57c0615a-bf60-47bd-8d25-706b1cd7e559', 'Nie', '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 'NIE');
INSERT INTO TAB_ZEITZONE (ID, NAME, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, TYP)
VALUES ('215a1a3a-57fa-4a8f-bf01-791b1712b128', 'Werktags', '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 'CUSTOM');

INSERT INTO TAB_ZEITLINIE (ID, REFID_ZEITZONE, VON, BIS, WOCHENTAGE, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, SONDERTAGE, TYP)
VALUES ('f6b3a9b4-9539-4afc-aa57-cab08e88a78d', '2bf0977f-ab69-401e-a5e5-628294d74c20', '00:00:00', '23:59:59', 127, '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 255, 'IMMER');
INSERT INTO TAB_ZEITLINIE (ID, REFID_ZEITZONE, VON, BIS, WOCHENTAGE, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, SONDERTAGE, TYP)
VALUES ('3669ecd7-70d7-4e9f-afd3-9856169562ab', '57c0615a-bf60-47bd-8d25-706b1cd7e559', '00:00:00', '00:00:00', 0, '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 0, 'NIE');
INSERT INTO TAB_ZEITLINIE (ID, REFID_ZEITZONE, VON, BIS, WOCHENTAGE, S_LASTCHANGE, S_LASTMODIFIER, S_COMMENT, S_REFID_MANDANT, SONDERTAGE, TYP)
VALUES ('5c80b92e-ea12-42b7-bba7-4eed6524e0be', '215a1a3a-57fa-4a8f-bf01-791b1712b128', '06:00:00', '20:00:00', 62, '2024-01-01 00:00:00', 'ZK.Service', NULL, 'b0e884ce-89f5-4bd3-8b28-6f89ca880b8f', 0, 'CUSTOM');
