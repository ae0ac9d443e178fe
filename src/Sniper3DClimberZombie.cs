using UnityEngine;

public class Sniper3DClimberZombie : MonoBehaviour
{
}
