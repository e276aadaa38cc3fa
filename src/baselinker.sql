-- The BaseLinker module's own tables in the ERP database, created when missing.
CREATE TABLE IF NOT EXISTS article_baseLinker (art_id INTEGER PRIMARY KEY, product_id TEXT, category_id TEXT, stock_config TEXT);
CREATE TABLE IF NOT EXISTS baselinker_config (name TEXT PRIMARY KEY, value TEXT);
