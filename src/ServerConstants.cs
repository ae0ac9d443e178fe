public class ServerConstants
{
	public enum ResponceStatusCodes { Success = 200, InvalidRequest = 400, NotEnoughEnergy = 402, ServerUnavailable = 503 }
}
