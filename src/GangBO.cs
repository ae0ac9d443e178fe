// the player's record as the server keeps it
public class GangBO
{
	public int killPoints, experiencePoints;
}
