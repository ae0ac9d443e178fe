public class ANIMATIONSTATES
{
	public enum Infantry { Idle, Walk, Run, Aim, Shoot, Death }
}
