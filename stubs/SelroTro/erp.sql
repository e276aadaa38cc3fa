-- Stand-in ERP database (SelroTro): the schema of the tables the BaseLinker module reads, and a small seed.
CREATE TABLE magazyny (mag_id INTEGER PRIMARY KEY, nazwa TEXT NOT NULL);
CREATE TABLE stawki_vat (nr INTEGER PRIMARY KEY, oznaczenie TEXT NOT NULL, wartosc REAL NOT NULL);
CREATE TABLE artykuly (art_id INTEGER PRIMARY KEY, prefix_indeks TEXT NOT NULL UNIQUE, nazwa TEXT NOT NULL, ean TEXT, producent TEXT, opis TEXT,
  waga REAL NOT NULL DEFAULT 0, nr_stawki_vat INTEGER NOT NULL DEFAULT 1, cena_bazowa REAL NOT NULL DEFAULT 0, cena_zakupu_fifo REAL NOT NULL DEFAULT 0,
  grupa_rabatowa INTEGER NOT NULL DEFAULT 0, usluga INTEGER NOT NULL DEFAULT 0);
CREATE TABLE stany (art_id INTEGER NOT NULL, mag_id INTEGER NOT NULL, ilosc REAL NOT NULL, PRIMARY KEY (art_id, mag_id));
CREATE TABLE kontrahenci (kontr_id INTEGER PRIMARY KEY, skrot TEXT NOT NULL, nazwa TEXT NOT NULL, nip TEXT, filia_id INTEGER NOT NULL DEFAULT 1,
  nr_waluty INTEGER NOT NULL DEFAULT 1, rabat REAL NOT NULL DEFAULT 0, wyliczanie_ujemnego_rabatu INTEGER NOT NULL DEFAULT 0, min_marza REAL NOT NULL DEFAULT 0,
  ulica TEXT, kod_pocztowy TEXT, miasto TEXT, kod_kraju TEXT, dost_nazwa TEXT, dost_ulica TEXT, dost_kod_pocztowy TEXT, dost_miasto TEXT, dost_kod_kraju TEXT);
CREATE TABLE sposoby_platnosci (nr INTEGER PRIMARY KEY, nazwa TEXT NOT NULL);
CREATE TABLE dokumenty (dok_id INTEGER PRIMARY KEY AUTOINCREMENT, typ TEXT NOT NULL, numer TEXT NOT NULL, data TEXT NOT NULL, kontr_id INTEGER,
  id_zewnetrzne TEXT, dok_zrodlowy_id INTEGER, nr_sposobu_platnosci INTEGER, wartosc REAL NOT NULL DEFAULT 0, zaplacono REAL NOT NULL DEFAULT 0, uwagi TEXT);
CREATE TABLE pozycje_dokumentow (poz_id INTEGER PRIMARY KEY AUTOINCREMENT, dok_id INTEGER NOT NULL, art_id INTEGER NOT NULL, nazwa TEXT NOT NULL,
  ilosc REAL NOT NULL, cena_brutto REAL NOT NULL);

INSERT INTO magazyny VALUES (1, 'Magazyn główny'), (2, 'Magazyn sklepowy');
INSERT INTO stawki_vat VALUES (1, '23', 23), (2, '8', 8), (3, '5', 5), (4, '0', 0), (5, 'zw', 0);
INSERT INTO artykuly (art_id, prefix_indeks, nazwa, ean, producent, opis, waga, nr_stawki_vat, cena_bazowa, cena_zakupu_fifo, grupa_rabatowa, usluga) VALUES
  (1, 'KUB-001', 'Kubek ceramiczny 300ml', '5900000000011', 'Ceramika Bolesławiec', 'Kubek ceramiczny, pojemność 300 ml.', 0.35, 1, 20.00, 10.00, 1, 0),
  (2, 'TAL-002', 'Talerz obiadowy 27cm', '5900000000028', 'Ceramika Bolesławiec', 'Talerz płytki, średnica 27 cm.', 0.60, 1, 30.00, 15.00, 1, 0),
  (3, 'SZK-003', 'Szklanka 250ml', '5900000000035', 'Huta Szkła', 'Szklanka ze szkła hartowanego.', 0.20, 1, 8.00, 4.00, 2, 0),
  (4, 'MIS-004', 'Miska sałatkowa', '5900000000042', 'Huta Szkła', 'Miska ze szkła, średnica 24 cm.', 0.90, 1, 40.00, 35.00, 2, 0),
  (5, 'TRANSPORT', 'Usługa transportowa', NULL, NULL, 'Koszt dostawy zamówienia.', 0, 1, 0, 0, 0, 1),
  (6, 'KSI-006', 'Książka kucharska', '9780000000061', 'Wydawnictwo Smak', 'Przepisy kuchni polskiej.', 0.70, 3, 45.00, 25.00, 3, 0);
INSERT INTO stany VALUES (1, 1, 12), (1, 2, 3), (2, 1, 20), (3, 1, 48), (3, 2, 10), (4, 1, 2), (6, 2, 7);
INSERT INTO kontrahenci (kontr_id, skrot, nazwa, nip, rabat, wyliczanie_ujemnego_rabatu, min_marza, ulica, kod_pocztowy, miasto, kod_kraju,
  dost_nazwa, dost_ulica, dost_kod_pocztowy, dost_miasto, dost_kod_kraju) VALUES
  (1, 'BASELINKER', 'Kontrahent techniczny sklepu internetowego', NULL, 0, 0, 10, 'Handlowa 1', '00-001', 'Warszawa', 'PL', NULL, NULL, NULL, NULL, NULL),
  (2, 'FIRMA-ABC', 'Firma ABC Sp. z o.o.', '5260000005', 5, 0, 15, 'Przemysłowa 5', '30-001', 'Kraków', 'PL', 'Firma ABC Magazyn', 'Składowa 7', '30-002', 'Kraków', 'PL'),
  (3, 'KOWALSKI', 'Jan Kowalski', NULL, 0, 0, 0, 'Lipowa 3', '80-001', 'Gdańsk', 'PL', 'Jan Kowalski', 'Lipowa 3', '80-001', 'Gdańsk', 'PL');
INSERT INTO sposoby_platnosci VALUES (1, 'Gotówka'), (2, 'Przelew'), (3, 'Pobranie'), (4, 'ZamBaselinker'), (5, 'PayU');
INSERT INTO dokumenty (dok_id, typ, numer, data, kontr_id, id_zewnetrzne, dok_zrodlowy_id, nr_sposobu_platnosci, wartosc, zaplacono, uwagi) VALUES
  (1, 'RZ', 'RZ/1/2026', '2026-12-01 10:00:00', 2, '1002', NULL, 4, 135.10, 0, 'Zamówienie BaseLinker 1002'),
  (2, 'FV', 'FV/1/2026', '2026-12-02 09:00:00', 2, '1002', 1, 4, 135.10, 0, 'Faktura do RZ/1/2026');
INSERT INTO pozycje_dokumentow (dok_id, art_id, nazwa, ilosc, cena_brutto) VALUES
  (1, 2, 'Talerz obiadowy 27cm', 3, 36.90), (1, 5, 'Usługa transportowa', 1, 24.40),
  (2, 2, 'Talerz obiadowy 27cm', 3, 36.90), (2, 5, 'Usługa transportowa', 1, 24.40);
