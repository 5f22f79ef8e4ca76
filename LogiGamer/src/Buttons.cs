namespace LogiGamer
{
	/// <summary>
	/// Entries of the button assignment combos, in Buttons.xml order; Keystroke is always the
	/// first entry (index 0).
	/// </summary>
	public enum Buttons
	{
		Keystroke
	}
}
