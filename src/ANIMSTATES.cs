public class ANIMSTATES
{
	public enum Infantry { Idle, Walk, Run, Aim, Shoot, Death }
}
