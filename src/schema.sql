-- The searches the program records (frmMain.WriteToMySql).
CREATE TABLE IF NOT EXISTS searches (
	id INT AUTO_INCREMENT PRIMARY KEY,
	query VARCHAR(255) NOT NULL,
	searched_at TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP
);
