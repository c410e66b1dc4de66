/// <summary>
/// Struct holding one integer array, ImportantValues, which is null until assigned.
/// </summary>
public struct GameData
{
	public int[] ImportantValues;

}
