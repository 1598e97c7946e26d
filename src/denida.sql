CREATE TABLE attendance (
	id INTEGER PRIMARY KEY AUTOINCREMENT,
	name TEXT NOT NULL
);

CREATE TABLE walk_of_life (
	id INTEGER PRIMARY KEY AUTOINCREMENT,
	attendance_id INTEGER NOT NULL REFERENCES attendance(id),
	patient TEXT,
	ait TEXT,
	beva_upt11 TEXT,
	upt12 TEXT,
	upt13 TEXT,
	upt21 TEXT,
	upt22 TEXT,
	upt23 TEXT,
	timestamp TEXT
);

INSERT INTO attendance (name) VALUES ('Vereinbarung');
INSERT INTO attendance (name) VALUES ('Heilplanerstellung');
INSERT INTO attendance (name) VALUES ('regelmäßige Kontrolluntersuchung (RKU)');
