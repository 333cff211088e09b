using SQLite;

/// <summary>
/// A word of the dictionary (table Person in dicWord.db) and whether the player has found it as a bonus word.
/// </summary>
public class Person
{
	[PrimaryKey, AutoIncrement]
	public int Id { get; set; }
	public string Name { get; set; }
	public bool Found { get; set; }

	public override string ToString()
	{
		return string.Format("[Person: Id={0}, Name={1}, Found={2}]", Id, Name, Found);
	}
}
