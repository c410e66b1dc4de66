/// <summary>
/// Holds three integer coordinates and a name, defaulting to zero and empty.
/// </summary>
public class BaseObj{
	public int xx=0;
	public int yy=0;
	public int zz=0;
	public string name=string.Empty;
}
