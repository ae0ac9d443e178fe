public class WeaponInfo
{
	public int id;
}
