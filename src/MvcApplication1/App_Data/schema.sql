CREATE TABLE IF NOT EXISTS "Students" ("ID" serial PRIMARY KEY, "Name" text);
