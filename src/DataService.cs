using System.IO;
using System.Linq;
using SQLite;
using UnityEngine;

/// <summary>
/// The bonus-word dictionary: a copy of StreamingAssets' database in the save folder.
/// </summary>
public class DataService
{
	private SQLiteConnection _connection;

	public DataService(string DatabaseName)
	{
		string dbPath = Path.Combine(Application.persistentDataPath, DatabaseName);
		if (!File.Exists(dbPath))
		{
			File.Copy(Path.Combine(Application.streamingAssetsPath, DatabaseName), dbPath);
		}
		_connection = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadWrite);
	}

	// 0: no such word; 1: found before; 2: found now, and flagged.
	public int checkPersonsName(string name)
	{
		Person person = _connection.Table<Person>().Where(p => p.Name == name).FirstOrDefault();
		if (person == null)
			return 0;
		if (person.Found)
			return 1;
		person.Found = true;
		_connection.Update(person);
		return 2;
	}
}
