namespace SecurityTools
{
	/// <summary>
	/// frmMain keeps one (CurrHash); no member of it is used.
	/// </summary>
	public class Hashes
	{
		public Hashes()
		{
		}
	}
}
