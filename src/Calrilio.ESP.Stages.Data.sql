-- Calrilio ESP calculator stage database: schema + sample stages (build: sqlite3 Calrilio.ESP.Stages.Data.sqlite < Calrilio.ESP.Stages.Data.sql)
DROP TABLE IF EXISTS Stage;
DROP TABLE IF EXISTS Serie;
DROP TABLE IF EXISTS Shaft;
DROP TABLE IF EXISTS version;
DROP TABLE IF EXISTS DefinitionStage;
DROP TABLE IF EXISTS DataSelection;
BEGIN;
CREATE TABLE Stage (Stage TEXT, StageEn TEXT, Serie TEXT, QNominal INTEGER, QAllowedMin INTEGER, QAllowedMax INTEGER, QRecomendedMin INTEGER, QRecomendedMax INTEGER, Frequency INTEGER, Hz INTEGER, HPoly0 REAL, HPoly1 REAL, HPoly2 REAL, HPoly3 REAL, HPoly4 REAL, HPoly5 REAL, HPoly6 REAL, HPoly7 REAL, HPoly8 REAL, HPoly9 REAL, HPoly10 REAL, NPoly0 REAL, NPoly1 REAL, NPoly2 REAL, NPoly3 REAL, NPoly4 REAL, NPoly5 REAL, NPoly6 REAL, NPoly7 REAL, NPoly8 REAL, NPoly9 REAL, EPoly0 REAL, EPoly1 REAL, EPoly2 REAL, EPoly3 REAL, EPoly4 REAL, EPoly5 REAL, EPoly6 REAL, EPoly7 REAL, EPoly8 REAL, EPoly9 REAL, ShaftDiam REAL, IsEnergoefficient BOOLEAN);
CREATE TABLE Serie (Serie TEXT, DiamMM REAL, SerieUS TEXT);
CREATE TABLE Shaft (ShaftDiamMM REAL, MPa INTEGER, Wflat REAL, WEvolvent REAL);
CREATE TABLE version (date TEXT);
CREATE TABLE DefinitionStage (Stage TEXT, StageBase TEXT);
CREATE TABLE DataSelection (Stage TEXT, StageMaterial TEXT, StageMaterial_en TEXT, CorrosionResistance TEXT, CorrosionResistance_en TEXT, ContentTSS TEXT, ContentTSS_en TEXT, ThrustBearingLocation TEXT, TypeOfAssembly TEXT, TypeOfAssembly_en TEXT, NumberOfStagesInSection INTEGER, SectionLength REAL, Modification BOOLEAN);
INSERT INTO version VALUES ('2026-11-30');
INSERT INTO Serie VALUES ('5',92,'338'),('5А',103,'400');
INSERT INTO Shaft VALUES (17,590,42,55),(17,785,56,73),(17,980,70,91),(20,590,68,89),(20,785,91,119),(20,980,114,148);
-- Polynomials in Q (m3/day) at 2910 rpm: head/stage m, power/stage W (1000 kg/m3), efficiency %
INSERT INTO Stage VALUES
('ЭЦН5-60','TD460','5',60,25,85,40,75,2910,50,5.67,0.007,-0.000525,0,0,0,0,0,0,0,0,47.6875,0.198697916667,0,0,0,0,0,0,0,0,0,1.35005724631,-0.00397965661729,-0.000106642694368,3.87829777451e-07,-8.6018441421e-10,0,0,0,0,17,0),
('ЭЦН5-125','TD800','5',125,50,175,80,155,2910,50,5.719,0.004128,-0.00012384,0,0,0,0,0,0,0,0,85.0041852679,0.191804315476,0,0,0,0,0,0,0,0,0,0.763936930049,-0.0011794542649,-1.35899823207e-05,2.61716606587e-08,-2.98424153046e-11,0,0,0,0,17,0),
('ЭЦН5А-250','TD1550@ samples','5А',250,100,350,170,310,2910,50,5.72,0.00264,-3.168e-05,0,0,0,0,0,0,0,0,141.927083333,0.189236111111,0,0,0,0,0,0,0,0,0,0.457632403234,-0.000401895512686,-1.93856462772e-06,2.11952070674e-09,-1.31116159424e-12,0,0,0,0,20,1),
('ЭЦН5А-400','TD2500','5А',400,160,560,280,500,2910,50,5.412,0.0013325,-1.153125e-05,0,0,0,0,0,0,0,0,231.258736559,0.172693212366,0,0,0,0,0,0,0,0,0,0.265729654993,-0.000133875127726,-4.55124413486e-07,2.86338773043e-10,-1.05011040806e-13,0,0,0,0,NULL,0);
INSERT INTO DefinitionStage VALUES ('ЭЦН5-60','ЭЦН5-60'),('ЭЦН5-125','ЭЦН5-60'),('ЭЦН5А-250','ЭЦН5А-250'),('ЭЦН5А-400','ЭЦН5А-400');
INSERT INTO DataSelection VALUES
('ЭЦН5-60','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 100','up to 100 mg/l','в гидрозащите','1 Плавающая','1 Floating',40,2,0),
('ЭЦН5-60','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 100','up to 100 mg/l','в насосе','1 Плавающая','1 Floating',60,3,0),
('ЭЦН5-60','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 500','up to 500 mg/l','в гидрозащите','1 Плавающая','1 Floating',80,4,0),
('ЭЦН5-60','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 500','up to 500 mg/l','в насосе','1 Плавающая','1 Floating',100,5,0),
('ЭЦН5-60','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 100','up to 100 mg/l','в насосе','2 Компрессионная','2 Compression',42,2,1),
('ЭЦН5-60','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 100','up to 100 mg/l','в гидрозащите','2 Компрессионная','2 Compression',63,3,1),
('ЭЦН5-60','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 500','up to 500 mg/l','в насосе','2 Компрессионная','2 Compression',84,4,1),
('ЭЦН5-60','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 500','up to 500 mg/l','в гидрозащите','2 Компрессионная','2 Compression',105,5,1),
('ЭЦН5А-250','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 100','up to 100 mg/l','в гидрозащите','1 Плавающая','1 Floating',34,2,0),
('ЭЦН5А-250','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 100','up to 100 mg/l','в гидрозащите','2 Компрессионная','2 Compression',51,3,0),
('ЭЦН5А-250','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 100','up to 100 mg/l','в гидрозащите','1 Плавающая','1 Floating',68,4,0),
('ЭЦН5А-250','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 100','up to 100 mg/l','в гидрозащите','2 Компрессионная','2 Compression',85,5,0),
('ЭЦН5А-250','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 500','up to 500 mg/l','в гидрозащите','1 Плавающая','1 Floating',33,2,1),
('ЭЦН5А-250','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 500','up to 500 mg/l','в гидрозащите','2 Компрессионная','2 Compression',67,4,1),
('ЭЦН5А-400','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 100','up to 100 mg/l','в насосе','1 Плавающая','1 Floating',30,2,0),
('ЭЦН5А-400','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 500','up to 500 mg/l','в насосе','2 Компрессионная','2 Compression',45,3,0),
('ЭЦН5А-400','Нирезист','Ni-resist','Обычное_или_износостойкое','Standard or wear resistant','до 100','up to 100 mg/l','в насосе','1 Плавающая','1 Floating',75,5,0),
('ЭЦН5А-400','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 100','up to 100 mg/l','в насосе','1 Плавающая','1 Floating',29,2,1),
('ЭЦН5А-400','Нирезист','Ni-resist','Коррозионностойкое_исполнение','Corrosion resistant','до 500','up to 500 mg/l','в насосе','2 Компрессионная','2 Compression',73,5,1);
COMMIT;
